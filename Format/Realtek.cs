/*
 * Exposes a Realtek receiver's settings to a property grid through the shared Format.Radio
 * wrapper, adding drift correction and baseband AGC toggles to the gain, rate and warp controls.
 * Each property reads from the bound Types.Radio. Each setter stores its value on Bind and then
 * calls fireChanged with the reason "Receiver", so listeners see one reason for any tuning change.
 * The VFO count is limited to 32 before it is applied.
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
	public class Realtek : Radio
	{
		[DisplayName("Device"), Category("Realtek")]
		[Description("Device selection")]
		public string Port { get { return Bind.Port.friendly; } }
        [DisplayName("Serial"), Category("Realtek")]
        [Description("Serial #")]
        public string Serial { get { return Bind.Port.serial; } }
		[DisplayName("Rate"), Category("Realtek")]
		[Description("Samples per second"), TypeConverter(typeof(SampleRateConverter))]
		public int Rate
		{
			get { return Bind.Rate; }
			// Storing before notifying matters: a listener that reads Rate on the "Receiver"
			// reason gets the updated value.
			set { Bind.Rate = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("LNA"), Category("Realtek")]
		[Description("Low noise amplifier gain"), TypeConverter(typeof(AutoGainConverter))]
		public byte LNA { 
			get { return Bind.LNA; }
			set { Bind.LNA = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("VGA"), Category("Realtek")]
		[Description("Variable gain amplifier"), TypeConverter(typeof(GainConverter))]
		public byte VGA {
			get { return Bind.VGA; }
			set { Bind.VGA = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("Mixer"), Category("Realtek")]
		[Description("Mixer stage gain"), TypeConverter(typeof(AutoGainConverter))]
		public byte Mixer {
			get { return Bind.Mixer; }
			set { Bind.Mixer = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("Gain"), Category("Realtek")]
		[Description("Unified gain (LNA+Mixer+VGA)"), TypeConverter(typeof(UnifiedGainConverter))]
		public byte Gain {
			get { return Bind.Gain; }
			set { Bind.Gain = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("Warp"), Category("Realtek")]
		[Description("Warp Correction (PPM)")]
		public float Warp { 
			get { return Bind.Warp; }
			set { Bind.Warp = value; Bind.fireChanged("Receiver"); }
		}
        /// <summary>
        /// Shown as "Drift Correct" but backed by Bind.AFT; the flag is passed through unchanged.
        /// </summary>
        [DisplayName("Drift Correct"), Category("Realtek")]
        [Description("Enable drift correction")]
        public bool AFT
        {
            get { return Bind.AFT; }
            set { Bind.AFT = value; Bind.fireChanged("Receiver"); }
        }
        /// <summary>
        /// Toggles Bind.AGC and reports it under the same "Receiver" reason as the gain settings.
        /// </summary>
        [DisplayName("Baseband AGC"), Category("Realtek")]
        [Description("Baseband auto gain control")]
        public bool AGC { 
            get { return Bind.AGC; } 
            set { Bind.AGC = value; Bind.fireChanged("Receiver"); }
        }
		[DisplayName("VFOs"), Category("Info")]
		[Description("Number of VFOs")]
		public byte VFOs
		{
			get { return (byte)Bind.VFOs.Count; }
			set
			{
				// For example, 50 becomes 32 before Bind.setVFOs is called; smaller counts are
				// applied as given.
				if(32 < value)
				{
					value = 32;
				}
				Bind.setVFOs(value);
			}
		}
		#region construction and destruction
		/// <summary>
		/// All event subscription happens in the base constructor.
		/// </summary>
		public Realtek(Types.Radio radio) : base(radio)
		{
		}
		#endregion
	}
}
