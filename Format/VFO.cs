/*
 * Wraps a Types.VFO for data binding. The constructor subscribes to the bound object's Changed and
 * Removed events. Each Changed hint is re-raised as PropertyChanged with the hint as the property
 * name, and Removed detaches both handlers and clears Bind.
 */
namespace Format
{
	using global::System.ComponentModel;

	using Types;

	public class VFO : INotifyPropertyChanged
	{
		#region Events
		/// <summary>
		/// This is the backing delegate for the explicitly implemented event, so subscribers must
		/// attach through INotifyPropertyChanged.
		/// </summary>
		private PropertyChangedEventHandler propertyChanged = null;

		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add => this.propertyChanged += value;
			remove => this.propertyChanged -= value;
		}
		#endregion

		#region Members
		private Types.VFO vfo = null;
		private bool grid = false;

		private bool Grid
		{
			get => this.grid;
			set => this.grid = value;
		}

		[Browsable(false)]
		public Types.VFO Bind
		{
			get => this.vfo;
			set => this.vfo = value;
		}

		[Category("Info")][DisplayName("Label")][Description("VFO Label")]
		[PropertyOrder(1)]
		public string Label
		{
			get => this.Bind.Label;
			set
			{
				this.Bind.Label = value;
				this.Bind.fireChanged("Label");
			}
		}
		#endregion

		#region Constructors
		public VFO(Types.VFO bind, bool grid = false)
		{
			this.Bind = bind;

			this.Bind.Changed += this.Track;
			this.Bind.Removed += this.Dissolve;
		}
		#endregion

		#region Delegates
		/// <summary>
		/// Calling this again is harmless because the null check skips unsubscribing once Bind is
		/// cleared. After this runs, reading a bound property such as Label throws, since Bind is
		/// null.
		/// </summary>
		public virtual void Dissolve()
		{
			if (this.Bind != null)
			{
				this.Bind.Removed -= this.Dissolve;
				this.Bind.Changed -= this.Track;
			}

			this.Bind = null;
		}

		private void Track(Types.VFO sender, string hint)
		{
			this.propertyChanged?.Invoke(this, new PropertyChangedEventArgs(hint));
		}

		/// <summary>
		/// Adapts the Removed event's signature to the public Dissolve. Sender and hint are
		/// ignored.
		/// </summary>
		private void Dissolve(Types.VFO sender, string hint)
		{
			this.Dissolve();
		}
		#endregion
	}
}
