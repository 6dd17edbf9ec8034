/*
 * Holds the fixed names that the persistence code writes and reads: ConfigNames for the
 * configuration file, Tag for the VFO slots and word list, and NumberFormat for their numeric
 * attributes. Most ConfigNames values come from Module calls when the type initializes, while Tag
 * and NumberFormat are compile-time constants. Changing any value changes both what is written and
 * what a stored file must contain to be read.
 */
namespace Persist
{
	/// <summary>
	/// Names of the configuration file that TryLoadConfiguration reads. Each one is the name that
	/// WriteStoreFile writes for the same value, so a file written is read back.
	/// </summary>
	internal static class ConfigNames
	{
		/// <summary>
		/// Static readonly fields initialize in textual order, so each alias that copies another
		/// field must stay after the field it copies. These aliases are RootElement, FontElement,
		/// DisplayElement, TrunkingElement, ServiceElement, WebElement and CustomColorsElement. An
		/// alias moved above its source would read null.
		/// </summary>
		internal static readonly string Root = Module.ay<string>(1074183463u);
		internal static readonly string RootElement = Root;
		internal static readonly string Version = Module.ay<string>(2306897744u);
		internal static readonly string Upgrade = Module.az<string>(872642682u);
		internal static readonly string Mute = Module.ay<string>(1554314398u);
		internal static readonly string AutoSave = Module.ay<string>(2735109048u);
		internal static readonly string Keep = Module.ay<string>(749811421u);
		internal static readonly string Fade = Module.aw<string>(1706929852u);
		internal static readonly string Audible = Module.az<string>(1976477961u);
		internal static readonly string Blink = Module.ay<string>(3539612025u);
		internal static readonly string Font = Module.ax<string>(3080406524u);
		internal static readonly string FontElement = Font;
		internal static readonly string FontFamily = Module.ay<string>(542132897u);
		internal static readonly string FontSize = Module.az<string>(3395481521u);
		internal static readonly string FontStyle = Module.az<string>(3265618547u);
		internal static readonly string Caption = Module.ba<string>(2341294426u);
		internal static readonly string Control = Module.aw<string>(2630199975u);
		internal static readonly string Data = Module.aw<string>(406414288u);
		internal static readonly string Scope = Module.ay<string>(217760855u);
		internal static readonly string Selected = Module.ba<string>(3076238936u);
		internal static readonly string Tool = Module.ba<string>(1812995067u);
		internal static readonly string Text = Module.aw<string>(994777488u);
		internal static readonly string Address = Module.ba<string>(3191247993u);
		internal static readonly string AllCall = Module.ay<string>(3643451287u);
		internal static readonly string IndividualCall = Module.ax<string>(4231347744u);
		internal static readonly string Fore = Module.az<string>(4119217032u);
		internal static readonly string Back = Module.ba<string>(2065767558u);
		internal static readonly string Grid = Module.az<string>(3924422571u);
		internal static readonly string Trace = Module.ay<string>(697891790u);
		internal static readonly string Emergency = Module.ax<string>(3946621336u);
		internal static readonly string Response = Module.ay<string>(2462656637u);
		internal static readonly string Patch = Module.az<string>(1002505656u);
		internal static readonly string Over = Module.aw<string>(2063006034u);
		internal static readonly string HangTime = Module.ax<string>(1973566833u);
		internal static readonly string Seconds = Module.az<string>(1122879476u);
		internal static readonly string Display = Module.aw<string>(1372906782u);
		internal static readonly string DisplayElement = Display;
		/// <summary>
		/// These protocol names pair with Tag's APCOP25, EDACS48, EDACS96, Motorola, MPT1327 and
		/// LTR. ConfigNames has a single Edacs name where Tag has two, one for 48 and one for 96.
		/// </summary>
		internal static readonly string Apcop25 = Module.ax<string>(754452908u);
		internal static readonly string Edacs = Module.ba<string>(2547939577u);
		internal static readonly string Motorola = Module.az<string>(2291646242u);
		internal static readonly string Mpt1327 = Module.aw<string>(3088012209u);
		internal static readonly string Ltr = Module.ay<string>(1294716243u);
		internal static readonly string Stamp = Module.az<string>(1772194346u);
		internal static readonly string Culture = Module.aw<string>(217349641u);
		internal static readonly string Trunking = Module.ba<string>(3948946880u);
		internal static readonly string TrunkingElement = Trunking;
		internal static readonly string Plan = Module.az<string>(3126266419u);
		internal static readonly string OmniLink = Module.az<string>(2412020062u);
		internal static readonly string Service = Module.az<string>(2736677497u);
		internal static readonly string ServiceElement = Service;
		internal static readonly string Username = Module.ba<string>(3053175266u);
		/// <summary>
		/// This is the only ConfigNames value given as a literal; every other one comes from a
		/// Module call.
		/// </summary>
		internal static readonly string Secure = "Secure";
		internal static readonly string Soap = Module.ba<string>(90333556u);
		internal static readonly string Web = Module.ay<string>(2696043673u);
		internal static readonly string WebElement = Web;
		internal static readonly string Url = Module.az<string>(4100238724u);
		internal static readonly string Tags = Module.ba<string>(2455994190u);
		internal static readonly string CustomColors = Module.ax<string>(2202156124u);
		internal static readonly string CustomColorsElement = CustomColors;
	}

	/// <summary>
	/// Names of the VFO slots (ReadVfo, WriteVfo) and of the word list (WriteWordList,
	/// ReadWordList). AfterWord, BeforeWords and NewLine are the layout white space between
	/// elements.
	/// </summary>
	internal static class Tag
	{
		/// <summary>
		/// Because these are const, their values are compiled into every use and can appear in
		/// switch case labels. That lets the readers match element and attribute names directly.
		/// </summary>
		internal const string VFO = "VFO";
		internal const string VFOS = "VFOS";
		internal const string Receiver = "Receiver";
		internal const string Role = "Role";
		internal const string Label = "Label";
		internal const string Settings = "Settings";
		internal const string Options = "Options";
		internal const string Analog = "Analog";
		internal const string P25P1 = "P25P1";
		internal const string ProVoice = "ProVoice";
		internal const string Vselp = "VSELP";
		internal const string Volume = "Volume";
		internal const string Squelch = "Squelch";
		internal const string Mute = "Mute";
		internal const string Aft = "AFT";
		internal const string Port = "Port";
		internal const string Deemphasis = "Deemphasis";
		internal const string Rank = "Rank";
		internal const string Calls = "Calls";
		internal const string Site = "Site";
		internal const string Address = "Address";
		internal const string Tuning = "Tuning";
		internal const string APCOP25 = "APCOP25";
		/// <summary>
		/// EDACS48 and EDACS96 are distinct names, so a slot written with one is not read back as
		/// the other.
		/// </summary>
		internal const string EDACS48 = "EDACS48";
		internal const string EDACS96 = "EDACS96";
		internal const string Motorola = "Motorola";
		internal const string MPT1327 = "MPT1327";
		internal const string LTR = "LTR";
		internal const string Logging = "Logging";
		internal const string Discover = "Discover";
		internal const string Chase = "Chase";
		internal const string Dwell = "Dwell";
		internal const string SiteRef = "SiteRef";
		internal const string ChanRef = "ChanRef";
		internal const string Manual = "Manual";
		internal const string CTK = "CTK";
		internal const string Word = "Word";
		internal const string Original = "Original";
		/// <summary>
		/// The written name is CX, not Color. Renaming the field changes nothing in the file, but
		/// changing the value breaks matching with any file written with CX.
		/// </summary>
		internal const string Color = "CX";
		internal const string Text = "Text";
		internal const string Value = "Value";
		internal const string Case = "Case";
		/// <summary>
		/// AfterWord and BeforeWords are the same text, a CR LF followed by two tabs, and NewLine
		/// is CR LF alone. The written layout therefore uses Windows line ends on every platform.
		/// </summary>
		internal const string AfterWord = "\r\n\t\t";
		internal const string BeforeWords = "\r\n\t\t";
		internal const string NewLine = "\r\n";
	}

	/// <summary>Number formats of the VFO slot and word-list attributes.</summary>
	internal static class NumberFormat
	{
		/// <summary>
		/// Fixed-point with no decimals rounds the level to a whole number. For example, 12.6 is
		/// written as "13", so any fraction is lost on the way to the file.
		/// </summary>
		internal const string Level = "F0";
		/// <summary>
		/// Decimal digits with no padding, so 42 is written as "42". In .NET the D specifier only
		/// accepts integral types and throws FormatException for a double.
		/// </summary>
		internal const string Integer = "D";
		/// <summary>
		/// SiteRef uses the same format as Integer but keeps its own name, so the two can change
		/// separately.
		/// </summary>
		internal const string SiteRef = "D";
		/// <summary>
		/// Uppercase hexadecimal padded to six digits. For example, 255 is written as "0000FF" and
		/// 0xFF8000 as "FF8000". A value above 0xFFFFFF is not cut: 0x1000000 is written as
		/// "1000000".
		/// </summary>
		internal const string Rgb = "X6";
	}
}
