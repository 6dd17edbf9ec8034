namespace Types {
    /// <summary>
    /// Listening filter. Accept tests rank, then call type, then site, then address, and the first
    /// failing test rejects the channel. A new Tag passes every call type, site and address, but
    /// only channels ranked 50 or lower. An empty Site or Address places no restriction on that
    /// field. Site must not be null, because Accept reads its Length, while Address may be null.
    /// When Site is set, listen.Site must not be null either.
    /// </summary>
    public class Tag {
        // .Rank value
        private short Rank_ = 50;

        /// <summary>
        /// The Rank of the Tag
        /// </summary>
        public short Rank { get => Rank_; set => Rank_ = value; }

        // .Calls value
        private Calls Calls_ = Calls.BothCalls;

        /// <summary>
        /// The Calls of the Tag
        /// </summary>
        public Calls Calls { get => Calls_; set => Calls_ = value; }

        // .Site value
        private string Site_ = string.Empty;

        /// <summary>
        /// The Site of the Tag
        /// </summary>
        public string Site { get => Site_; set => Site_ = value; }

        // .Address value
        private string Address_ = string.Empty;

        /// <summary>
        /// The Address of the Tag
        /// </summary>
        public string Address { get => Address_; set => Address_ = value; }

        /// <summary>
        /// Determines if a Channel is Acceptable
        /// </summary>
        /// <param name="listen">The Channel to test</param>
        public bool Accept(Channel listen) {
            // check if the rank indicates it
            if (listen.Rank > Rank) {
                // indicate it was rejected
                return false;
            }

            // switch on the Calls
            switch (Calls) {
                // for the BothCalls option
                case Calls.BothCalls:
                    // No call-type restriction here, so control goes on to the site test.
                    break;
                // for the GroupCalls option
                case Calls.GroupCalls:
                    // check if the listen has targets
                    if (listen.Targets.Count > 0) {
                        // check if the listen is a user
                        if (listen.Targets[0] is User) {
                            // indicate the listen was rejected
                            return false;
                        }
                    }
                    // Only the first target decides the call type, so a channel with no targets
                    // passes as a group call.
                    break;
                // for the UnitCalls option
                case Calls.UnitCalls:
                    // check if the listen has targets
                    if (listen.Targets.Count > 0) {
                        // check if the listen is a group
                        if (listen.Targets[0] is Group) {
                            // indicate the listen was rejected
                            return false;
                        }
                    }
                    // As above: an empty target list passes, and targets after the first are never
                    // inspected.
                    break;
            }

            // check if the site isn't empty
            if (Site.Length > 0) {
                // check if the site differs
                if (Site.CompareTo(listen.Site.Tag) != 0) {
                    // indicate it was rejected
                    return false;
                }
            }

            // check if the Address is empty
            if (string.IsNullOrEmpty(Address)) {
                // indicate it is accepted
                return true;
            }

            // check if the listen transmission has a source
            if (listen.Source != null) {
                // check if the address matches the transmission source
                if (Address.CompareTo(listen.Source.Tag) == 0) {
                    // indicate it is accepted
                    return true;
                }
            }

            // enumerate the listen targets
            foreach (Address target in listen.Targets) {
                // check if the listen Address matches
                if (Address.CompareTo(target.Tag) == 0) {
                    // indicate the address is acceptable
                    return true;
                }
            }

            // indicate the listen was rejected
            return false;
        }
    }
}
