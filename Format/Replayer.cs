/*
 * Shows a radio's replay settings in a property grid, reading and writing straight through to the
 * bound radio. Setting Rate or Warp updates the bound radio and then raises a "Dev" change, while
 * VFOs reports a read-only count.
 */
using System.ComponentModel;

namespace Format
{
    [TypeConverter(typeof(PropertySorter))]
    public class Replayer : Radio
    {
        // Parameters
        [Description("Samples per second"), Category("Replayer"), DisplayName("Rate")]
        [TypeConverter(typeof(SampleRateConverter))]
        public int Rate
        {
            get => Bind.Rate;
            set
            {
                Bind.Rate = value;
                Bind.fireChanged("Dev"); // Mark as changed
            }
        }
        [Description("Warp Correction (PPM)"), DisplayName("Warp"), Category("Replayer")]
        public float Warp
        {
            get => Bind.Warp;
            // The value is stored before the change is raised, so anything reacting to "Dev" reads
            // the new Warp.
            set { Bind.Warp = value; Bind.fireChanged("Dev"); }
        }

        // Info
        [Description("Number of VFOs"), Category("Info"), DisplayName("VFOs")]
        public byte VFOs { get { return (byte)Bind.VFOs.Count; } }

        public Replayer(Types.Radio bind) : base(bind) { }
    }
}
