/*
 * Exposes the program's settings as properties for a property grid, each reading from and writing
 * to the bound Theme, mostly through its Store. Most setters write the new value and then raise
 * Change with the property's name, so a listener can react to that one setting. Colors are kept as
 * integers and rebuilt on read by FromRGB, which always yields an opaque color. The Font is built
 * lazily from the theme's family, size and style, then cached. The Platform properties are
 * read-only and report on the current process, so Bind must be set, as the constructor does,
 * before any theme-backed property is read.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Diagnostics;

using Types;

namespace Format
{
	/// <summary>
	/// Grid display names, categories and descriptions come from the attributes on each property,
	/// and PropertyOrder gives each property a number from 1 to 41.
	/// </summary>
	[TypeConverter (typeof (PropertySorter))]
	public class Options
	{

		#region Events

		/// <summary>
		/// Options Changed
		/// </summary>
		public Action<Options,string> Change;

		#endregion

		#region Properties

		/// <summary>
		/// Store
		/// </summary>
		[Browsable(false)]
		public Theme Bind {get;set;}

		/// <summary>
		/// Enable audible alert sound.
		/// </summary>
		[DisplayName ("Audible")]
		[Description ("Enable audible alerting")]
		[Category ("Annunciation")]
		[PropertyOrder (1)]
		public bool Audible {
			get {return this.Bind.Store.Audible;}
			// The setter has no equality check, so every assignment raises Change, even one that
			// repeats the current value.
			set {
				this.Bind.Store.Audible = value;
				Change?.Invoke (this, nameof (Audible));
			}
		}

		/// <summary>
		/// Enable text blink.
		/// </summary>
		[DisplayName ("Blink")]
		[Description ("Allow blinking text in Calls panel")]
		[Category ("Annunciation")]
		[PropertyOrder (2)]
		public bool Blink {
			get {return this.Bind.Store.Blink;}
			set {
				var store = this.Bind.Store;
				// One switch drives two stored flags: setting Blink also sets Dark to the same
				// value, while the getter reports only Blink.
				store.Blink = store.Dark = value;
				Change?.Invoke (this, nameof (Blink));
			}
		}

		/// <summary>
		/// Auto Save
		/// </summary>
		[DisplayName ("Auto Save")]
		[Description ("Save system data once an hour.")]
		[Category ("Archive")]
		[PropertyOrder (3)]
		public bool AutoSave {
			get {return this.Bind.Store.AutoSave;}
			set {
				this.Bind.Store.AutoSave = value;
				Change?.Invoke (this, nameof(AutoSave));
			}
		}

		/// <summary>
		/// Number of days to keep archived files.
		/// </summary>
		[DisplayName ("Keep")]
		[Description ("Retain archived XML (number of days)")]
		[Category ("Archive")]
		[PropertyOrder (4)]
		public string Keep {
			get {
				// The store holds whole days, and 0 is shown as the word "None"; for example 7 is
				// shown as "7" and 0 as "None".
				int days = this.Bind.Store.Keep;
				return days == 0 ? "None" : days.ToString ();
			}
			set {
				// Any text that does not parse as an integer becomes 0, so the "None" the getter
				// shows converts back to 0 when written. A negative number parses and is stored
				// unchanged.
				int days = 0;
				if (!int.TryParse (value, out days))
					days = 0;
				// Unlike most setters here, Change is raised only when the day count actually
				// changes.
				if (this.Bind.Store.Keep != days) {
					this.Bind.Store.Keep = days;
					Change?.Invoke (this, nameof (Keep));
				}
			}
		}

		/// <summary>
		/// Display font
		/// </summary>
		[DisplayName ("Font")]
		[Description ("Display font")]
		[Category ("Font")]
		[PropertyOrder (5)]
		public Font Font {
			get {
				// The Font is built on first read from the theme's family, size and style, then
				// kept. Later reads return the cached object, even if the theme's font fields are
				// changed elsewhere.
				if (this.font == null)
					this.font = new Font (this.Bind.FontFamily, this.Bind.FontSize, (FontStyle) this.Bind.FontStyle);
				return this.font;
			}
			set {
				this.font = value;
				// Change fires before the theme fields below are updated, so a handler reading
				// Bind.FontFamily, FontSize or FontStyle during the event still sees the old
				// values, while reading Font returns the new one.
				Change?.Invoke (this, nameof (Font));
				this.Bind.FontFamily = this.font.FontFamily.Name;
				this.Bind.FontSize = this.font.SizeInPoints;
				// The FontStyle flags (Bold 1, Italic 2, Underline 4, Strikeout 8) all fit in the
				// low byte, so the cast keeps every style bit.
				this.Bind.FontStyle = (byte) this.font.Style;
			}
		}

		/// <summary>
		/// Scope background color.
		/// </summary>
		[DisplayName ("Back")]
		[Description ("Scope background color")]
		[Category ("Scope")]
		[PropertyOrder (6)]
		public Color ScopeBack {
			// The setter stores the full ARGB value from ToArgb, but the getter goes through
			// FromRGB, which discards alpha. A half-transparent red stored as 0x80FF0000 therefore
			// reads back as opaque red, Color(255, 255, 0, 0). The other color properties below
			// behave the same way.
			get {return FromRGB (this.Bind.ScopeBack);}
			set {
				this.Bind.ScopeBack = value.ToArgb ();
				Change?.Invoke (this, nameof (ScopeBack));
			}
		}

		/// <summary>
		/// Scope foreground color
		/// </summary>
		[DisplayName ("Fore")]
		[Description ("Scope foreground color")]
		[Category ("Scope")]
		[PropertyOrder (7)]
		public Color ScopeFore {
			get {return FromRGB (this.Bind.ScopeFore);}
			set {
				this.Bind.ScopeFore = value.ToArgb ();
				Change?.Invoke (this, nameof (ScopeFore));
			}
		}

		/// <summary>
		/// Data background color
		/// </summary>
		[DisplayName ("Back")]
		[Description ("Data background color")]
		[Category ("Data")]
		[PropertyOrder (8)]
		public Color DataBack {
			get {return FromRGB (this.Bind.DataBack);}
			set {
				this.Bind.DataBack = value.ToArgb ();
				Change?.Invoke (this, nameof (DataBack));
			}
		}

		/// <summary>
		/// Data foreground color
		/// </summary>
		[DisplayName ("Fore")]
		[Description ("Data foreground color")]
		[Category ("Data")]
		[PropertyOrder (9)]
		public Color DataFore {
			get {return FromRGB (this.Bind.DataFore);}
			set {
				this.Bind.DataFore = value.ToArgb ();
				Change?.Invoke (this, nameof (DataFore));
			}
		}

		/// <summary>
		/// Caption background color
		/// </summary>
		[DisplayName ("Back")]
		[Description ("Caption background color")]
		[Category ("Caption")]
		[PropertyOrder (10)]
		public Color CaptionBack {
			get {return FromRGB (this.Bind.CaptionBack);}
			set {
				this.Bind.CaptionBack = value.ToArgb ();
				Change?.Invoke (this, nameof (CaptionBack));
			}
		}

		/// <summary>
		/// Caption foreground color
		/// </summary>
		[DisplayName ("Fore")]
		[Description ("Caption foreground color")]
		[Category ("Caption")]
		[PropertyOrder (11)]
		public Color CaptionFore {
			get {return FromRGB (this.Bind.CaptionFore);}
			set {
				this.Bind.CaptionFore = value.ToArgb ();
				Change?.Invoke (this, nameof (CaptionFore));
			}
		}

		/// <summary>
		/// Selected row background color.
		/// </summary>
		[DisplayName ("Back")]
		[Description ("Selected row background color")]
		[Category ("Selected")]
		[PropertyOrder (12)]
		public Color SelectedBack {
			get {return FromRGB (this.Bind.SelectedBack);}
			set {
				this.Bind.SelectedBack = value.ToArgb ();
				Change?.Invoke (this, nameof (SelectedBack));
			}
		}

		/// <summary>
		/// Selected foreground color.
		/// </summary>
		[DisplayName ("Fore")]
		[Description ("Selected foreground color")]
		[Category ("Selected")]
		[PropertyOrder (13)]
		public Color SelectedFore {
			get {return FromRGB (this.Bind.SelectedFore);}
			set {
				this.Bind.SelectedFore = value.ToArgb ();
				Change?.Invoke (this, nameof (SelectedFore));
			}
		}

		/// <summary>
		/// Selected cell background color.
		/// </summary>
		[DisplayName ("Cell")]
		[Description ("Selected cell background color")]
		[Category ("Selected")]
		[PropertyOrder (14)]
		public Color SelectedCell {
			get {return FromRGB (this.Bind.SelectedCell);}
			set {
				this.Bind.SelectedCell = value.ToArgb ();
				Change?.Invoke (this, nameof (SelectedCell));
			}
		}

		/// <summary>
		/// Tool background color.
		/// </summary>
		[DisplayName ("Back")]
		[Description ("Tool background color")]
		[Category ("Tool")]
		[PropertyOrder (15)]
		public Color ToolBack {
			get {return FromRGB (this.Bind.ToolBack);}
			set {
				this.Bind.ToolBack = value.ToArgb ();
				Change?.Invoke (this, nameof (ToolBack));
			}
		}

		/// <summary>
		/// Tool foreground color.
		/// </summary>
		[DisplayName ("Fore")]
		[Description ("Tool foreground color")]
		[Category ("Tool")]
		[PropertyOrder (16)]
		public Color ToolFore {
			get {return FromRGB (this.Bind.ToolFore);}
			set {
				this.Bind.ToolFore = value.ToArgb ();
				Change?.Invoke (this, nameof (ToolFore));
			}
		}

		/// <summary>
		/// Tool hover color
		/// </summary>
		[DisplayName ("Over")]
		[Description ("Tool hover color")]
		[Category ("Tool")]
		[PropertyOrder (17)]
		public Color ToolOver {
			get {return FromRGB (this.Bind.ToolOver);}
			set {
				this.Bind.ToolOver = value.ToArgb ();
				Change?.Invoke (this, nameof (ToolOver));
			}
		}

		/// <summary>
		/// Alternate control background color.
		/// </summary>
		[DisplayName ("Alternate")]
		[Description ("Color for alternate control channels")]
		[Category ("Channel")]
		[PropertyOrder (18)]
		public Color Alternate {
			// The property is named Alternate, but it reads and writes the theme's AlternateColor
			// field.
			get {return FromRGB (this.Bind.AlternateColor);}
			set {
				this.Bind.AlternateColor = value.ToArgb ();
				Change?.Invoke (this, nameof (Alternate));
			}
		}

		/// <summary>
		/// Control color.
		/// </summary>
		[DisplayName ("Control")]
		[Description ("Color for active control channel")]
		[Category ("Channel")]
		[PropertyOrder (19)]
		public Color Control {
			get {return FromRGB (this.Bind.ControlColor);}
			set {
				this.Bind.ControlColor = value.ToArgb ();
				Change?.Invoke (this, nameof (Control));
			}
		}

		/// <summary>
		/// Voice color.
		/// </summary>
		[DisplayName ("Followed")]
		[Description ("Color for followed voice channel")]
		[Category ("Channel")]
		[PropertyOrder (20)]
		public Color Followed {
			// The property is named Followed, but it maps to the theme's VoiceColor field.
			get {return FromRGB (this.Bind.VoiceColor);}
			set {
				this.Bind.VoiceColor = value.ToArgb ();
				Change?.Invoke (this, nameof (Followed));
			}
		}

		/// <summary>
		/// Grid line color.
		/// </summary>
		[DisplayName ("Line")]
		[Description ("Grid line color")]
		[Category ("Grid")]
		[PropertyOrder (21)]
		public Color GridLine {
			get {return FromRGB (this.Bind.GridLine);}
			set {
				this.Bind.GridLine = value.ToArgb ();
				Change?.Invoke (this, nameof (GridLine));
			}
		}

		/// <summary>
		/// Version
		/// </summary>
		[DisplayName ("Version")]
		[Description ("Software version")]
		[Category ("UniTrunker")]
		[PropertyOrder(22)]
		public string Version {
			get {
				return Assembly.GetExecutingAssembly ().GetName ().Version.ToString (4);
			}
		}

		/// <summary>
		/// Home page
		/// </summary>
		[DisplayName ("URL")]
		[Description ("Unitrunker home page")]
		[Category ("UniTrunker")]
		[PropertyOrder(23)]
		public string URL {
			get {return this.Bind.Store.URL;}
			set {
				this.Bind.Store.URL = value;
				Change?.Invoke (this, nameof(URL));
			}
		}

		/// <summary>
		/// Work
		/// </summary>
		[DisplayName ("Work")]
		[Description ("Working folder (edit your shortcut to change this)")]
		[Category ("UniTrunker")]
		[PropertyOrder(24)]
		public string Work {
			// Work has no setter, so the grid shows it read-only; the value only changes through
			// whatever fills Store.Work.
			get {return this.Bind.Store.Work;}
		}

		/// <summary>
		/// Tags
		/// </summary>
		[DisplayName ("Tags")]
		[Description ("Display tags, not labels on VFO tabs.")]
		[Category ("UniTrunker")]
		[PropertyOrder(25)]
		public bool Tags {
			get {return this.Bind.Store.Tags;}
			set {
				this.Bind.Store.Tags = value;
				Change?.Invoke (this, nameof(Tags));
			}
		}

		/// <summary>
		/// SOAP URL
		/// </summary>
		[DisplayName ("SOAP")]
		[Description ("RRDB SOAP URL")]
		[Category ("RadioReference")]
		[PropertyOrder(26)]
		public string SOAP {
			// The string is stored as entered, with no check that it forms a valid URL.
			get {return this.Bind.Store.SOAP;}
			set {
				this.Bind.Store.SOAP = value;
				Change?.Invoke (this, nameof (SOAP));
			}
		}

		/// <summary>
		/// Userame
		/// </summary>
		[DisplayName ("User ID")]
		[Description ("RadioReference User ID")]
		[Category ("RadioReference")]
		[PropertyOrder(27)]
		public string Username {
			get {return this.Bind.Store.Username;}
			set {
				this.Bind.Store.Username = value;
				Change?.Invoke (this, nameof (Username));
			}
		}

		/// <summary>
		/// Display mode for APCO P25.
		/// </summary>
		[DisplayName ("APCOP25")]
		[Description ("Display mode for APCO P25")]
		[Category ("Display Modes")]
		[PropertyOrder(28)]
		public DisplayModes APCOP25 {
			get {return this.Bind.Store.ModeAPCOP25;}
			set {
				this.Bind.Store.ModeAPCOP25 = value;
				Change?.Invoke (this, nameof (APCOP25));
			}
		}

		/// <summary>
		/// Display mode for EDACS.
		/// </summary>
		[DisplayName ("EDACS")]
		[Description ("Display mode for EDACS")]
		[Category ("Display Modes")]
		[PropertyOrder(29)]
		public EDACSDisplayModes EDACS {
			get {return this.Bind.Store.ModeEDACS;}
			set {
				this.Bind.Store.ModeEDACS = value;
				Change?.Invoke (this, nameof (EDACS));
			}
		}

		/// <summary>
		/// Display mode for Motorola.
		/// </summary>
		[DisplayName ("Motorola")]
		[Description ("Display mode for Motorola")]
		[Category ("Display Modes")]
		[PropertyOrder(30)]
		public MotorolaDisplayModes Motorola {
			get {return this.Bind.Store.ModeMotorola;}
			set {
				this.Bind.Store.ModeMotorola = value;
				Change?.Invoke (this, nameof (Motorola));
			}
		}

		/// <summary>
		/// Display mode for MPT1327.
		/// </summary>
		[DisplayName ("MPT1327")]
		[Description ("Display mode for MPT1327")]
		[Category ("Display Modes")]
		[PropertyOrder(31)]
		public DisplayModes MPT1327 {
			get {return this.Bind.Store.ModeMPT1327;}
			set {
				this.Bind.Store.ModeMPT1327 = value;
				Change?.Invoke (this, nameof (MPT1327));
			}
		}

		/// <summary>
		/// Dipslay mode for LTR.
		/// </summary>
		[DisplayName ("LTR")]
		[Description ("Display mode for LTR")]
		[Category ("Display Modes")]
		[PropertyOrder(32)]
		public DisplayModes LTR {
			get {return this.Bind.Store.ModeLTR;}
			set {
				this.Bind.Store.ModeLTR = value;
				Change?.Invoke (this, nameof (LTR));
			}
		}

		/// <summary>
		/// Date-time stamp display mode.
		/// </summary>
		[DisplayName ("Stamp")]
		[Description ("Date-time stamps")]
		[Category ("Display Modes")]
		[PropertyOrder(33)]
		public StampModes Stamp {
			get {return this.Bind.Store.Stamp;}
			set {
				this.Bind.Store.Stamp = value;
				Change?.Invoke (this, nameof (Stamp));
			}
		}

		/// <summary>
		/// CultureInfo to use for localized format strings.
		/// </summary>
		[DisplayName ("Culture")]
		[Description ("Examples: en-US, zh-CN, fr-FR. Restart required.")]
		[Category ("Display Modes")]
		[PropertyOrder(34)]
		public string Culture {
			// Culture is reached one level deeper than the other settings, through Store.Theme.
			// The setter only records the string and does not apply it to the running program.
			get {return this.Bind.Store.Theme.Culture;}
			set {
				this.Bind.Store.Theme.Culture = value;
				Change?.Invoke (this, nameof (Culture));
			}
		}

		/// <summary>
		/// Motorola band plan.
		/// </summary>
		[DisplayName ("Bandplan")]
		[Description ("Default band plan for Motorola")]
		[Category ("Motorola")]
		[TypeConverter (typeof (MotorolaConverter))]
		[PropertyOrder (35)]
		public MotorolaPlans Bandplan {
			// Editing in the grid goes through the MotorolaConverter named in the attribute above,
			// instead of the default enum converter.
			get {return this.Bind.Store.PlanMotorola;}
			set {
				this.Bind.Store.PlanMotorola = value;
				Change?.Invoke (this, nameof (Bandplan));
			}
		}

		/// <summary>
		/// Show all OmniLink zones.
		/// </summary>
		[DisplayName ("OmniLink")]
		[Description ("Show all OmniLink zones in Systems tab.")]
		[Category ("Motorola")]
		[PropertyOrder (36)]
		public bool OmniLink {
			get {return this.Bind.Store.OmniLink;}
			set {
				this.Bind.Store.OmniLink = value;
				Change?.Invoke (this, nameof (OmniLink));
			}
		}

		/// <summary>
		/// Number of seconds of control channel inactivity for a call to be considered ended.
		/// </summary>
		[DisplayName ("Hang")]
		[Description ("Seconds of control channel inactivity for end of call.")]
		[Category ("Listen")]
		[PropertyOrder (37)]
		public string Hang {
			// The hang time is stored as a TimeSpan and shown as total seconds. For example, 1.5
			// seconds is shown as "1.5", formatted for the current culture.
			get {return this.Bind.Store.Hang.TotalSeconds.ToString ();}
			set {
				double seconds = 0;
				// The text is parsed with the current culture. If parsing fails, the stored hang
				// time stays as it was, but the next line still raises Change.
				if (double.TryParse (value, out seconds))
					this.Bind.Store.Hang = TimeSpan.FromSeconds (seconds);
				Change?.Invoke (this, nameof (Hang));
			}
		}

		/// <summary>
		/// Private
		/// </summary>
		[DisplayName ("Private")]
		[Description ("Private bytes of memory")]
		[Category ("Platform")]
		[PropertyOrder(38)]
		public string Private {
			get {
				// The figure comes from the Process captured in the constructor. The "#,0" format
				// groups thousands and drops decimals, so 123456789 is shown as "123,456,789".
				return this.process.PrivateMemorySize64.ToString ("#,0");
			}
		}

		/// <summary>
		/// Managed memory
		/// </summary>
		[DisplayName ("Managed")]
		[Description ("Managed memory")]
		[Category ("Platform")]
		[PropertyOrder (39)]
		public string Managed {
			get {
				// Passing false means no collection is forced before measuring, so reading this
				// value does not trigger a garbage collection.
				return GC.GetTotalMemory (false).ToString ("#,0");
			}
		}

		/// <summary>
		/// Virtual address size.
		/// </summary>
		[DisplayName ("Address")]
		[Description ("Virtual address size")]
		[Category ("Platform")]
		[PropertyOrder(40)]
		public string Address {
			get {
				return this.process.VirtualMemorySize64.ToString ("#,0");
			}
		}

		/// <summary>
		/// Uptime
		/// </summary>
		[DisplayName ("Uptime")]
		[Description ("Elapsed time since process start.")]
		[Category ("Platform")]
		[PropertyOrder (41)]
		public string Uptime {
			get {
				// Process.StartTime is a local time, so it is compared against DateTime.Now rather
				// than UtcNow.
				var elapsed = DateTime.Now - this.process.StartTime;
				// The result is days, then hours and minutes padded to two digits, with seconds
				// dropped. For example, 1 day, 3 hours and 5 minutes is shown as "1.03:05".
				return string.Format ("{0}.{1:00}:{2:00}", elapsed.Days, elapsed.Hours, elapsed.Minutes);
			}
		}
		#endregion

		#region Protected Members

		/// <summary>
		/// UniTrunker project process.
		/// </summary>
		Process process;

		/// <summary>
		/// Display font.
		/// </summary>
		Font font;

		#endregion

		#region Public Members

		/// <summary>
		/// Initializes a new instance of the <see cref="Format.Options"/> class.
		/// </summary>
		public Options (Theme data)
		{
			// The current process is captured once and reused by Private, Address and Uptime.
			this.process = Process.GetCurrentProcess ();
			// The supplied Theme is stored without a null check, and every theme-backed property
			// reads it directly. Version, Managed and the process-based properties are the only
			// ones that do not read it.
			this.Bind = data;
		}

		/// <summary>
		/// Drop the top 8 bits, make a color.
		/// </summary>
		/// <param name="color">int</param>
		public static Color FromRGB (int color)
		{
			// Only the low 24 bits are used: blue is bits 0–7, green bits 8–15 and red bits 16–23.
			// For example, 0x00336699 gives red 0x33, green 0x66 and blue 0x99.
			byte blue = (byte) color;
			byte red = (byte) (color >> 16);
			byte green = (byte) (color >> 8);
			// Alpha is always 255, whatever the top byte of the input held.
			return Color.FromArgb (255, red, green, blue);
		}

		/// <summary>
		/// Make an opaque Color.
		/// </summary>
		/// <returns>Color</returns>
		/// <param name="color">int</param>
		public static Color FromARGB (int color)
		{
			// This computes exactly what FromRGB computes: the top byte is dropped and the result
			// is always opaque.
			byte blue = (byte) color;
			byte red = (byte) (color >> 16);
			byte green = (byte) (color >> 8);
			return Color.FromArgb (255, red, green, blue);
		}
		#endregion
	}
}
