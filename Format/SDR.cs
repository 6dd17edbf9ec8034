/*
 * Exposes one Types.VFO's receiver, voice and decoder settings as grouped, ordered properties for
 * a property grid, on top of the Label that the base class supplies. Each getter reads from Bind
 * or from one of its parts (Tag, ListenAudio, Radio). Each setter writes there and then calls
 * fireChanged with a hint string, which the base class re-raises as PropertyChanged when Bind
 * raises Changed. Squelch and AFT adjust each other, and Manual parses text into a new frequency
 * source.
 */
namespace Format
{
	using global::System.ComponentModel;

	using Types;

	[TypeConverter(typeof(PropertySorter))]
	public class SDR : VFO
	{
		[Category("Info")][DisplayName("Role")][Description("Role")]
		[PropertyOrder(2)]
		[TypeConverter(typeof(RoleConverter))]
		public Roles Role
		{
			get => this.Bind.Role;
			set
			{
				this.Bind.Role = value;
				this.Bind.fireChanged("Role");
			}
		}

		[Category("Info")][DisplayName("Squelch")][Description("Squelch")]
		[PropertyOrder(3)]
		public float Squelch
		{
			get => this.Bind.Squelch;
			set
			{
				this.Bind.Squelch = value;

				this.Bind.fireChanged("Squelch");

				// Zero squelch and AFT are not left on together. For example, setting Squelch to 0
				// while AFT is true goes through the AFT setter with false. That setter fires its
				// own hint and, because the value is false, leaves Squelch alone, so the two
				// setters do not recurse.
				if (value == 0)
				{
					if (this.Bind.AFT)
					{
						this.AFT = false;
					}
				}
			}
		}

		[Category("Info")][DisplayName("Volume")][Description("Volume (percent)")]
		[PropertyOrder(4)]
		public float Volume
		{
			get => this.Bind.Volume;
			set
			{
				this.Bind.Volume = value;
				this.Bind.fireChanged("Volume");
			}
		}

		[Category("Info")][DisplayName("Deemphasis")][Description("Narrow FM Deemphasis")]
		[PropertyOrder(5)]
		public bool Deemphasis
		{
			get => this.Bind.Deemphasis;
			set
			{
				this.Bind.Deemphasis = value;
				this.Bind.fireChanged("Deemphasis");
			}
		}

		[Category("Info")][DisplayName("AFT")][Description("Automatic fine tuning")]
		[PropertyOrder(7)]
		public bool AFT
		{
			get => this.Bind.AFT;
			set
			{
				this.Bind.AFT = value;
				this.Bind.fireChanged("AFT");

				// This is the reverse rule. Enabling AFT while squelch is 0 raises squelch to 50
				// through the Squelch setter. Because 50 is not 0, that setter does not touch AFT
				// again, so the pair never loops.
				if (value == true)
				{
					if (this.Bind.Squelch == 0)
					{
						this.Squelch = 50;
					}
				}
			}
		}

		[Category("Info")][DisplayName("Mute")][Description("Mute audio")]
		[PropertyOrder(8)]
		public bool Mute
		{
			get => this.Bind.Mute;
			set
			{
				this.Bind.Mute = value;
				this.Bind.fireChanged("Mute");
			}
		}

		[Category("Info")][DisplayName("Warp")][Description("Warp Correction (PPM) for Whole Device")]
		[PropertyOrder(9)]
		public float Warp
		{
			// Unlike the other properties, Warp is stored on Bind.Radio rather than on the VFO,
			// and its change is announced through the radio's fireChanged instead of Bind's.
			get => this.Bind.Radio.Warp;
			set
			{
				this.Bind.Radio.Warp = value;
				this.Bind.Radio.fireChanged("Warp");
			}
		}

		[Category("Voice")][DisplayName("Rank")][Description("Listening rank")]
		[PropertyOrder(12)]
		public short Rank
		{
			get => this.Bind.Tag.Rank;
			set
			{
				this.Bind.Tag.Rank = value;
				this.Bind.fireChanged("Rank");
			}
		}

		[Category("Voice")][DisplayName("Site")][Description("Filter by matching site tag")]
		[PropertyOrder(13)]
		public string Site
		{
			get => this.Bind.Tag.Site;
			set
			{
				this.Bind.Tag.Site = value;
				this.Bind.fireChanged("Site");
			}
		}

		[Category("Voice")][DisplayName("Address")][Description("Filter by matching Group or User Tag")]
		[PropertyOrder(14)]
		public string Address
		{
			get => this.Bind.Tag.Address;
			set
			{
				this.Bind.Tag.Address = value;
				this.Bind.fireChanged("Address");
			}
		}

		[Category("Voice")][DisplayName("Call Mode")][Description("Listen to group vs. unit calls")]
		[PropertyOrder(15)]
		[TypeConverter(typeof(CallsConverter))]
		public Calls Mode
		{
			get => this.Bind.Tag.Calls;
			set
			{
				this.Bind.Tag.Calls = value;
				// The hint sent is "Calls", not the property name Mode.
				this.Bind.fireChanged("Calls");
			}
		}

		[Category("Voice")][DisplayName("Audio Output")][Description("Output for analog calls eg. speaker or headphones")]
		[PropertyOrder(16)]
		[TypeConverter(typeof(AudioOutputConverter))]
		public string AudioOutput
		{
			get => this.Bind.ListenAudio.Port;
			set
			{
				this.Bind.ListenAudio.Port = value;
				this.Bind.fireChanged("AudioOutput");
			}
		}

		[Category("Voice")][DisplayName("Analog")][Description("Analog voice")]
		[PropertyOrder(18)]
		public bool Analog
		{
			get => this.Bind.Analog;
			set
			{
				this.Bind.Analog = value;
				this.Bind.fireChanged("Analog");
			}
		}

		[Category("Voice")][DisplayName("P25P1")][Description("P25 FDMA digital voice")]
		[PropertyOrder(19)]
		public bool P25P1
		{
			get => this.Bind.P25P1;
			set
			{
				this.Bind.P25P1 = value;
				this.Bind.fireChanged("P25P1");
			}
		}

		[Category("Voice")][DisplayName("ProVoice")][Description("ProVoice digital audio")]
		[PropertyOrder(20)]
		public bool ProVoice
		{
			get => this.Bind.ProVoice;
			set
			{
				this.Bind.ProVoice = value;
				this.Bind.fireChanged("ProVoice");
			}
		}

		[Category("Decode")][DisplayName("Manual")][Description("Manually entered frequency")]
		[PropertyOrder(21)]
		public string Manual
		{
			// The text form comes from the formatter chosen by the VFO's protocol and the radio's
			// store, applied to the manual source's frequency in hertz.
			get => Factory.Format(this.Bind.Protocol, this.Bind.Radio.Store).Hertz(this.Bind.Manual.Hertz);
			set
			{
				// hertz starts as the current frequency. It is used only when the formatter's
				// Hertz parse returns true.
				long hertz = this.Bind.Manual.Hertz;

				if (Factory.Format(this.Bind.Protocol, this.Bind.Radio.Store).Hertz(value, out hertz) == true)
				{
					// An unchanged frequency does nothing, so re-entering the same text neither
					// replaces the source nor fires a hint. On a change, a new source is built
					// from the store with Protocols.NOAA and the parsed hertz. It is announced
					// under the hint "Source" rather than "Manual", and it is passed to Control
					// only when the role is Signal.
					if (this.Bind.Manual.Hertz != hertz)
					{
						this.Bind.Manual = this.Bind.Radio.Store.Placebo(Protocols.NOAA, hertz, 5760);

						this.Bind.fireChanged("Source");

						if (this.Bind.Role == Roles.Signal)
						{
							this.Bind.Control(this.Bind.Manual);
						}
					}
				}
			}
		}

		[Category("Decode")][DisplayName("Chase")][Description("Chase control channel")]
		[PropertyOrder(22)]
		public bool Chase
		{
			get => this.Bind.Chase;
			set
			{
				this.Bind.Chase = value;
				this.Bind.fireChanged("Chase");
			}
		}

		[Category("Decode")][DisplayName("Dwell")][Description("Dwell control channel")]
		[PropertyOrder(23)]
		public short Dwell
		{
			get => this.Bind.Dwell;
			set
			{
				this.Bind.Dwell = value;
				this.Bind.fireChanged("Dwell");
			}
		}

		[Category("Decode")][DisplayName("Discover")][Description("Discover mode")]
		[PropertyOrder(24)]
		public bool Discover
		{
			get => this.Bind.Discover;
			set
			{
				this.Bind.Discover = value;
				this.Bind.fireChanged("Discover");
			}
		}

		[Category("Decode")][DisplayName("APCOP25")][Description("P25 trunking")]
		[PropertyOrder(25)]
		public bool APCOP25
		{
			get => this.Bind.APCOP25;
			set
			{
				this.Bind.APCOP25 = value;
				this.Bind.fireChanged("APCOP25");
			}
		}

		[Category("Decode")][DisplayName("EDACS48")][Description("EDACS 4800 bps trunking")]
		[PropertyOrder(26)]
		public bool EDACS48
		{
			get => this.Bind.EDACS48;
			set
			{
				this.Bind.EDACS48 = value;
				this.Bind.fireChanged("EDACS48");
			}
		}

		[Category("Decode")][DisplayName("EDACS96")][Description("EDACS 9600 bps trunking")]
		[PropertyOrder(27)]
		public bool EDACS96
		{
			get => this.Bind.EDACS96;
			set
			{
				this.Bind.EDACS96 = value;
				this.Bind.fireChanged("EDACS96");
			}
		}

		[Category("Decode")][DisplayName("LTR")][Description("LTR trunking")]
		[PropertyOrder(28)]
		public bool LTR
		{
			get => this.Bind.LTR;
			set
			{
				this.Bind.LTR = value;
				this.Bind.fireChanged("LTR");
			}
		}

		[Category("Decode")][DisplayName("Motorola")][Description("Motorola trunking")]
		[PropertyOrder(29)]
		public bool Motorola
		{
			get => this.Bind.Motorola;
			set
			{
				this.Bind.Motorola = value;
				this.Bind.fireChanged("Motorola");
			}
		}

		[Category("Decode")][DisplayName("MPT1327")][Description("MPT1327 trunking")]
		[PropertyOrder(30)]
		public bool MPT1327
		{
			get => this.Bind.MPT1327;
			set
			{
				this.Bind.MPT1327 = value;
				this.Bind.fireChanged("MPT1327");
			}
		}
		[Category("Decode")][DisplayName("Logging")][Description("Decode logging")]
		[PropertyOrder(31)]
		public bool Logging
		{
			get => this.Bind.Logging;
			set
			{
				this.Bind.Logging = value;
				this.Bind.fireChanged("Logging");
			}
		}

		#region Constructors
		/// <summary>
		/// Passes false as the grid flag. The base constructor subscribes to bind's events, so bind
		/// must not be null.
		/// </summary>
		public SDR(Types.VFO bind) : base(bind, false)
		{
		}
		#endregion
	}
}
