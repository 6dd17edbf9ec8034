/*
 * Presents a Types.Channel as a bindable row of formatted string columns. Each value comes from
 * the active channel: the Over channel while it is set and active, otherwise the Bind channel.
 * Setting Bind or Over moves this object's handlers onto that channel's Changed and Removed
 * delegates. Channel changes are re-raised through PropertyChanged and the Changed delegate, and
 * removing the last channel raises Removed and dissolves the row. Text goes through an IFormat
 * built in the constructor, GetColors supplies per-column colours, and Choose picks a sort
 * comparison for a column.
 */
namespace Format {
	using global::System;
	using global::System.ComponentModel;
	using DevAge.Drawing;
	using DevAge.Text.FixedLength;
	using Types;

	public class Call : INotifyPropertyChanged {

		#region delegates

		/// <summary>
		/// Raised after every channel change with this row and the changed name, after all
		/// PropertyChanged notifications for it; Dissolve clears it.
		/// </summary>
		public Action<Call, string> Changed;
		/// <summary>
		/// Raised once, when a removal leaves Bind null, just before the row dissolves itself.
		/// </summary>
		public Action<Call, string> Removed;

		#endregion

		#region events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		private Types.Channel bind;
		private Types.Channel over;
		private IFormat format;

		#region accessors

		/// <summary>
		/// Swapping channels detaches the handlers from the old channel before attaching them to
		/// the new one, so a replaced channel no longer feeds this row. Assigning the channel
		/// already held does nothing, which keeps the handlers from being attached twice.
		/// </summary>
		[Browsable(false)]
		public Types.Channel Bind {
			set {
				if (bind != value) {
					if (bind != null) {
						bind.Changed = bind.Changed - OnChannelChanged;
						bind.Removed = bind.Removed - OnChannelRemoved;
					}

					bind = value;

					if (bind != null) {
						bind.Changed = bind.Changed + OnChannelChanged;
						bind.Removed = bind.Removed + OnChannelRemoved;
					}
				}
			}

			get { return bind; }
		}

		private IFormat Format {
			get { return format; }
			set { format = value; }
		}

		/// <summary>
		/// Subscribes like Bind, but this second channel supplies the row's values only while its
		/// own Active flag is set.
		/// </summary>
		[Browsable(false)]
		public Types.Channel Over {
			set {
				if (over != value) {
					if (over != null) {
						over.Changed = over.Changed - OnChannelChanged;
						over.Removed = over.Removed - OnChannelRemoved;
					}

					over = value;

					if (over != null) {
						over.Changed = over.Changed + OnChannelChanged;
						over.Removed = over.Removed + OnChannelRemoved;
					}
				}
			}

			get { return over; }
		}

		/// <summary>
		/// With Over set but inactive, or null, every column reads from Bind.
		/// </summary>
		private Types.Channel Active { get { return Over != null && Over.Active ? Over : Bind; } }

		[Width(56), Category("Calls"),
		 DisplayName("LCN"),
		 Description("Channel number"),
		 Alignment(ContentAlignment.MiddleRight), ReadOnly(true)]
		public string LCN { get { return Format.LCN(Active.LCN); } }

		[Description("Channel frequency"), Width(64), DisplayName("MHz"),
		 Alignment(ContentAlignment.MiddleRight),
		 Category("Calls")]
		public string Hertz {
			// Starts from the current frequency and keeps it unless the text parses. It writes and
			// fires a change only when the parsed value differs, so re-entering the displayed
			// value raises nothing.
			set {
				var hertz = Active.Hertz;

				if (Format.Hertz(value, out hertz)) {
					if (hertz != Active.Hertz) {
						Active.Hertz = hertz;
						Active.fireChanged(Module.bb<string>(206198898u));
					}
				}
			}

			get { return Format.Hertz(Active.Hertz); }
		}

		[Description("Channel Label"), DisplayName("Label"), Width(64),
		 Category("Calls"), Alignment(ContentAlignment.MiddleLeft), ReadOnly(true)]
		public string Label { get { return Active.Label; } }

		/// <summary>
		/// Source columns are empty while the active channel is inactive or has no source.
		/// </summary>
		[Alignment(ContentAlignment.MiddleLeft), ReadOnly(true),
		 Category("Calls"), Description("Talking party"),
		 DisplayName("Source Label"), Width(128)]
		public string SourceLabel { get { return Active.Active ? Active.Source != null ? Active.Source.Label : string.Empty : string.Empty; } }

		[ReadOnly(true), Width(128), Alignment(ContentAlignment.MiddleLeft),
		 DisplayName("Source Tag"), Category("Calls"),
		 Description("Talking party")]
		public string SourceTag { get { return Active.Active ? Active.Source != null ? Active.Source.Tag : string.Empty : string.Empty; } }

		[DisplayName("Source"), ReadOnly(true), Alignment(ContentAlignment.MiddleRight),
		 Category("Calls"), Description("Talking party"), Width(64)]
		public string SourceID {
			// A source that is a Types.User uses the user format; any other source uses the port
			// format.
			get {
				return Active.Source != null ? Active.Active ? Active.Source is Types.User
					? Format.User(Active.Source.ID) : Format.Port(Active.Source.ID)
					: string.Empty : string.Empty;
			}
		}

		[DisplayName("Rank"), Description("Aggregate rank"),
		 Width(32), ReadOnly(true), Alignment(ContentAlignment.MiddleRight),
		 Category("Calls")]
		public string Rank {
			// Checks run in order: inactive gives empty, then lockout and then held each give
			// their own looked-up text, and only after those does the numeric rank show.
			get { return !Active.Active ? string.Empty : Active.Lockout ? Module.be<string>(576657238u) : Active.Held ? Module.bd<string>(3133242866u) : Active.Rank.ToString(); }
		}

		[DisplayName("Target"), Description("Listening party"), Width(64), Alignment(ContentAlignment.MiddleRight),
		 Category("Calls"), ReadOnly(true)]
		public string TargetID {
			// Empty unless the active channel is active and has at least one target. The shown
			// target is resolved through the store's factory rather than read from Targets, then
			// formatted as a user, a group, or otherwise a port.
			get {
				Address target = null;

				if (Active.Targets.Count > 0) {
					if (Active.Active) {
						Bind.Site.System.Store.Container.Factory.Target(Active, out target);

						if (target is Types.User) {
							return Format.User(target.ID);
						}

						if (target is Types.Group) {
							return Format.Group(target.ID);
						}

						return Format.Port(target.ID);
					}
				}

				return string.Empty;
			}
		}

		[Category("Calls"), ReadOnly(true), Alignment(ContentAlignment.MiddleLeft),
		 DisplayName("Target Label"), DevAge.Text.FixedLength.Width(128), Description("Listening party")]
		public string TargetLabel {
			get {
				Address target = null;

				if (Active.Targets.Count > 0) {
					if (Active.Active) {
						// Uses the same guard and target resolution as TargetID, so the label
						// always belongs to the target shown in that column.
						Bind.Site.System.Store.Container.Factory.Target(Active, out target);

						return target.Label;
					}
				}

				return string.Empty;
			}
		}

		[Description("Listening party"), Category("Calls"), DisplayName("Target Tag"), Width(128),
		 Alignment(ContentAlignment.MiddleLeft), ReadOnly(true)]
		public string TargetTag {
			get {
				Address target = null;

				if (Active.Targets.Count > 0) {
					if (Active.Active) {
						Bind.Site.System.Store.Container.Factory.Target(Active, out target);

						return target.Tag;
					}
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// An inactive channel shows no service.
		/// </summary>
		[Width(64), Alignment(ContentAlignment.MiddleLeft),
		 Description("Voice or data service"), Category("Calls"),
		 ReadOnly(true), DisplayName("Service")]
		public string Service { get { if (!Active.Active) return string.Empty; return Format.Type(Active); } }

		#endregion

		#region .ctor()

		/// <summary>
		/// The format depends on the channel's system protocol and store, and it is set before any
		/// getter can run.
		/// </summary>
		public Call(Types.Channel channel) {
			Format = Factory.Format(channel.Site.System.Protocol, channel.Site.System.Store);
			Bind = channel;
		}

		#endregion

		#region methods

		/// <summary>
		/// Every change is first forwarded under its own name.
		/// </summary>
		private void OnChannelChanged(Types.Channel channel, string name) {
			var handler = PropertyChanged;

			if (null != handler) {
				handler(this, new PropertyChangedEventArgs(name));
			}

			// If the name matches any of seven looked-up strings, eight more notifications with
			// looked-up names follow, so that dependent columns refresh as well. The handler is
			// read again before each raise.
			if (Module.be<string>(2234003778u) == name ||
			    Module.bc<string>(2467414601u) == name ||
			    Module.bc<string>(840673612u) == name ||
			    Module.bd<string>(1189438371u) == name ||
			    Module.bf<string>(2738404849u) == name ||
			    Module.be<string>(2911076102u) == name ||
			    Module.bc<string>(1578005832u) == name) {
				var notify = PropertyChanged;

				if (null != notify) {
					notify(this, new PropertyChangedEventArgs(Module.bd<string>(1684668319u)));
				}

				notify = PropertyChanged;

				if (null != notify) {
					notify(this, new PropertyChangedEventArgs(Module.bd<string>(1865526996u)));
				}

				notify = PropertyChanged;

				if (null != notify) {
					notify(this, new PropertyChangedEventArgs(Module.bd<string>(2588961704u)));
				}

				notify = PropertyChanged;

				if (null != notify) {
					notify(this, new PropertyChangedEventArgs(Module.be<string>(2607874210u)));
				}

				notify = PropertyChanged;

				if (null != notify) {
					notify(this, new PropertyChangedEventArgs(Module.bf<string>(1488193749u)));
				}

				notify = PropertyChanged;

				if (null != notify) {
					notify(this, new PropertyChangedEventArgs(Module.bc<string>(3333772845u)));
				}

				notify = PropertyChanged;

				if (null != notify) {
					notify(this, new PropertyChangedEventArgs(Module.be<string>(723126251u)));
				}

				notify = PropertyChanged;

				if (null != notify) {
					notify(this, new PropertyChangedEventArgs(Module.be<string>(4113619804u)));
				}
			}

			Changed?.Invoke(this, name);
		}

		/// <summary>
		/// Unsubscribes from the departing channel first. Removing Over only clears it. Removing
		/// Bind promotes Over into Bind. The row dissolves only when Bind ends up null, for example
		/// when Bind is removed while Over is null.
		/// </summary>
		private void OnChannelRemoved(Types.Channel channel, string name) {
			channel.Changed = channel.Changed - OnChannelChanged;
			channel.Removed = channel.Removed - OnChannelRemoved;

			if (channel == Over) {
				Over = null;
			} else if (channel == Bind) {
				// Sets the field directly so the old Over is promoted without re-subscribing: its
				// handlers are already attached, and the over field is cleared directly so they stay
				// attached.
				bind = over;
				over = null;
			}

			if (Bind == null) {
				Removed?.Invoke(this, name);

				Dissolve();
			}
		}

		/// <summary>
		/// Detaches from both channels and clears both delegates, so no later channel change
		/// reaches this row's subscribers.
		/// </summary>
		public void Dissolve() {
			if (Bind != null) {
				Bind.Changed = Bind.Changed - OnChannelChanged;
				Bind.Removed = Bind.Removed - OnChannelRemoved;
			}

			if (Over != null) {
				Over.Changed = Over.Changed - OnChannelChanged;
				Over.Removed = Over.Removed - OnChannelRemoved;

				Over = null;
			}

			Changed = null;
			Removed = null;

			Bind = null;
		}

		/// <summary>
		/// Every column starts with the theme's data colours, and only the foreground may change;
		/// the method returns true in all cases.
		/// </summary>
		public bool GetColors(string column, out int fore, out int back) {
			var theme = Active.Site.System.Store.Theme;

			back = theme.DataBack;
			fore = theme.DataFore;

			// For target columns the foreground takes the target's colour. If the store's Blink
			// and Dark flags are both set and the target's Calls is not Annunciators.Nothing, fore
			// becomes back, which hides the text for that phase.
			if (column == Module.bc<string>(2748517174u) || column == Module.bd<string>(4216689797u) ||
			    column == Module.bc<string>(3919028516u)) {
				if (Active.Active && Active.Targets.Count > 0) {
					Address target = null;

					Bind.Site.System.Store.Container.Factory.Target(Active, out target);

					var blink = target.System.Store.Blink && target.Calls != Annunciators.Nothing && target.System.Store.Dark;

					fore = blink ? back : target.Color;
				}
			} else if (column == Module.bf<string>(2632092163u) || column == Module.be<string>(647325778u) ||
			           column == Module.bb<string>(3874838307u)) {
				// A followed channel with the Signal role gets the control colour, and any other
				// role gets the voice colour. With no follow, a control channel gets the alternate
				// colour, and otherwise the data colour stays.
				if (Active.Follow != null) {
					fore = Active.Follow.Role == Roles.Signal ? theme.ControlColor : theme.VoiceColor;
				} else if (Active.Control) {
					fore = theme.AlternateColor;
				}
			} else if (column == Module.bf<string>(856702916u) || column == Module.be<string>(2532073737u) ||
			           column == Module.bb<string>(923527452u)) {
				// Source columns use the same blink rule, but only for user sources; any other
				// source always shows its own colour.
				if (Active.Active && Active.Source != null) {
					if (Active.Source is Types.User) {
						var user = Active.Source as Types.User;
						var blink = user.System.Store.Blink && user.Calls != Annunciators.Nothing && user.System.Store.Dark;

						fore = blink ? back : user.Color;
					} else {
						fore = Active.Source.Color;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Maps a column to a channel comparison; any other column, including null, falls back to
		/// Channel.Compare.
		/// </summary>
		public static Comparison<Types.Channel> Choose(string column) {
			if (column == Module.bf<string>(2632092163u)) {
				return Types.Channel.CompareHertz;
			}

			if (column == Module.bf<string>(644077544u)) {
				return Types.Channel.CompareSource;
			}

			if (column == Module.bf<string>(2638477446u)) {
				return Types.Channel.CompareLabel;
			}

			if (column == Module.bd<string>(2274590433u)) {
				return Types.Channel.CompareTarget;
			}

			return Types.Channel.Compare;
		}

		#endregion
	}
}
