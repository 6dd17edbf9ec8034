/*
 * Picks the table class that matches a protocol: EDACS96 and Motorola use the mixed layout,
 * APCOP25 uses the P25 layout, and any other protocol uses the analog one. Each method returns the
 * table as Object, so callers cast it to the type they expect; Site and System just wrap their
 * bind.
 */
using Format;
using System;
using System.Collections.Concurrent;

namespace Table
{
    public class Factory
    {
        public static Object Group(Types.System bind)
        {
            switch (bind.Protocol)
            {
                case Types.Protocols.EDACS96: return new GroupMixed(bind);
                // Motorola systems share the mixed layout.
                case Types.Protocols.Motorola: return new GroupMixed(bind);
                case Types.Protocols.APCOP25: return new GroupP25(bind);
            }
            // Any protocol without a case above falls through to the analog group table.
            return new GroupAnalog(bind);
        }

        public static Object Channel(Types.System bind)                                               // system channels                                                                   
        {
            switch (bind.Protocol)
            {
                case Types.Protocols.EDACS96: return new ChannelMixed(bind);
                case Types.Protocols.Motorola: return new ChannelMixed(bind);
                case Types.Protocols.APCOP25: return new ChannelP25(bind);
            }
            return new ChannelAnalog(bind);
        }

        public static Object Channel(Types.Site bind)                                                 // site channels                                                                   
        {
            // A site has no protocol of its own here, so the choice follows the protocol of the
            // system the site belongs to.
            switch (bind.System.Protocol)
            {
                case Types.Protocols.EDACS96: return new ChannelMixed(bind);
                case Types.Protocols.Motorola: return new ChannelMixed(bind);
                case Types.Protocols.APCOP25: return new ChannelP25(bind);
            }
            return new ChannelAnalog(bind);
        }

        public static Object Site(Types.System bind)
        {   
            return new Site(bind);
        }

        public static Object System(Types.Store bind)
        {
            return new System(bind);
        }
    }
}
