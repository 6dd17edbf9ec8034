/*
 * Models one tuner slot of a Radio: a signal (control) or voice VFO that follows one Channel at a
 * time and reports its state as XML records and change events. Control moves a signal VFO between
 * channels and sites, closing the old site when no other signal VFO still holds it. Listen, Park
 * and Release take and give up voice channels, with Accept and Supports deciding eligibility. The
 * link to the followed channel has three parts kept in step: the field last, the channel's Follow,
 * and a Removed subscription to unlink; unlink() undoes all three. Notifications go through
 * fireChanged, which posts to the store's SynchronizationContext when called from another thread.
 */
using System;
using System.Text;
using System.Threading;
using System.Xml;
using UI;
using System.Collections.Generic;
using System.IO;

namespace Types {
	public class VFO {
		private bool deleted;
		private Radio radio;
		private string status;
		private string label;
		private Roles role;
		/// <summary>
		/// Channel currently followed. Wherever it is assigned, Follow is set to this VFO and
		/// Removed is subscribed to unlink, so a removed channel drops the VFO back to Manual or
		/// parks it.
		/// </summary>
		protected Channel last;
		/// <summary>
		/// Placebo channel made in the constructor; unlink tunes a signal VFO back to it when its
		/// followed channel is removed.
		/// </summary>
		private Channel manual;
		private bool chasing;
		private bool discover;
		private bool motorola;
		private bool apcop25;
#region Properties 
		public bool Deleted { get { return deleted; } protected set { deleted = value; } }
		public Radio Radio { get { return radio; } protected set { radio = value; } }
		public string Status { get { return status; } protected set { status = value; } }
		public string Label { get { return label; } set { label = value; } }
		public virtual Roles Role { get { return role; } set { role = value; } }

		/// <summary>
		/// Never hands back null and has side effects. An active signal VFO with nothing linked
		/// first tries the remembered ChannelRef/SiteRef. If another voice VFO follows that
		/// channel, that VFO releases it. If another signal VFO follows it, the refs are cleared,
		/// discovery turns on and a 0 Hz placebo is used instead. If the lookup fails, a placebo at
		/// Manual.Hertz is used. Other roles, or an inactive radio, get a 0 Hz placebo. Each new
		/// channel is linked the same way as elsewhere.
		/// </summary>
		public Channel Current {
			get {
				if ((Role == Roles.Signal) && this.Radio.Active) {
					Channel channel;

					if ((last == null) && this.Radio.GetChannelByRefID (ChannelRef, SiteRef, out channel)) {
						if ((channel.Follow != null) && (channel.Follow != this)) {
							if (channel.Follow.Role == Roles.Voice)
								channel.Follow.Release (channel);
							else {
								ChannelRef = SiteRef = 0;
								Manual.Hertz = 0;
								Discover = true;
								channel = this.Radio.Store.Placebo (Protocols.Nothing, 0, 5750);
								this.Radio.Store.Container.Factory.Journal(this, string.Format("Found channel but didn't track!"));
							}
						}

						last = channel;
						last.Follow = this;
						last.Removed += unlink;
					}

					if (last == null) {
						last = this.Radio.Store.Placebo (Protocols.Nothing, Manual.Hertz, 5750);
						last.Follow = this;
						last.Removed += unlink;
					}
				}
				if (last == null) {
					last = this.Radio.Store.Placebo (Protocols.Nothing, 0, 5750);
					last.Follow = this;
					last.Removed += unlink;
				}
				return last;
			}
		}

		public Channel Manual { get { return manual; } set { manual = value; } }
		public virtual bool Chase { get { return chasing; } set { chasing = value; } }
		public virtual bool Discover { get { return discover; } set { discover = value; } }
		public virtual bool Motorola { get { return motorola; } set { motorola = value; } }
		public virtual bool APCOP25 { get { return apcop25; } set { apcop25 = value; } }
		public virtual bool EDACS48 { get { return edacs48; } set { edacs48 = value; } }
		public virtual bool EDACS96 { get { return edacs96; } set { edacs96 = value; } }
		public virtual bool MPT1327 { get { return mpt1327; } set { mpt1327 = value; } }
		public virtual bool LTR { get { return ltr; } set { ltr = value; } }
		public bool Voice { get { return voice; } set { voice = value; } }
		/// <summary>
		/// Reads through Current, so it may create and link a placebo; a channel whose site has no
		/// system yields Protocols.Nothing.
		/// </summary>
		public Protocols Protocol { get { return Current.Site.System?.Protocol ?? Protocols.Nothing; } }
		public float Health { get { return health; } protected set { health = value; } }
		public virtual bool Analog { get { return analog; } set { analog = value; } }
		public virtual bool P25P1 { get { return p25p1; } set { p25p1 = value; } }
		public virtual bool ProVoice { get { return provoice; } set { provoice = value; } }
		public bool VSELP { get { return vselp; } set { vselp = value; } }
		public Tag Tag { get { return tag; } set { tag = value; } }
		/// <summary>
		/// The XOR lets only a real change store the value and raise "Parked".
		/// </summary>
		public bool Parked { get { return parked; } set {if (parked ^ value) { parked = value; fireChanged("Parked"); }} }
		public bool Record { get { return record; } set { record = value; } }
		public Frame Frame { get { return frame; } }
		public Info Info { get { return info; } }
		public Roles Roles { get { return Radio.Roles; } }
		public virtual byte Polarity { get { return polarity; } set { polarity = value; } }
		public virtual bool Mute { get { return mute; } set { mute = value; } }
		public virtual bool Deemphasis { get { return deemphasis; } set { deemphasis = value; } }
		public uint SiteRef { get { return siteRef; } set { siteRef = value; } }
		public uint ChannelRef { get { return channelRef; } set { channelRef = value; } }
		public virtual short Dwell { get; set; }
		public virtual float Volume { get { return volume; } set { volume = value; } }
		public virtual float Squelch { get { return squelch; } set { squelch = value; } }
		public float RSSI { get { return rssi; } set { rssi = value; } }
		public float Window { get { return window; } set { window = value; } }
		public virtual bool AFT { get { return aft; } set { aft = value; } }
		/// <summary>
		/// Also renames the log, so prefix "A" logs as "VFO(A)".
		/// </summary>
		public string DecodePrefix { get { return decodePrefix; } set { decodePrefix = value; log.Prefix = $"VFO({value})"; } }

		public Grid uiHistory { get { return grid; } private set { grid = value; } }
		public virtual AudioSink Oscilloscope { get; set; }
#endregion
#region Fields 
		private Tag tag = new Tag ();
		protected Recorder recorder;
		protected FileStream stream;
		protected StreamWriter logger;
		/// <summary>
		/// Time of the last tune or non-protocol message; chase waits Dwell milliseconds past it
		/// before moving on.
		/// </summary>
		protected DateTime pause = DateTime.MinValue;
		private bool record = true;
		public Wave ListenAudio;
		private readonly Frame frame = new Frame();
		private readonly Info info = new Info();
		private byte polarity;
		private bool mute;
		private bool deemphasis;
		private DateTime start = DateTime.MinValue;
		private bool analog;
		private bool p25p1;
		private bool provoice;
		private bool vselp;
		private bool edacs48;
		private bool edacs96;
		private bool mpt1327;
		private bool ltr;
		private bool voice;
		private float health;
		private bool parked;
		private uint siteRef;
		private uint channelRef;
		private float squelch = -30;
		private float volume = 70;
		private float rssi = -120;
		private float window;
		private bool aft;
		private Grid grid;
		/// <summary>
		/// Change and removal events carry a reason string such as "status", "channel", "health" or
		/// "rssi".
		/// </summary>
		public Action<VFO, string> Changed;
		public Action<VFO, string> Removed;
		public Action<long, double[]> Audio;
		public Action<Services, byte[]> IMBE;
		private string decodePrefix = string.Empty;
#endregion
#region Functions 
		/// <summary>
		/// The constructor sets the log folder and defaults before the recorder is built. The
		/// recorder is built last, after Label and the audio settings are set.
		/// </summary>
		public VFO(Radio radio) {
			this.Radio = radio;
			Role = Roles.Unspecified;
			Status = string.Empty;
			log = new Log(radio.Store.Container.Factory, this);
			log.Folder = radio.Folder;
			Logging = false;
			Label = string.Empty;

			char letter = 'A';
			// The VFO count offsets the letter, so a radio that already holds two VFOs gives
			// prefix "C".
			letter += (char)radio.VFOs.Count;
			DecodePrefix = string.Format("{0}", letter);

			// The manual placebo's site and system are both labelled "Manual", and those labels
			// appear in any XML written for it.
			Manual = this.Radio.Store.Placebo(Protocols.Nothing, 0, 5760);
			Manual.Site.Label = "Manual";
			Manual.Site.System.Label = "Manual";

			Chase = false;
			Discover = true;
			Dwell = 1500;
			Motorola = true;
			APCOP25 = true;
			EDACS48 = true;
			EDACS96 = true;
			MPT1327 = true;
			Analog = true;
			P25P1 = true;
			ProVoice = false;
			Record = false;
			this.Tag.Calls = Calls.BothCalls;
			Parked = false;
			Mute = false;
			Deemphasis = true;
			AFT = false;
			Squelch = -45;
			Volume = 70;

			uiHistory = new Grid("History");
			ListenAudio.Port = "Default";
			ListenAudio.Bits = 16;
			ListenAudio.Channel = Channels.Mono;
			ListenAudio.Rate = 48000;

			recorder = new Recorder(this);
		}

		/// <summary>
		/// Base versions report no properties: the Enum methods return false, so ApplyProperties
		/// does nothing, and the empty labels make the set methods skip removal.
		/// </summary>
		public virtual bool GetSiteProperty(uint id, out Property property) {
			property = new Property();
			property.Section = property.Label = property.Description = property.Value = string.Empty;
			return false;
		}

		public virtual bool EnumSiteProperties(out List<uint> list) {
			list = null;
			return false;
		}

		public virtual bool GetSytemProperty(uint id, out Property property) {
			property = new Property();
			property.Section = property.Label = property.Description = property.Value = string.Empty;
			return false;
		}

		public virtual bool EnumSystemProperties(out List<uint> list) {
			list = null;
			return false;
		}

		/// <summary>
		/// rssiChanged, windowChanged and thresholdChanged compare after converting to float and
		/// raise an event only when the value actually changes.
		/// </summary>
		void rssiChanged(double x) {
			float value = (float)x;

			if (RSSI != value) {
				RSSI = value;

				fireChanged("rssi");
			}
		}

		void windowChanged(double x) {
			float value = (float)x;

			if (Window != value) {
				Window = value;

				fireChanged("window");
			}
		}

		void thresholdChanged(double x) {
			float value = (float)x;

			if (Squelch != value) {
				Squelch = value;

				fireChanged("threshold");
			}
		}

		/// <summary>
		/// Handles Error and Close events. A signal VFO on a real channel with discovery off
		/// remembers that channel's and site's LogIDs, so Current can restore them later. Otherwise
		/// a signal VFO forgets its refs, and every role is unlinked and given a fresh 0 Hz
		/// placebo.
		/// </summary>
		void statusChanged(string x) {
			Health = 0;

			Status = x;

			if ((Role == Roles.Signal) && !Discover && !Current.Site.Placebo) {
				ChannelRef = Current.LogID;

				SiteRef = Current.Site.LogID;
			} else {
				if (Role == Roles.Signal)
					SiteRef = ChannelRef = 0;

				unlink ();

				last = this.Radio.Store.Placebo (Protocols.Nothing, 0, 5760);
				last.Follow = this;
				last.Removed += unlink;
			}

			fireChanged("status");
		}

		/// <summary>
		/// Routes tuner events to the handlers above; Frequency is ignored. Any exception is
		/// swallowed here, so it never reaches the tuner's caller.
		/// </summary>
		public virtual void Dispatch(TunerEvent detail) {
			try {
				switch (detail.Action) {
				case Actions.Squelch:
					thresholdChanged (detail.Value);
					break;
				case Actions.Frequency:
					break;
				case Actions.Error:
					statusChanged (detail.Status);
					break;
				case Actions.Property:
					fireChanged ("Properties");
					break;
				case Actions.Ready:
					fireChanged ("Ready");
					break;
				case Actions.Close:
					statusChanged (detail.Status);
					break;
				case Actions.RSSI:
					rssiChanged (detail.Value);
					break;
				case Actions.Window:
					windowChanged (detail.Value);
					break;
				case Actions.Status:
					if (Status != detail.Status) {
						Status = detail.Status;
						fireChanged ("status");
					}
					break;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Pushes each reported site and system property into the Persist maps of Current's site
		/// and system. Control calls it while Current is still the channel being left.
		/// </summary>
		public void ApplyProperties() {
			List<UInt32> siteList = null;
			if (EnumSiteProperties(out siteList))
				foreach (var x in siteList)
					setSiteProperty(x);

			List<UInt32> systemList = null;
			if (EnumSystemProperties(out systemList))
				foreach (var property in systemList)
					setSystemProperty(property);
		}

		/// <summary>
		/// A reported property is stored when its label is new or its value differs, raising
		/// "Persist"; an equal value raises nothing. An unreported property whose label is present
		/// is removed, raising "Not Persist".
		/// </summary>
		private void setSiteProperty(uint id) {
			Property ovalue = null;

			var site = Current.Site;

			if (site != null) {
				Property nvalue = null;

				if (GetSiteProperty(id, out nvalue)) {
					if (!site.Persist.TryGetValue (nvalue.Label, out ovalue) || (ovalue.Value != nvalue.Value)) {
						site.Persist [nvalue.Label] = nvalue;

						site.Changed?.Invoke (site, "Persist");
					}
				} else if (!string.IsNullOrEmpty (nvalue?.Label) && site.Persist.TryGetValue (nvalue.Label, out ovalue)) {
					site.Persist.TryRemove (nvalue.Label, out ovalue);

					site.Changed?.Invoke (site, "Not Persist");
				}
			}
		}

		/// <summary>
		/// Unlike the site version, a reported property is always written, but "Persist" is raised
		/// only when it was new or different; removal raises "!persist".
		/// </summary>
		private void setSystemProperty(uint x) {
			Property ovalue = null;

			var system = Current.Site?.System;

			if (system != null) {
				Property nvalue = null;

				if (GetSytemProperty(x, out nvalue)) {
					var changed = !system.Persist.TryGetValue(nvalue.Label, out ovalue) || (ovalue.Value != nvalue.Value);

					system.Persist[nvalue.Label] = nvalue;

					if (changed)
						system.Changed?.Invoke(system, "Persist");
				} else if (!string.IsNullOrEmpty(nvalue.Label) && system.Persist.TryGetValue(nvalue.Label, out ovalue)) {
					system.Persist.TryRemove(nvalue.Label, out ovalue);

					system.Changed?.Invoke(system, "!persist");
				}
			}
		}
		/// <summary>
		/// Removed handler. Events from any channel other than last are ignored. A signal VFO
		/// re-enables discovery and falls back to Manual, and a voice VFO parks.
		/// </summary>
		private void unlink(Channel channel, string prop) {
			if (channel != last)
				return;

			if (Role == Roles.Signal) {
				Discover = true;

				Control (Manual);
			} else if (Role == Roles.Voice)
				Park ();
		}
		/// <summary>
		/// Round-robin hop through the current site's channels once Dwell has elapsed. Example:
		/// with four channels and Current at index 2, it tries 3, 0, 1, 2. Current itself is
		/// skipped because its Follow is this VFO. Control channels, 0 Hz channels and channels
		/// followed by another VFO are also skipped. It stops at the first Control that succeeds.
		/// </summary>
		protected void chase() {
			if (Chase && (DateTime.Now - pause >= TimeSpan.FromMilliseconds(Dwell))) {
				var sites = new List<Channel>(Current.Site.Channels.Values);

				var count = sites.Count;

				if (count <= 0)
					return;

				var index = sites.IndexOf(Current);

				index++;

				index %= count;

				for (var inner = 0; inner < count; inner++) {
					var site = sites[index];

					if (!site.Control && site.Hertz > 0 && site.Follow == null && Control(site))
						return;

					index++;

					index %= count;
				}
			}
		}
		/// <summary>
		/// Undoes the three-part link; does nothing when last is null.
		/// </summary>
		protected void unlink() {
			if (last != null) {
				last.Follow = null;

				last.Removed -= unlink;

				last = null;
			}
		}
		public virtual bool Logging { get { return log.Logging; } set { log.Logging = value; } }
		protected Log log;
		/// <summary>
		/// Builds one Data record for a voice channel: System, UI and Control elements, a Source
		/// element that stays empty without a source, then one Group or User element per target.
		/// Targets of any other type are left out. The text goes to Store.Stream.
		/// </summary>
		private void serialize(Channel channel) {
			var builder = new StringBuilder ();

			var writer = XmlWriter.Create (builder);

			writer.WriteStartElement ("Data");

			writer.WriteAttributeString ("VFO", Label);

			writer.WriteStartElement ("System");

			writer.WriteAttributeString ("System", channel.Site.System.Label);

			writer.WriteAttributeString ("System_ID", channel.Site.System.ID.ToString ("X"));

			writer.WriteAttributeString ("System_Protocol", channel.Site.System.Protocol.ToString ());

			writer.WriteEndElement ();

			writer.WriteStartElement ("UI");

			writer.WriteAttributeString ("Site_ID", channel.Site.ID.ToString ());

			writer.WriteAttributeString ("Site", channel.Site.Label);

			writer.WriteEndElement ();

			writer.WriteStartElement ("Control");

			writer.WriteAttributeString ("Protocol", "Voice");

			writer.WriteAttributeString ("LCN", channel.LCN.ToString ());

			writer.WriteAttributeString ("Hertz", channel.Hertz.ToString());

			writer.WriteAttributeString ("Modulation_Type", channel.Modulation.ToString ());

			writer.WriteAttributeString ("BW", channel.BW.ToString());

			writer.WriteAttributeString ("Service", channel.Service.ToString ());

			writer.WriteEndElement ();

			writer.WriteStartElement ("Source");

			if (channel.Source != null) {
				writer.WriteAttributeString ("ID", channel.Source.ID.ToString ());

				writer.WriteAttributeString ("Label", channel.Source.Label);

				writer.WriteAttributeString ("Rank", channel.Source.Rank.ToString ());
			}

			writer.WriteEndElement ();

			foreach (var target in channel.Targets) {
				if (target is Group) {
					writer.WriteStartElement ("Group");

					writer.WriteAttributeString ("ID", target.ID.ToString ());

					writer.WriteAttributeString ("Label", target.Label);

					writer.WriteAttributeString ("Rank", target.Rank.ToString ());

					writer.WriteEndElement ();
				} else if (target is User) {
					writer.WriteStartElement ("User");

					writer.WriteAttributeString ("ID", target.ID.ToString ());

					writer.WriteAttributeString ("Protocol", "User");

					writer.WriteAttributeString ("Label", target.Label);

					writer.WriteAttributeString ("Rank", target.Rank.ToString ());

					writer.WriteAttributeString ("Role", "Target");

					writer.WriteEndElement ();
				}
			}

			writer.WriteEndElement ();

			writer.Flush ();

			this.Radio.Store.Stream (builder.ToString ());
		}

		/// <summary>
		/// On acceptance it first drops the old link and announces the channel. It then resets RSSI
		/// to the squelch level, restarts the dwell timer, starts recording and links the channel.
		/// A rejected Manual channel instead marks the VFO parked with status "Listening", and
		/// still returns false.
		/// </summary>
		public virtual bool Listen(Channel channel) {
			if (Accept(channel)) {
				unlink ();

				serialize (channel);

				this.Radio.Store.Container.Factory.Journal (this, $"Started Control/Voice Listen on LCN {channel.Hertz:#,0 Hz}");

				RSSI = Squelch;

				pause = DateTime.Now;

				recorder.Start (channel);

				Status = "Listen";

				last = channel;

				last.Removed += unlink;

				last.Follow = this;

				Parked = false;

				return true;
			}

			if (channel == Manual) {
				Parked = true;

				Status = "Listening";

				fireChanged ("channel");
			}

			return false;
		}
		/// <summary>
		/// Checks run in order. An inactive radio or an unspecified role rejects. Frequency
		/// coverage is enforced only when another unparked VFO sits on a nonzero frequency and so
		/// pins the radio's tuning. A signal VFO then accepts, while a voice VFO also needs
		/// Supports and the Tag filter. Reading other VFOs' Current may create placebos for them.
		/// </summary>
		public virtual bool Accept(Channel channel) {
			if (!this.Radio.Active)
				return false;

			if (Role == Roles.Unspecified)
				return false;

			bool exists = false;

			foreach (VFO vfo in this.Radio.VFOs) {
				if (vfo == this)
					continue;

				if (vfo.Parked)
					continue;

				if (vfo.Current.Hertz > 0) {
					exists = true;

					break;
				}
			}

			if (exists && !this.Radio.Covers (channel.Hertz))
				return false;

			if (Role == Roles.Signal)
				return true;

			if (!Supports (channel.Service))
				return false;

			return this.Tag.Accept (channel);
		}
		/// <summary>
		/// Unhooks the given channel and clears last whatever it held; a voice VFO is then offered
		/// back to the store as available.
		/// </summary>
		public void Release(Channel voice) {
			voice.Follow = null;

			voice.Removed -= unlink;

			last = null;

			this.Radio.Store.Container.Factory.Journal (this, "Released");

			if (Role == Roles.Voice)
				this.Radio.Store.Available (this);
		}
		public void Update(Channel voice) { serialize (voice); }
		/// <summary>
		/// Streams a Data record holding only the VFO label, then unlinks, parks, stops recording
		/// and raises "status"; it always returns true.
		/// </summary>
		public virtual bool Park() {
			StringBuilder buffer = new StringBuilder();

			XmlWriter writer = XmlWriter.Create(buffer);

			writer.WriteStartElement("Data");

			writer.WriteAttributeString("VFO", Label);

			writer.WriteEndElement();

			writer.Flush();

			this.Radio.Store.Stream(buffer.ToString());

			this.Radio.Store.Container.Factory.Journal(this, "Now Parked");

			Status = "Parking";

			unlink();

			Parked = true;

			recorder.Stop();

			fireChanged("status");

			return true;
		}
		/// <summary>
		/// Always returns true. When leaving a site, this VFO's own channels there lose their
		/// Follow. The site is kept only if a signal VFO still follows one of its channels. A
		/// released site is closed, its voice VFOs are handed back to the store, and a placebo
		/// system is dropped unless the VFO is leaving Manual. The new channel is then linked and,
		/// if real, activated and announced with its LogIDs remembered.
		/// </summary>
		public virtual bool Control(Channel channel) {
			// Succeed if same channel
			if (channel == last)
				return true;
			// Stop Control Recording
			recorder.Stop();

			var origin = last?.Site;

			var requesting = channel.Site;

			var release = false;

			// origin is null when nothing was linked, and leaving for another channel on the same
			// site skips all release work.
			if ((origin != null) && (origin != requesting)) {
				if (!origin.Placebo)
					this.Radio.Store.Container.Factory.Journal (this, $"Leaving Site {origin.Label}");

				release = true;
				// Disconnect this VFO from the old site, keep the site if another control VFO uses it
				foreach (var site in origin.Channels.Values)
					if (site.Follow == this)
						site.Follow = null;
					else if ((site.Follow != null) && (site.Follow.Role == Roles.Signal))
						release = false;
			}

			// Discovery forgets the remembered refs; a real channel sets them again further down.
			if (Discover)
				SiteRef = ChannelRef = 0;

			if (release) {
				this.Radio.Store.Container.Factory.Close(origin, "Site coming off deactivation");

				origin.View.CloseWrite();

				foreach (var site in origin.Channels.Values)
					if ((site.Follow != null) && (site.Follow != this) && (site.Follow.Role == Roles.Voice))
						this.Radio.Store.Available (site.Follow);

				if (origin.System.Placebo && (last != Manual)) {
					this.Radio.Store.Past.Remove (origin.System);

					origin.Remove ("Site Deactivation");
				}
			}
			// Keep the old site's properties before leaving it
			if (last != null) {
				// ApplyProperties reads Current, which is still the old channel here, so it must
				// run before unlink.
				ApplyProperties();

				unlink();
			}

			last = channel;

			last.Follow = this;

			last.Removed += unlink;

			if (requesting != origin) {
				if (!requesting.Placebo) {
					this.Radio.Store.Container.Factory.Journal (this, $"Activating Site {channel.Site.Label}");

					this.Radio.Store.Container.Factory.Activate(requesting, "Prepare Site");
				}

				this.Radio.Store.Container.Factory.Journal (this, $"Tuned to {channel.Hertz:#,0 Hz}");
			}

			// Placebo channels are never announced with a control record and leave no refs to
			// restore.
			if (channel.Site.Placebo) {
				SiteRef = 0;

				ChannelRef = 0;
			} else {
				control (channel);

				SiteRef = channel.Site.LogID;

				ChannelRef = channel.LogID;
			}

			Parked = false;

			Status = string.Empty;

			fireChanged ("channel");

			// Channel LRU and pause share one timestamp, which restarts chase's dwell wait.
			channel.LRU = pause = DateTime.Now;

			return true;
		}
		/// <summary>
		/// Streams the control-channel record: System, UI and Control with LCN, frequency,
		/// modulation and bandwidth only, with no service, source or targets.
		/// </summary>
		protected void control(Channel channel) {
			var builder = new StringBuilder ();

			var writer = XmlWriter.Create (builder);

			writer.WriteStartElement ("Data");

			writer.WriteAttributeString ("VFO", Label);

			writer.WriteStartElement ("System");

			writer.WriteAttributeString ("System_ID", channel.Site.System.ID.ToString ("X"));

			writer.WriteAttributeString ("System_Protocol", channel.Site.System.Protocol.ToString ());

			writer.WriteAttributeString ("System", channel.Site.System.Label);

			writer.WriteEndElement ();

			writer.WriteStartElement ("UI");

			writer.WriteAttributeString ("Site_ID", channel.Site.ID.ToString());

			writer.WriteAttributeString ("Site", channel.Site.Label);

			writer.WriteEndElement ();

			writer.WriteStartElement ("Control");

			writer.WriteAttributeString ("LCN", channel.LCN.ToString ());

			writer.WriteAttributeString ("Hertz", channel.Hertz.ToString());

			writer.WriteAttributeString ("Modulation", channel.Modulation.ToString());

			writer.WriteAttributeString ("BW", channel.BW.ToString());

			writer.WriteEndElement ();

			writer.WriteEndElement ();

			writer.Flush ();

			this.Radio.Store.Stream (builder.ToString ());
		}
		/// <summary>
		/// Only signal VFOs act on history. Protocol verbs with a nonzero Source set Health to
		/// 100·Source/(Source+Target); for example, Source 30 and Target 10 give 75. Any other verb
		/// restarts the dwell timer, delaying chase. Property verbs are applied locally and stop
		/// there. The rest notify the site and go to Store.Dispatch, with any exception journaled
		/// with the message fields.
		/// </summary>
		public void Dispatch(History history) {
			if (Role != Roles.Signal)
				return;

			if (history.Verb == Verbs.Protocol) {
				if (history.Source > 0) {
					uint sum = history.Target + history.Source;

					// Keeps the divisor at least 1.
					if (sum < 1) sum = 1;

					float value = 100f * history.Source;

					value /= sum;

					if (value != Health) {
						Health = value;

						fireChanged ("health");
					}
				}
			} else pause = DateTime.Now;

			Verbs verb = history.Verb;

			if (verb == Verbs.SiteProperty) {
				setSiteProperty (history.Target);
				return;
			}

			if (verb == Verbs.SystemProperty) {
				setSystemProperty (history.Target);
				return;
			}

			if (null != Current?.Site)
				Current.Site.fireChanged ("history");

			try {
				this.Radio.Store.Dispatch (this, history);
			} catch (Exception e) {
				this.Radio.Store.Container.Factory.Journal (this, $"Exception Thrown in Message Callback: {history.Verb}:{history.LCN}:{history.Source}:{history.Target}:{history.Type}:{history.Service}");

				this.Radio.Store.Container.Factory.Journal (this, e.Message);

				this.Radio.Store.Container.Factory.Journal (this, e.StackTrace);
			}
		}
		public bool Link(long correlation, long row) { return recorder.Link (correlation, row); }
		/// <summary>
		/// Only voice VFOs support anything: Analog, P25P1 and ProVoice follow their toggles, and
		/// every other service is refused.
		/// </summary>
		public bool Supports(Services service) {
			if (Role == Roles.Voice)
				switch (service) {
				case Services.Analog:
					return Analog;
				case Services.Encrypted:
					return false;
				case Services.CVSD:
					return false;
				case Services.P25P1:
					return P25P1;
				case Services.P25P2:
					return false;
				case Services.P25X2:
					return false;
				case Services.ProVoice:
					return ProVoice;
				default:
					return false;
				}
			return false;
		}
		/// <summary>
		/// True when Current lies within 2/5 of the sample rate either side of the centre. Example:
		/// centre 851,000,000 Hz and rate 2,400,000 give the range 850,040,000 to 851,960,000 Hz.
		/// </summary>
		public virtual bool Recenter() {
			var low = this.Radio.Center - 2 * this.Radio.Rate / 5;

			var high = this.Radio.Center + 2 * this.Radio.Rate / 5;

			if (Current.Hertz >= low)
				return Current.Hertz <= high;

			return false;
		}

		public virtual void SetMotorolaFleet(string fleet) { }

		/// <summary>
		/// Off the store's context the event is posted and runs later. On that context, or when
		/// there is none (as after Remove), it runs at once.
		/// </summary>
		public void fireChanged(string reason) {
			SynchronizationContext synchronizationContext = this.Radio?.Store?.Context;

			if ((SynchronizationContext.Current != synchronizationContext) && (synchronizationContext != null))
				synchronizationContext.Post ((x) => { Changed?.Invoke(this, reason); }, this);
			else Changed?.Invoke(this, reason);
		}

		/// <summary>
		/// Deleted is set first, then Removed is raised, possibly posted. The VFO then leaves the
		/// radio's list and drops its Radio, so a posted handler runs after Radio is null.
		/// </summary>
		public virtual void Remove (string reason) {
			Deleted = true;

			SynchronizationContext synchronizationContext = this.Radio?.Store?.Context;

			if ((SynchronizationContext.Current != synchronizationContext) && (synchronizationContext != null))
				synchronizationContext.Post ((x) => { Removed?.Invoke(this, reason); }, this);
			else Removed?.Invoke(this, reason);
			
			this.Radio.VFOs.Remove(this);

			this.Radio = null;
		}

		public static int CompareLabel (VFO left, VFO right) => left.Label.CompareTo (right.Label);
		public static int CompareStatus (VFO left, VFO right) => left.Status.CompareTo (right.Status);
		/// <summary>
		/// Orders by current frequency, each cast to int before subtracting.
		/// </summary>
		public static int CompareCurrent (VFO left, VFO right) => (int)(left.Current?.Hertz ?? 0) - (int)(right.Current?.Hertz ?? 0);
		/// <summary>
		/// Reports every pair as equal.
		/// </summary>
		public static int CompareRole (VFO left, VFO right) => 0;
#endregion
	}
}
