using Format;

using Types;

namespace Forms
{
    /// <summary>
    /// Combo box entry pairing a system with the format that renders its ID.
    /// </summary>
    internal class item
    {
        private IFormat format;

        public Types.System was { get; private set; }

        public item(IFormat format, Types.System system) 
        {
            this.format = format;
            was = system;
        } 
        
        public override string ToString()
        {
            // Displays protocol, formatted ID and label, separated by hyphens.
            return System.String.Format("{0}-{1}-{2}", was.Protocol, format.System(was.ID), was.Label);
        }
    }
}
