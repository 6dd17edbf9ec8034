/*
 * Wraps a SOAP web-service client that fills a private Store with trunked radio systems, sites,
 * channels and talkgroups. The constructor copies the mode flags from the caller's store into a
 * new Store, then sets up the client and the login data that every call sends. Each public
 * download method first calls getUserData and then looks up systems by network id, metro area,
 * county or single system id. All but DownloadNetwork funnel each system id into DownloadTrs,
 * which writes into Store. Communication failures go to the callback instead of being thrown,
 * while DownloadTrs reports and rethrows any other exception.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Threading.Tasks;
using Types;

namespace RRSOAP {

    public class SOAP {
        /// <summary>
        /// Holds only the settings copied in the constructor; every download writes into this
        /// object, never into the store passed in.
        /// </summary>
        private Store store;
        private RR.RRWsdlPortTypeClient client1;
        private RR.authInfo auth1;

        public Store Store { get => store; private set => store = value; }
        private RR.RRWsdlPortTypeClient client { get => client1; set => client1 = value; }
        private RR.authInfo auth { get => auth1; set => auth1 = value; }

        /// <summary>
        /// The parameter supplies the mode flags, the endpoint and the credentials, but Store gets
        /// a new object tagged Origins.RRSOAP, so downloads never touch the caller's lists.
        /// </summary>
        public SOAP( Store store ) {
            Store = new Store( Origins.RRSOAP );
            Store.ModeAPCOP25 = store.ModeAPCOP25;
            Store.ModeEDACS = store.ModeEDACS;
            Store.ModeMotorola = store.ModeMotorola;
            Store.ModeMPT1327 = store.ModeMPT1327;
            Store.ModeLTR = store.ModeLTR;
            try {
                // If the endpoint URL is rejected, the error goes to the caller's journal and
                // client stays unset, while the auth data below is still built.
                EndpointAddress endpointAddress = new EndpointAddress( store.SOAP );
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
                // 4194304 bytes is 4 MiB, applied to the received message, buffer and buffer pool
                // limits, so large talkgroup lists fit in one reply.
                basicHttpBinding.MaxReceivedMessageSize = 4194304L;
                basicHttpBinding.MaxBufferSize = 4194304;
                basicHttpBinding.MaxBufferPoolSize = 4194304L;
                client = new RR.RRWsdlPortTypeClient( basicHttpBinding, endpointAddress );
            } catch ( Exception ex) {
                store.Container.Factory.Journal( "bad URL", ex );
            }
            // The same auth object is passed to every service call in this class.
            auth = new RR.authInfo();
            auth.password = store.Password;
            auth.username = store.Username;
            auth.appKey = "YOUR_APP_KEY";
            auth.style = "2";
            auth.version = "SOAP2.7";
        }

        /// <summary>
        /// Maps the service's numeric system type to a scan protocol, with sFlavor splitting type
        /// 2: an sFlavor of 12 gives EDACS96 and an sFlavor of 3 gives EDACS48.
        /// </summary>
        private static Protocols toScan( RR.Trs trs ) {
            switch ( trs.sType ) {
                case 1:
                    return Protocols.Motorola;
                case 2:
                    if ( 10 <= trs.sFlavor )
                        return Protocols.EDACS96;
                    else
                        return Protocols.EDACS48;
                case 3:
                    return Protocols.LTR;
                case 4:
                    return Protocols.MPT1327;
                case 8:
                case 11:
                case 12:
                    return Protocols.APCOP25;
                case 5:
                case 6:
                case 7:
                case 9:
                case 10:
                // Every type without a mapping, including unknown future values, falls back to
                // Nothing.
                default:
                    return Protocols.Nothing;
            }
        }

        // copy the given color sets into the store, creating sets with an identical
        // set of words
        private void CopyChannelGroups( List<ColorSet> sets ) {
            ColorSet colorSet = null;
            // Clearing first makes repeated downloads replace the sets instead of appending
            // duplicates.
            Store.Sets.Clear();
            foreach ( ColorSet sset in sets ) {
                // The new set and its words belong to Store, and only label, color, word text and
                // case flag are copied, so the caller's set objects are not shared.
                colorSet = new ColorSet( Store );
                Store.Sets.Add( colorSet );
                colorSet.Label = sset.Label;
                colorSet.Color = sset.Color;
                foreach ( ColorWord word in sset.Words ) {
                    var screen = new ColorWord( colorSet );
                    colorSet.Words.Add( screen );
                    screen.CaseMatch = word.CaseMatch;
                    screen.Word = word.Word;
                }
            }
        }

        /// <summary>
        /// Starts the detail, site and talkgroup requests together, then consumes them in that
        /// order, because sites and talkgroups attach to the system built from the details.
        /// </summary>
        private async Task DownloadTrs( int sid, Action<string> journal, Action<string> callback ) {
            Types.System system = null;
            try {
                // start async calls
                var getdetails = Task.Run( () => client.getTrsDetails( sid, auth ) );
                var getsites = Task.Run( () => client.getTrsSites( sid, auth ) );
                var gettalkgroups = Task.Run( () => client.getTrsTalkgroups( sid, 0, 0, 0, auth ) );
                RR.Trs scan = await getdetails;
                Protocols flavor = toScan( scan );
                // When the service lists sysids, each one becomes its own Types.System, and every
                // one after the first delegates to the first, which becomes the primary system.
                // Without sysids, the system is keyed by the service id.
                if ( scan.sysid != null && scan.sysid.Length > 0 ) {
                    string fleet = string.Empty;
                    if ( flavor == Protocols.Motorola && scan.fleetmap != null ) {
                        var ranges = scan.fleetmap;
                        // The fleet string takes the first character of each of b0 to b7, and
                        // empty slots stay '\0', so b0 "A" with every other slot empty gives 'A'
                        // followed by seven nulls.
                        char[] c = new char[8];
                        if ( !string.IsNullOrEmpty( ranges.b0 ) ) c[0] = ranges.b0[0];
                        if ( !string.IsNullOrEmpty( ranges.b1 ) ) c[1] = ranges.b1[0];
                        if ( !string.IsNullOrEmpty( ranges.b2 ) ) c[2] = ranges.b2[0];
                        if ( !string.IsNullOrEmpty( ranges.b3 ) ) c[3] = ranges.b3[0];
                        if ( !string.IsNullOrEmpty( ranges.b4 ) ) c[4] = ranges.b4[0];
                        if ( !string.IsNullOrEmpty( ranges.b5 ) ) c[5] = ranges.b5[0];
                        if ( !string.IsNullOrEmpty( ranges.b6 ) ) c[6] = ranges.b6[0];
                        if ( !string.IsNullOrEmpty( ranges.b7 ) ) c[7] = ranges.b7[0];
                        fleet = new string( c );
                    }
                    foreach ( RR.trsSysidDef list3 in scan.sysid ) {
                        uint mask = 0;
                        // A hex sysid that fails to parse leaves mask at 0. For example "1A2"
                        // parses to 0x1A2.
                        uint.TryParse( list3.sysid, NumberStyles.HexNumber, null, out mask );
                        if ( flavor == Protocols.APCOP25 ) {
                            uint wacn = 0;
                            uint.TryParse( list3.wacn, NumberStyles.HexNumber, null, out wacn );
                            // For P25 the ID packs the WACN above a 12-bit sysid, so WACN "BEE00"
                            // with sysid "1A2" gives 0xBEE00000 | 0x1A2 = 0xBEE001A2.
                            mask |= wacn << 12;
                        }
                        Types.System pSystem = Store.system( flavor, mask, true, 0 );
                        pSystem.Label = scan.sName;
                        pSystem.SID = sid;
                        pSystem.Fleet = fleet;
                        if ( system != null ) {
                            pSystem.Delegate = system;
                        } else {
                            system = pSystem;
                        }
                    }
                } else {
                    system = Store.system( flavor, (uint)sid, true, 0 );
                    system.Label = scan.sName;
                    system.SID = sid;
                }
                // Blocks this thread until the site request finishes, rather than awaiting it.
                Task.WaitAll( getsites );
                RR.TrsSite[] sitelist = getsites.Result;
                if ( sitelist != null ) {
                    foreach ( RR.TrsSite trsSite in sitelist ) {
                        Types.System owner = system;
                        // The site key is the site number. For P25 the RFSS goes in the high byte,
                        // so RFSS 1, site 3 gives 0x0103, which is 259.
                        ushort key = (ushort)trsSite.siteNumber;
                        if ( system.Protocol == Protocols.APCOP25 ) {
                            key |= (ushort)( trsSite.rfss << 8 );
                        }
                        // A nonzero zone moves the site to another system. Non-P25 systems look it
                        // up by zone id, and P25 scans all P25 systems for one whose low 12 bits
                        // equal the zone, with the last match winning.
                        uint zone = (uint)trsSite.zoneNumber;
                        if ( zone != 0 ) {
                            if ( system.Protocol != Protocols.APCOP25 ) {
                                owner = Store.system( system.Protocol, zone, false, 0 );
                            } else {
                                foreach ( Types.System sys in Store.Systems[Protocols.APCOP25].Values ) {
                                    if ( ( sys.ID & 4095 ) == zone ) {
                                        owner = sys;
                                    }
                                }
                            }
                        }
                        // A site whose owner lookup yields null is dropped with its frequencies.
                        if ( owner == null ) {
                            continue;
                        }
                        // Zone systems found for Motorola and P25 are linked back to the primary
                        // system through Delegate.
                        if ( owner != system && ( system.Protocol == Protocols.Motorola || system.Protocol == Protocols.APCOP25 ) ) {
                            owner.Delegate = system;
                        }
                        if ( system.Protocol == Protocols.Motorola || system.Protocol == Protocols.EDACS96 || system.Protocol == Protocols.EDACS48 ) {
                            // Motorola and EDACS keys keep only the last two decimal digits, so
                            // site number 105 becomes key 5.
                            key %= 100;
                        }
                        // The last argument is true only when the owner has no site under this key
                        // yet.
                        Site site = owner.site( key, (uint)trsSite.siteId, !owner.Sites.ContainsKey( key ) );
                        site.Label = trsSite.siteDescr;
                        site.Notes = trsSite.siteLocation;
                        site.Shuffle = false;
                        site.Access = 0;
                        site.SID = (uint)trsSite.siteId;

                        var sfreqs = trsSite.siteFreqs;
                        // For band-plan protocols, channel numbers are derived from the frequency
                        // through the site's plans. Otherwise, in the else branch below, the
                        // service's own lcn is used.
                        if ( Band.Supports( system.Protocol ) ) {
                            if ( system.Protocol == Protocols.Motorola ) {
                                site.Bandplans.Clear();
                                // Motorola ignores the service plan and uses one fixed plan based
                                // at 851006250 Hz with 6250 Hz steps, its upper bound then set to
                                // 759.
                                site.band( 0, 4095, 851006250L, 6250, 1, "Base" );
                                site.Bandplans[site.Bandplans.Count - 1].Hi = 759;
                            } else {
                                // A site-level band plan wins, and the system-level plan is used
                                // only when the site has none.
                                var bplans = trsSite.bandplan;
                                if ( bplans == null ) {
                                    bplans = scan.bandplan;
                                }
                                if ( bplans != null ) {
                                    foreach ( RR.trsBandplanDef def in bplans ) {
                                        ushort lo = 0;
                                        double spacing = 0;
                                        // A plan entry whose offset, spacing or base fails to
                                        // parse is skipped whole. The double parses use the
                                        // current culture.
                                        if ( !ushort.TryParse( def.offset, out lo ) ) {
                                            continue;
                                        }
                                        if ( !double.TryParse( def.spacing, out spacing ) ) {
                                            continue;
                                        }
                                        double mhz = 0;
                                        if ( !double.TryParse( def.@base, out mhz ) ) {
                                            continue;
                                        }
                                        ushort hi = lo;
                                        // Provisional upper bound: lo 380 gives 4476. It wraps as
                                        // a ushort for lo of 61440 or more, and the sort below
                                        // replaces it for every plan except the highest.
                                        hi += 4096;
                                        // Base is in MHz and spacing in kHz, so base "851.0125"
                                        // becomes 851012500 Hz and spacing "12.5" becomes 12500
                                        // Hz.
                                        site.band( lo, hi, (long)( mhz * 1e6 ), (int)( spacing * 1000 ), 1, "Bandplan" );
                                    }
                                }
                                // The mask checks the top 12 bits of the packed ID, meaning WACN &
                                // 0xFFF00 equals 0xBEE00. Only such P25 systems with no usable
                                // plan get these two default bands.
                                if ( site.Bandplans.Count < 1 && system.Protocol == Protocols.APCOP25 && ( system.ID & 0xFFF00000 ) == 0xBEE00000 ) {
                                    site.band( 0, 4095, 851006250L, 6250, 1, "Base" );
                                    site.band( 4096, 8191, 762006250L, 6250, 1, "Output" );
                                }
                                if ( site.Bandplans.Count > 0 ) {
                                    // After sorting by Lo, each plan ends one below the next
                                    // plan's start, so plans starting at 0 and 380 give the first
                                    // a Hi of 379. The last plan keeps its own Hi.
                                    Extensions.Extensions.Sort<Band>( site.Bandplans, new Comparison<Band>( Band.CompareLo ) );
                                    for ( int i = 0; i < site.Bandplans.Count - 1; i++ ) {
                                        site.Bandplans[i].Hi = (ushort)( site.Bandplans[i + 1].Lo - 1 );
                                    }
                                }
                            }
                            if ( sfreqs != null ) {
                                foreach ( RR.TrsSiteFreq freqs in sfreqs ) {
                                    // Converts MHz to Hz with decimal arithmetic, so 851.0125
                                    // becomes 851012500.
                                    long hertz = (long)( freqs.freq * 1000000m );
                                    ushort lcn = 0;
                                    // A frequency that Reverse cannot place in any band plan
                                    // creates no channel.
                                    if ( site.Reverse( hertz, out lcn ) ) {
                                        Channel channel = site.channel( lcn );
                                        channel.Hertz = hertz;
                                        channel.Label = freqs.use;
                                        channel.BW = 12500;
                                        // Times and hits are reset, so a re-download starts the
                                        // activity history of a matching channel from nothing.
                                        channel.Last = DateTime.MinValue;
                                        channel.First = DateTime.MinValue;
                                        channel.Hits = 0;
                                    }
                                }
                            }
                        } else if ( sfreqs != null ) {
                            foreach ( RR.TrsSiteFreq freqs in sfreqs ) {
                                // Without band-plan support the channel number comes straight from
                                // the service's lcn.
                                Channel channel = site.channel( (ushort)freqs.lcn );
                                channel.Hertz = (long)( freqs.freq * 1000000m );
                                channel.Label = freqs.use;
                                channel.BW = 12500;
                                channel.Last = DateTime.MinValue;
                                channel.First = DateTime.MinValue;
                                channel.Hits = 0;
                            }
                        }
                    }
                }
                RR.Talkgroup[] aliaslist = await gettalkgroups;
                if ( aliaslist != null ) {
                    foreach ( RR.Talkgroup group in aliaslist ) {
                        // Each talkgroup's decimal id goes to groupByPrototype on the primary
                        // system, even when its sites were placed on zone systems.
                        Group address = system.groupByPrototype( (uint)group.tgDec );
                        address.Last = group.tgDate;
                        address.First = group.tgDate;
                        address.Label = group.tgDescr;
                        address.Tag = group.tgAlpha;
                        int color = 0;
                        // Store.Eval may pick a color, and when it returns false the system's
                        // prototype group color is used.
                        if ( !Store.Eval( address, ref color ) ) {
                            color = system.protoGroup.Color;
                        }
                        address.Color = color;
                        address.Hits = 0;
                        // Tag descriptions are comma-joined onto any existing Use, so tags "Law"
                        // and "Fire" on an empty Use give "Law, Fire".
                        if ( group.tags != null ) {
                            foreach ( RR.tag list2 in group.tags ) {
                                if ( !string.IsNullOrEmpty( address.Use ) ) {
                                    address.Use = string.Concat( address.Use, ", ", list2.tagDescr );
                                } else {
                                    address.Use = list2.tagDescr;
                                }
                            }
                        }
                    }
                }
                // The journal line holds the system id, its label, the site count and the
                // talkgroup count, with a missing list counted as 0.
                string message = string.Format( "{0} {1} {2} {3}", sid, system.Label, sitelist?.Length ?? 0, aliaslist?.Length ?? 0 );
                journal( message );
            } catch ( Exception ex ) when ( !( ex is CommunicationException ) ) {
                callback( ex.Message );
                throw;
            }
        }

        /// <summary>
        /// Finds systems sharing a network id and hands them to capture without adding them to
        /// Store, keeping only those whose mapped protocol matches protocol. Capture is not called
        /// when the service returns no list.
        /// </summary>
        public async Task DownloadNetwork( long network, Protocols protocol, List<ColorSet> sets, Action<List<Types.System>> capture, Action<string> callback ) {
            try {
                CopyChannelGroups( sets );
                // wait for the call to complete
                await Task.Run( () => client.getUserData( auth ) );
                string sysid = string.Empty;
                if ( protocol == Protocols.APCOP25 ) {
                    // P25 searches by the low 12 bits as three hex digits, so network 0xBEE001A2
                    // gives "1A2". Other protocols use the whole value, so 4660 gives "1234".
                    long top = network & 4095L;
                    sysid = top.ToString( "X3" );
                } else {
                    sysid = network.ToString( "X" );
                }
                RR.TrsListDef[] tlist = await Task.Run( () => client.getTrsBySysid( sysid, auth ) );
                if ( tlist != null ) {
                    List<Types.System> syslist = new List<Types.System>();
                    foreach ( RR.TrsListDef list in tlist ) {
                        Types.System system = null;
                        // Details are fetched one system at a time, each awaited before the next.
                        RR.Trs scan = await Task.Run( () => client.getTrsDetails( list.sid, auth ) );
                        Protocols flavor = toScan( scan );
                        if ( protocol == flavor ) {
                            if ( scan.sysid == null ) {
                                // Without sysids, the detached system uses the service id as its
                                // ID.
                                system = new Types.System( Store, 0 ) { Protocol = protocol };
                                system.ID = (uint)list.sid;
                                system.Label = scan.sName;
                                system.SID = list.sid;
                            } else {
                                foreach ( RR.trsSysidDef list3 in scan.sysid ) {
                                    uint mask = 0;
                                    uint.TryParse( list3.sysid, NumberStyles.HexNumber, null, out mask );
                                    if ( protocol == Protocols.APCOP25 ) {
                                        uint wacn = 0;
                                        uint.TryParse( list3.wacn, NumberStyles.HexNumber, null, out wacn );
                                        mask |= wacn << 12;
                                    }
                                    // These systems are built directly instead of through
                                    // Store.system, and after the first, each delegates to the
                                    // first, as in DownloadTrs.
                                    Types.System pSystem = new Types.System( Store, 0 ) { Protocol = protocol };
                                    pSystem.ID = mask;
                                    pSystem.Label = scan.sName;
                                    pSystem.SID = list.sid;
                                    if ( system != null ) {
                                        pSystem.Delegate = system;
                                    } else {
                                        system = pSystem;
                                    }
                                }
                            }
                            if ( system != null ) {
                                syslist.Add( system );
                            }
                        } else {
                            // A system of another protocol is reported with the requested
                            // protocol, the mapped protocol, and the raw type and flavor.
                            callback?.Invoke( string.Format( "{0} {1} {2} {3}", protocol, flavor, scan.sType, scan.sFlavor ) );
                        }
                    }
                    capture?.Invoke( syslist );
                }
            } catch( System.ServiceModel.EndpointNotFoundException ex ) {
                callback?.Invoke( ex.Message );
            } catch( System.ServiceModel.ProtocolException ex ) {
                callback?.Invoke( ex.Message );
            } catch( System.ServiceModel.CommunicationException ex ) {
                callback?.Invoke( ex.Message );
            }
        }

        /// <summary>
        /// Gathers every system id from each county of the metro area, then downloads each one once
        /// in order, even when several counties list it.
        /// </summary>
        public async Task DownloadMetro( int mid, Action<string> journal, Action<string> callback ) {
            try {
                List<int> metroSystems = new List<int>();
                await Task.Run( () => client.getUserData( auth ) );
                RR.County[] clist = await Task.Run( () => client.getMetroAreaInfo( mid, auth ) );
                if ( clist != null ) {
                    foreach ( RR.County c in clist ) {
                        // Counties are queried one after another. A communication error anywhere,
                        // including inside DownloadTrs, ends the whole loop and sends the message
                        // to the callback.
                        RR.CountyInfo cinfo = await Task.Run( () => client.getCountyInfo( c.ctid, auth ) );
                        if ( cinfo.trsList != null ) {
                            foreach ( RR.TrsListDef ctrsd in cinfo.trsList ) {
                                if ( !metroSystems.Contains( ctrsd.sid ) ) {
                                    metroSystems.Add( ctrsd.sid );
                                }
                            }
                        }
                    }
                }
                foreach ( int sid in metroSystems ) {
                    await DownloadTrs( sid, journal, callback );
                }
            } catch( System.ServiceModel.EndpointNotFoundException ex ) {
                callback?.Invoke( ex.Message );
            } catch( System.ServiceModel.ProtocolException ex ) {
                callback?.Invoke( ex.Message );
            } catch( System.ServiceModel.CommunicationException ex ) {
                callback?.Invoke( ex.Message );
            }
        }

        /// <summary>
        /// Downloads every system listed for one county in list order, with no duplicate check, so
        /// a repeated id is fetched twice.
        /// </summary>
        public async Task DownloadCounty( int ctid, Action<string> journal, Action<string> callback ) {
            try {
                await Task.Run( () => client.getUserData( auth ) );
                RR.CountyInfo cinfo = await Task.Run( () => client.getCountyInfo( ctid, auth ) );
                if ( cinfo.trsList != null ) {
                    foreach ( RR.TrsListDef ctrsd in cinfo.trsList ) {
                        await DownloadTrs( ctrsd.sid, journal, callback );
                    }
                }
            } catch( System.ServiceModel.EndpointNotFoundException ex ) {
                callback( ex.Message );
            } catch( System.ServiceModel.ProtocolException ex ) {
                callback( ex.Message );
            } catch( System.ServiceModel.CommunicationException ex ) {
                callback( ex.Message );
            }
        }

        /// <summary>
        /// Copies the color sets before downloading so Store holds them while the system's
        /// talkgroups are processed.
        /// </summary>
        public async Task DownloadSystem( int sid, List<ColorSet> sets, Action<string> journal, Action<string> callback ) {
            try {
                CopyChannelGroups( sets );
                await Task.Run( () => client.getUserData( auth ) );
                await DownloadTrs( sid, journal, callback );
            } catch( System.ServiceModel.EndpointNotFoundException ex ) {
                callback( ex.Message );
            } catch( System.ServiceModel.ProtocolException ex ) {
                callback( ex.Message );
            } catch( System.ServiceModel.CommunicationException ex ) {
                callback( ex.Message );
            }
        }

        /// <summary>
        /// The callback gets either the subscription expiry string or an error message, so it has
        /// to handle both.
        /// </summary>
        public async Task CheckExpired( Action<string> callback ) {
            try {
                RR.UserInfo info = await Task.Run( () => client.getUserData( auth ) );
                callback?.Invoke( info.subExpireDate );
            } catch( System.ServiceModel.EndpointNotFoundException ex ) {
                callback( ex.Message );
            } catch( System.ServiceModel.ProtocolException ex ) {
                callback( ex.Message );
            } catch( System.ServiceModel.CommunicationException ex ) {
                callback( ex.Message );
            }
        }
    }
}
