/*
 * Builds display or format objects for radio systems, sites, peers, groups, users, channels,
 * radios and VFOs. The concrete class is picked by the trunking protocol or by the radio type. The
 * small internal accessors at the end find the protocol by walking from an item to its owning
 * system, for example peer to site to system to protocol. Format keeps one IFormat per store and
 * protocol pair in a static cache shared by all callers. Every member is static, so callers never
 * create a Factory and no call order is required.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Format
{
    public class Factory
    {
        /// <summary>
        /// Two-level cache, store first and then protocol. Format fills it lazily, and nothing in
        /// this class removes entries, so an instance lives for the rest of the process.
        /// </summary>
        private static Dictionary<Types.Store, Dictionary<Types.Protocols, IFormat>> formats = new global::System.Collections.Generic.Dictionary<Types.Store, global::System.Collections.Generic.Dictionary<Types.Protocols, IFormat>>();

        /// <summary>
        /// Only a Motorola system gets SystemMotorola. Every other protocol gets the base System,
        /// built with false as its second argument whatever bGrid holds.
        /// </summary>
        public static System System(Types.System system, bool bGrid = false)
        {
            if (GetProtocol(system) == Types.Protocols.Motorola)
                return new SystemMotorola(system);
            return new System(system, false);
        }

        public static Site Site(Types.Site data, bool grid = false, bool bulk = false)
        {
            return new Site(data, grid, bulk);
        }

        /// <summary>
        /// Walks peer to site to system to read the protocol. A P25 system yields PeerP25 and every
        /// other protocol yields PeerSimple. A peer whose Site is null makes GetSiteSystem throw
        /// NullReferenceException.
        /// </summary>
        public static Peer PeerSite(Types.Peer peer)
        {
            if (GetProtocol(GetSiteSystem(GetPeerSite(peer))) == Types.Protocols.APCOP25)
                return new PeerP25(peer);
            return new PeerSimple(peer);
        }

        /// <summary>
        /// Uses the same peer to site to system walk as PeerSite, but returns the local variants,
        /// PeerP25Local or PeerLocal.
        /// </summary>
        public static Peer PeerSystem(Types.Peer peer, bool grid = false)
        {
            if (GetProtocol(GetSiteSystem(GetPeerSite(peer))) == Types.Protocols.APCOP25)
                return new PeerP25Local(peer);
            return new PeerLocal(peer);
        }

        public static Group Group(Types.Group group, bool grid = false, bool bulk = false)
        {
            // Groups are addresses, so the system comes straight from the address rather than
            // through a site.
            Types.Protocols protocols = GetProtocol(GetAddressSystem(group));
            if (protocols == Types.Protocols.APCOP25)
                return new GroupP25(group, grid, bulk);
            // Three-way rule: EDACS96 and Motorola give GroupMixed, and every remaining protocol
            // falls to GroupAnalog. For example, an EDACS48, LTR or MPT1327 group becomes
            // GroupAnalog. The cast gives both branches of the conditional the common type Group.
            return (protocols != Types.Protocols.EDACS96 && protocols != Types.Protocols.Motorola ? (Group)new GroupAnalog(group, grid, bulk) : new GroupMixed(group, grid, bulk));
        }

        /// <summary>
        /// Applies the same three-way protocol rule to every group of a system. The return type is
        /// object, so the caller must know it gets List&lt;GroupP25&gt;, List&lt;GroupAnalog&gt; or
        /// List&lt;GroupMixed&gt;. Each item is built with grid and bulk false. List order follows
        /// ConcurrentDictionary enumeration, not key order, and an empty Groups dictionary gives an
        /// empty list.
        /// </summary>
        public static object Group(Types.System system)
        {
            Types.Protocols protocols = GetProtocol(system);
            if (protocols == Types.Protocols.APCOP25)
            {
                List<GroupP25> groupP25List = new List<GroupP25>();
                // Enumerating ConcurrentDictionary.Values takes a snapshot, so edits to Groups
                // made during the loop are not seen here and do not throw.
                using (IEnumerator<Types.Group> enumerator = GetGroups(system).Values.GetEnumerator())
                {
                    while (MoveNext(enumerator))
                    {
                        Types.Group current = enumerator.Current;
                        groupP25List.Add(new GroupP25(current, false, false));
                    }
                }
                return groupP25List;
            }
            if (protocols != Types.Protocols.EDACS96 && protocols != Types.Protocols.Motorola)
            {
                List<GroupAnalog> groupAnalogList = new List<GroupAnalog>();
                using (IEnumerator<Types.Group> enumerator = GetGroups(system).Values.GetEnumerator())
                {
                    while (MoveNext(enumerator))
                    {
                        Types.Group current = enumerator.Current;
                        groupAnalogList.Add(new GroupAnalog(current, false, false));
                    }
                }
                return groupAnalogList;
            }
            List<GroupMixed> groupMixedList = new List<GroupMixed>();
            using (IEnumerator<Types.Group> enumerator = GetGroups(system).Values.GetEnumerator())
            {
                while (MoveNext(enumerator))
                {
                    Types.Group current = enumerator.Current;
                    groupMixedList.Add(new GroupMixed(current, false, false));
                }
            }
            return groupMixedList;
        }

        public static User User(Types.User user, bool grid = false, bool bulk = false)
        {
            // Uses the same protocol rule as Group(Types.Group): P25, then EDACS96 or Motorola as
            // mixed, then everything else as analog.
            Types.Protocols protocols = GetProtocol(GetAddressSystem(user));
            if (protocols == Types.Protocols.APCOP25)
                return new UserP25(user, grid, bulk);
            return protocols != Types.Protocols.EDACS96 && protocols != Types.Protocols.Motorola ? (User)new UserAnalog(user, grid, bulk) : new UserMixed(user, grid, bulk);
        }

        /// <summary>
        /// Counterpart of Group(Types.System) for the Users dictionary. It returns
        /// List&lt;UserP25&gt;, List&lt;UserAnalog&gt; or List&lt;UserMixed&gt; as object, with
        /// each user built with grid and bulk false.
        /// </summary>
        public static object User(Types.System system)
        {
            Types.Protocols protocols = GetProtocol(system);

            if (protocols == Types.Protocols.APCOP25)
            {
                List<UserP25> userP25List = new List<UserP25>();
                using (IEnumerator<Types.User> enumerator = GetUsers(system).Values.GetEnumerator())
                {
                    while (MoveNext(enumerator))
                    {
                        Types.User current = enumerator.Current;
                        userP25List.Add(new UserP25(current, false, false));
                    }
                }
                return userP25List;
            }

            if (protocols != Types.Protocols.EDACS96 && protocols != Types.Protocols.Motorola)
            {
                List<UserAnalog> userAnalogList = new List<UserAnalog>();
                using (IEnumerator<Types.User> enumerator = GetUsers(system).Values.GetEnumerator())
                {
                    while (MoveNext(enumerator))
                    {
                        Types.User current = enumerator.Current;
                        userAnalogList.Add(new UserAnalog(current, false, false));
                    }
                }
                return userAnalogList;
            }

            List<UserMixed> userMixedList = new List<UserMixed>();
            using (IEnumerator<Types.User> enumerator = GetUsers(system).Values.GetEnumerator())
            {
                while (MoveNext(enumerator))
                {
                    Types.User current = enumerator.Current;
                    userMixedList.Add(new UserMixed(current, false, false));
                }
            }
            return userMixedList;
        }

        public static Channel Channel(Types.Channel channel, bool grid = false, bool bulk = false)
        {
            // Channels reach their system through their site, unlike groups and users, which reach
            // it directly as addresses.
            Types.Protocols protocols = GetProtocol(GetSiteSystem(GetChannelSite(channel)));
            if (protocols == Types.Protocols.APCOP25)
                return new ChannelP25(channel, grid, bulk);
            return protocols != Types.Protocols.EDACS96 && protocols != Types.Protocols.Motorola ? (Channel)new ChannelAnalog(channel, grid, bulk) : new ChannelMixed(channel, grid, bulk);
        }

        /// <summary>
        /// Outside grid mode, RTL2832U maps to Realtek, AirSpy to AirSpy and HackRF to HackRF. Any
        /// other radio type, or any radio when bGrid is true, gets the plain Radio.
        /// </summary>
        public static Radio Radio(Types.Radio data, bool bGrid = false)
        {
            if (!bGrid)
            {
                switch (GetRadioType(data))
                {
                    case Types.RadioTypes.RTL2832U:
                        return new Realtek(data);
                    case Types.RadioTypes.AirSpy:
                        return new AirSpy(data);
                    case Types.RadioTypes.HackRF:
                        return new HackRF(data);
                }
            }
            return new Radio(data);
        }

        public static VFO VFO(Types.VFO data, bool grid = false)
        {
            // The grid test runs first, so in grid mode the VFO's radio is never read. The
            // comparison depends on the enum's numeric order: every radio type whose value is at
            // or below HackRF gets SDR.
            if (!grid && GetRadioType(GetRadio(data)) <= Types.RadioTypes.HackRF)
                return new SDR(data);
            // Both branches pass the current grid value to VFO; the conditional only spells false
            // out explicitly.
            return !grid ? new VFO(data, false) : new VFO(data, grid);
        }

        public static Options Options(Types.Theme data)
        {
            return new Options(data);
        }

        /// <summary>
        /// Returns the cached instance for the store and protocol when one exists, and otherwise
        /// builds, stores and returns a new one. For example, two calls with LTR and the same store
        /// build LTR(store) once and then return that same object. Unlisted protocols get Nothing,
        /// which is cached the same way.
        /// </summary>
        public static IFormat Format(Types.Protocols protocol, Types.Store store)
        {
            // First use of a store adds its empty inner dictionary before the protocol lookup.
            if (!formats.TryGetValue(store, out Dictionary<Types.Protocols, IFormat> dictionary))
            {
                dictionary = new Dictionary<Types.Protocols, IFormat>();
                formats.Add(store, dictionary);
            }
            IFormat format;
            if (dictionary.TryGetValue(protocol, out format))
                return format;
            switch (protocol)
            {
                case Types.Protocols.APCOP25:
                    format = new APCOP25(store);
                    break;
                case Types.Protocols.EDACS48:
                    format = new EDACS48(store);
                    break;
                case Types.Protocols.EDACS96:
                    format = new EDACS96(store);
                    break;
                case Types.Protocols.LTR:
                    format = new LTR(store);
                    break;
                case Types.Protocols.Motorola:
                    format = new Motorola(store);
                    break;
                case Types.Protocols.MPT1327:
                    format = new MPT1327(store);
                    break;
                default:
                    format = new Nothing(store);
                    break;
            }
            dictionary.Add(protocol, format);
            return format;
        }

        /// <summary>
        /// Thin accessors used by the methods above. A null argument throws NullReferenceException.
        /// </summary>
        internal static Types.Protocols GetProtocol(Types.System system)
        {
            return system.Protocol;
        }

        internal static Types.Site GetPeerSite(Types.Peer peer)
        {
            return peer.Site;
        }

        internal static Types.System GetSiteSystem(Types.Site site)
        {
            return site.System;
        }

        internal static Types.System GetAddressSystem(Types.Address address)
        {
            return address.System;
        }

        internal static ConcurrentDictionary<uint, Types.Group> GetGroups(Types.System system)
        {
            return system.Groups;
        }

        /// <summary>
        /// Takes the non-generic IEnumerator, which IEnumerator&lt;T&gt; extends, so the generic
        /// enumerators in the list-building loops can pass through it.
        /// </summary>
        internal static bool MoveNext(IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }

        internal static void DisposeOf(IDisposable disposable)
        {
            disposable.Dispose();
        }

        internal static ConcurrentDictionary<uint, Types.User> GetUsers(Types.System system)
        {
            return system.Users;
        }

        internal static Types.Site GetChannelSite(Types.Channel channel)
        {
            return channel.Site;
        }

        internal static Types.RadioTypes GetRadioType(Types.Radio radio)
        {
            return radio.Type;
        }

        internal static Types.Radio GetRadio(Types.VFO vfo)
        {
            return vfo.Radio;
        }
    }
}
