/*
 * Lists one Format.Wizard row per channel of a site. A row is added whenever the site raises
 * ChannelAdded and dropped when the row raises Removed. Existing channels are fed through the same
 * ChannelAdded handler during construction.
 */
using DevAge.ComponentModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UI;
using Format;
using Types;

namespace Table
{
    public class Wizard : BoundList<Format.Wizard>
    {
        public UI.Grid Grid;

        private Types.Site Bind;

        public Wizard(Types.Site site) : base(new List<Format.Wizard>())
        {
            Bind = site;

            Bind.ChannelAdded += ChannelAdded;

            foreach (var channel in site.Channels.Values)
            {
                ChannelAdded(channel,"");
            }

            this.AllowNew = false;
        }

        void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RowChanged(sender as Format.Wizard);
        }

        void Removed(Format.Wizard wizard, string s)
        {
            wizard.Removed -= Removed;
            this.RemoveAt(this.IndexOf(wizard));
        }

        void ChannelAdded(Types.Channel channel, string s)
        {
            var wiz = new Format.Wizard(channel);

            // The count taken before Add equals the new row's position.
            int i = mList.Count;
            mList.Add(wiz);
            this.RowAdded(i);

            wiz.Removed += Removed;
        }
    }
}
