/*
 * Holds one logged event as a value type: its time stamp, verb, service, LCN, source and target
 * identifiers and a type code, plus SoC, Row and Follow fields. The two value constructors set
 * SoC, Row and Follow to zero. Filter sorts an event into a Partition by its verb, and for grants
 * and continuations also by its service, returning false for verbs it does not place. Equals
 * compares most fields but leaves out SoC, Row and Follow.
 */
namespace Types
{
    using global::System;

    public struct History
    {
        public DateTime Stamp;
        public Verbs Verb;
        public ushort LCN;
        public uint SoC;
        public uint Source;
        public uint Target;
        public ushort Type;
        public Services Service;
        public long Row;
        public long Follow;
        /// <summary>
        /// Fills every field from the arguments except SoC, Row and Follow, which start at zero;
        /// this is the form that takes a Type code.
        /// </summary>
        public History(DateTime x, Verbs y, ushort @as, uint bw, uint by, ushort @do, Services ex)
        {
            this.Stamp = x;
            this.Verb = y;
            this.LCN = @as;
            this.SoC = 0;
            this.Source = bw;
            this.Target = by;
            this.Type = @do;
            this.Service = ex;
            this.Row = 0;
            this.Follow = 0;
        }
        /// <summary>
        /// Same as the constructor above but with Type fixed at zero, so under Equals it differs
        /// from an otherwise identical event built with a nonzero Type.
        /// </summary>
        public History(DateTime x, Verbs y, ushort @as, uint bw, uint by, Services @do)
        {
            this.Stamp = x;
            this.Verb = y;
            this.LCN = @as;
            this.SoC = 0;
            this.Source = bw;
            this.Target = by;
            this.Type = 0;
            this.Service = @do;
            this.Row = 0;
            this.Follow = 0;
        }
        /// <summary>
        /// Copies all ten fields, including SoC, Row and Follow, which the other two constructors
        /// set to zero.
        /// </summary>
        public History(Types.History x)
        {
            this.Stamp = x.Stamp;
            this.Verb = x.Verb;
            this.SoC = x.SoC;
            this.LCN = x.LCN;
            this.Source = x.Source;
            this.Target = x.Target;
            this.Type = x.Type;
            this.Service = x.Service;
            this.Row = x.Row;
            this.Follow = x.Follow;
        }
        /// <summary>
        /// Matches on Stamp, Source, Target, Type, LCN, Verb and Service; two events that differ
        /// only in SoC, Row or Follow are equal. This overload takes a History directly and does
        /// not override object.Equals or GetHashCode.
        /// </summary>
        public bool Equals(Types.History other)
        {
            return (this.Stamp == other.Stamp) &&
                (this.Source == other.Source) &&
                (this.Target == other.Target) &&
                (this.Type == other.Type) &&
                (this.LCN == other.LCN) &&
                (this.Source == other.Source) &&
                (this.Target == other.Target) &&
                (this.Verb == other.Verb) &&
                (this.Service == other.Service);
        }
        /// <summary>
        /// Always assigns part, even when it returns false, so callers must check the return value
        /// before they use part.
        /// </summary>
        public bool Filter(out Types.Partition part)
        {
            switch (this.Verb)
            {
                // For group and patch grants the service decides first: Data gives Data, Encrypted
                // gives Secure, and any other service gives Group. For example, GrantPatch with
                // Services.Encrypted yields Secure and true.
                case Verbs.GrantGroup:
                case Verbs.ContinueGroup:
                case Verbs.GrantPatch:
                case Verbs.ContinuePatch:
                    if (this.Service == Services.Data)
                    {
                        part = Types.Partition.Data;
                        return true;
                    }
                    if (this.Service == Services.Encrypted)
                    {
                        part = Types.Partition.Secure;
                        return true;
                    }
                    part = Types.Partition.Group;
                    return true;
                // User grants make the same two service checks but fall back to User rather than
                // Group.
                case Verbs.GrantUser:
                case Verbs.ContinueUser:
                    if (this.Service == Services.Data)
                    {
                        part = Types.Partition.Data;
                        return true;
                    }
                    if (this.Service == Services.Encrypted)
                    {
                        part = Types.Partition.Secure;
                        return true;
                    }
                    part = Types.Partition.User;
                    return true;
                // Adds and Drops go to Patches whatever the Service value.
                case Verbs.Adds:
                case Verbs.Drops:
                    part = Types.Partition.Patches;
                    return true;
                case Verbs.Joins:
                case Verbs.JoinSite:
                case Verbs.Regroups:
                case Verbs.Login:
                case Verbs.Logout:
                case Verbs.Cancel:
                    part = Types.Partition.Joins;
                    return true;
                case Verbs.Busy:
                case Verbs.BusyUser:
                case Verbs.BusyGroup:
                case Verbs.Deny:
                case Verbs.DenyUser:
                case Verbs.DenyGroup:
                case Verbs.Wipe:
                    part = Types.Partition.Denials;
                    return true;
                case Verbs.MessageUser:
                case Verbs.MessageGroup:
                case Verbs.Emergency:
                case Verbs.EmergencyGroup:
                case Verbs.Monitor:
                case Verbs.Page:
                case Verbs.Checking:
                case Verbs.Checked:
                case Verbs.PageAck:
                case Verbs.EmergencyAck:
                    part = Types.Partition.Pages;
                    return true;
                // These verbs land in Data whatever the Service value, unlike the grant cases
                // above.
                case Verbs.BSI:
                case Verbs.BSICallsign:
                case Verbs.BSIAddress:
                case Verbs.Upload:
                case Verbs.Download:
                    part = Types.Partition.Data;
                    return true;
                // These verbs get the same result as any verb not named above: part is set to
                // Denials to satisfy the out parameter, and false is returned, so naming a verb
                // here has no effect on the result.
                case Verbs.DropsAll:
                case Verbs.Release:
                case Verbs.Peer:
                case Verbs.PeerControl:
                case Verbs.PeerAlternate:
                case Verbs.Control:
                case Verbs.Site:
                case Verbs.System:
                case Verbs.SiteControl:
                case Verbs.SystemControl:
                case Verbs.SiteSystemControl:
                case Verbs.Bandplan:
                case Verbs.Fleet:
                case Verbs.SiteProperty:
                case Verbs.SystemProperty:
                case Verbs.Tone:
                case Verbs.SiteAlternate:
                case Verbs.PeerSlotControl:
                case Verbs.PeerSystemControl:
                case Verbs.PeerSystemAlternate:
                default:
                    part = Types.Partition.Denials;
                    return false;
            }
        }
    }
}
