/*
 * Exposes an AirSpy receiver's settings as annotated properties that a property grid can display
 * and edit, layered on the shared Format.Radio wrapper. Every property reads straight through to
 * the bound Types.Radio. Each writable one stores the new value on Bind and then calls
 * Bind.fireChanged with the reason "Receiver", so all tuning edits share one change reason. The
 * VFO count is capped at 32 before it reaches Bind.setVFOs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevAge.Text;
using SourceGrid.Cells.Editors;
using SourceGrid;
using DevAge.ComponentModel.Validator;
using DevAge.Drawing;
using DevAge.ComponentModel;
using DevAge.Text.FixedLength;

using Types;

namespace Format
{
	[TypeConverter(typeof(PropertySorter))]
	public class AirSpy : Radio
	{
		[DisplayName("Device"), Category("AirSpy")]
		[Description("Device selection")]
		public string Port { get { return Bind.Port.friendly; } }
		[DisplayName("Serial"), Category("AirSpy")]
		[Description("Serial #")]
		public string Serial { get { return Bind.Port.serial; } }
		[DisplayName("Rate"), Category("AirSpy")]
		[Description("Samples per second"), TypeConverter(typeof(SampleRateConverter))]
		public int Rate
		{
			get { return Bind.Rate; }
			// The value is stored on Bind before fireChanged runs, so anything reacting to the
			// "Receiver" reason sees the new rate.
			set { Bind.Rate = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("LNA"), Category("AirSpy")]
		[Description("Low noise amplifier gain"), TypeConverter(typeof(AutoGainConverter))]
		public byte LNA { 
			get { return Bind.LNA; }
			set { Bind.LNA = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("VGA"), Category("AirSpy")]
		[Description("Variable gain amplifier"), TypeConverter(typeof(GainConverter))]
		public byte VGA {
			get { return Bind.VGA; }
			set { Bind.VGA = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("Mixer"), Category("AirSpy")]
		[Description("Mixer stage gain"), TypeConverter(typeof(AutoGainConverter))]
		public byte Mixer {
			get { return Bind.Mixer; }
			set { Bind.Mixer = value; Bind.fireChanged("Receiver"); }
		}
		/// <summary>
		/// Gain is stored separately from LNA, Mixer and VGA here; this wrapper does not combine
		/// them itself.
		/// </summary>
		[DisplayName("Gain"), Category("AirSpy")]
		[Description("Unified gain (LNA+Mixer+VGA)"), TypeConverter(typeof(UnifiedGainConverter))]
		public byte Gain { 
			get { return Bind.Gain; }
			set { Bind.Gain = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("Warp"), Category("AirSpy")]
		[Description("Warp Correction (PPM)")]
		public float Warp { 
			get { return Bind.Warp; }
			set { Bind.Warp = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("VFOs"), Category("Info")]
		[Description("Number of VFOs")]
		public byte VFOs
		{
			get { return (byte)Bind.VFOs.Count; }
			set
			{
				// Caps the request at 32: setting 40 calls Bind.setVFOs(32), while 0 to 32 pass
				// through unchanged.
				if (32 < value)
				{
					value = 32;
				}
				Bind.setVFOs(value);
			}
		}
		#region construction and destruction
		/// <summary>
		/// Adds no state of its own; the base constructor keeps the radio and subscribes to its
		/// Changed and Removed events.
		/// </summary>
		public AirSpy(Types.Radio radio) : base(radio)
		{
		}
		#endregion
	}
}
