/*
 * Presents a HackRF receiver's settings to a property grid through the shared Format.Radio
 * wrapper. Unlike the AirSpy and Realtek wrappers, it offers no Mixer or unified Gain, and its LNA
 * and VGA use HackRF-specific converters. Setters write through to Bind and then call fireChanged
 * with the reason "Receiver".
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
	public class HackRF : Radio
	{
		[DisplayName("Device"), Category("HackRF")]
		[Description("Device selection")]
		public string Port { get { return Bind.Port.friendly; } }
        [DisplayName("Serial"), Category("HackRF")]
        [Description("Serial #")]
        public string Serial { get { return Bind.Port.serial; } }
        [DisplayName("Rate"), Category("HackRF")]
		[Description("Samples per second"), TypeConverter(typeof(SampleRateConverter))]
		public int Rate
		{
			get { return Bind.Rate; }
			set { Bind.Rate = value; Bind.fireChanged("Receiver"); }
		}
		/// <summary>
		/// The converter named here governs how the byte is shown and parsed in the grid; the
		/// stored value is the raw byte.
		/// </summary>
		[DisplayName("LNA"), Category("HackRF")]
		[Description("Low noise amplifier gain"), TypeConverter(typeof(HackRFLnaConverter))]
		public byte LNA { 
			get { return Bind.LNA; }
			set { Bind.LNA = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("VGA"), Category("HackRF")]
		[Description("Variable gain amplifier"), TypeConverter(typeof(HackRFVgaConverter))]
		public byte VGA {
			get { return Bind.VGA; }
			set { Bind.VGA = value; Bind.fireChanged("Receiver"); }
		}
		[DisplayName("Warp"), Category("HackRF")]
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
				// A request above 32 becomes 32, so 200 yields Bind.setVFOs(32).
				if(32 < value)
				{
					value = 32;
				}
				Bind.setVFOs(value);
			}
		}
		#region construction and destruction
		/// <summary>
		/// Only forwards to the base constructor, which does the event wiring.
		/// </summary>
		public HackRF(Types.Radio radio) : base(radio)
		{
		}
		#endregion
	}
}
