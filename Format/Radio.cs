/*
 * Wraps a Types.Radio as a bindable view object: it forwards shared properties to the bound radio
 * and relays the radio's change and removal events to its own listeners. Change reasons flow out
 * two ways, as the property name of INotifyPropertyChanged and through the Changed delegate. A
 * removal notifies Removed listeners and then detaches the wrapper through Dissolve. After that,
 * Bind is null and property getters would throw.
 */
using System;
using System.ComponentModel;
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using System.Windows.Forms;
using SourceGrid.Cells.Editors;
using SourceGrid;
using DevAge.ComponentModel.Validator;
using DevAge.ComponentModel;
using DevAge.Text;

using Types;
using System.Windows.Forms.VisualStyles;
using DevAge.Windows.Forms;
using DevAge.Windows;

namespace Format
{
	public class Radio : INotifyPropertyChanged
	{
		#region binding
		Types.Radio bind;

		[Browsable(false)]
		public Types.Radio Bind
		{
			get { return bind; }
			private set { bind = value; }
		}
		#endregion
		#region events
		/// <summary>
		/// Public delegate fields rather than events; Dissolve clears both so no listener outlives
		/// the wrapper.
		/// </summary>
		public Action<Format.Radio, string> Changed;
		public Action<Format.Radio, string> Removed;
		private PropertyChangedEventHandler propertyChanged = null;
		/// <summary>
		/// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
		/// interface.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { propertyChanged += value; }
			remove { propertyChanged -= value; }
		}
		#endregion
		#region properties
		[PropertyOrder(1), ReadOnly(true), Category("Info"), DisplayName("Type")]
		[Description("Receiver type"), Width(72)]
		public RadioTypes Type { get { return Bind.Type; } }
		[Category("Info"), DisplayName("Label"), PropertyOrder(3), Width(128)]
		[Description("Label")]
		public string Label
		{
			get { return Bind.Label; }
			set { Bind.Label = value; Bind.fireChanged("Label"); }
		}
		[Category("Info"), DisplayName("Logging"), PropertyOrder(4), Width(96)]
		[Description("Tuner logging")]
		public bool Logging
		{
			get { return Bind.Logging; }
			set { Bind.Logging = value; Bind.fireChanged("Logging"); }
		}
		#endregion
		#region construction and destruction
		/// <summary>
		/// The radio must not be null, since its events are subscribed immediately.
		/// </summary>
		public Radio(Types.Radio radio)
		{
			Bind = radio;
			Bind.Changed += changed;
			Bind.Removed += removed;
		}
		/// <summary>
		/// Can run more than once: the null check skips unsubscribing when Bind is already cleared.
		/// </summary>
		public void Dissolve()
		{
			if (Bind != null)
			{
				Bind.Changed -= changed;
				Bind.Removed -= removed;
			}
			Changed = null;
			Removed = null;
			Bind = null;
		}
		#endregion
		#region internal code
		protected void changed(Types.Radio radio, string reason)
		{
			// The reason string doubles as the property name, so a bound grid treats "Receiver" or
			// "Label" as the changed property.
			var evt = propertyChanged;
			if (null != evt)
				evt.Invoke(this, new PropertyChangedEventArgs(reason));
			var act = Changed;
			if (null != act)
				act.Invoke(this, reason);
		}
		protected void removed(Types.Radio radio, string reason)
		{
			var act = Removed;
			if (null != act)
				act.Invoke(this, reason);
			// Runs after notifying, because Dissolve nulls Removed and would otherwise silence the
			// listeners.
			Dissolve();
		}
		#endregion
		#region sorting
		// return comparison for sorting by specific column
		public static Comparison<Types.Radio> Choose(string column)
		{
			if (column == "Frequency")
				return new Comparison<Types.Radio>(Types.Radio.Compare);
			if (column == "Status")
				return new Comparison<Types.Radio>(Types.Radio.CompareStatus);
			if (column == "Label")
				return new Comparison<Types.Radio>(Types.Radio.CompareLabel);
			// Any other column, including null, falls back to the frequency comparison; matching
			// is case-sensitive.
			return new Comparison<Types.Radio>(Types.Radio.Compare);
		}
		#endregion
	}
}
