/*
 * Wraps a system so a combo box shows it as protocol, formatted ID and label, while Bind keeps the
 * wrapped system reachable.
 */
using Format;

using Types;

namespace Forms
{
    internal class SystemItem
    {
        private IFormat format;

        public Types.System Bind { get; private set; }

        public SystemItem(IFormat format, Types.System system) 
        {
            this.format = format;
            Bind = system;
        } 
        
        public override string ToString()
        {
            return System.String.Format("{0}-{1}-{2}", Bind.Protocol, format.System(Bind.ID), Bind.Label);
        }
    }
}
