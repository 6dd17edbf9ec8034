/*
 * Adapts a Types.Channel for grid display. It picks cell colours from the site's theme, maps a
 * column key to a sort comparison, and applies an edited LCN to the bound channel. The constructor
 * takes the format from the site system's protocol and store, and setLCN uses that format to parse
 * the edit and may rebind to another channel.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Format {
   public class Channel {
      private Types.Channel bind;
      private bool grid, locked;
      private IFormat format;
      private Grid history;

      [Browsable(false)]
      public Types.Channel Bind {
         get { return bind; }
         set { bind = value; }
      }

      protected bool Grid {
         get { return grid; }
         set { grid = value; }
      }
      protected IFormat Format {
         get { return format; }
         set { format = value; }
      }

      [Browsable(false)]
      public Grid uiHistory {
         get { return history; }
         protected set { history = value; }
      }

      public Channel(Types.Channel channel, bool grid, bool locked) {
         Bind = channel;
         this.Grid = grid;
         // Bind is assigned first because the format is chosen from Bind.Site's system.
         this.format = Factory.Format(Bind.Site.System.Protocol, Bind.Site.System.Store);
         uiHistory = new GridHistory(Bind.uiHistory);
         this.locked = locked;
      }
      /// <summary>
      /// A channel following a Signal gets the control colour. Others get the data or alternate
      /// colour, and a foreground equal to the background falls back to DataFore so the text stays
      /// visible. It always returns true.
      /// </summary>
      public bool GetColors(string column, out int fore, out int back) {
         Types.Theme theme = Bind.Site.System.Store.Theme;

         if(Bind.Follow != null && Bind.Follow.Role == Types.Roles.Signal) {
            fore = theme.ControlColor;
            back = theme.DataBack;
         } else {
            if(!Bind.Control) {
               fore = theme.DataFore;
            } else {
               fore = theme.AlternateColor;
            }
            back = theme.DataBack;

            if(fore == back) {
               fore = theme.DataFore;
            }
         }
         return true;
      }
      /// <summary>
      /// LCN, Signal and any unlisted column sort by Types.Channel.Compare, and Freq and Strength
      /// share the hertz comparison.
      /// </summary>
      public static Comparison<Types.Channel> Choose(string column) {
         switch(column) {
            case "i18n/Grid/Hits":
               return Types.Channel.CompareHits;
            case "i18n/Grid/Choices":
               return Types.Channel.CompareColor;
            case "i18n/Grid/Port":
               return Types.Channel.CompareLast;
            case "i18n/Grid/Alpha":
               return Types.Channel.CompareLabel;
            case "i18n/Grid/Channel":
               return Types.Channel.CompareFirst;
            case "i18n/Grid/Freq":
            case "i18n/Grid/Strength":
               return Types.Channel.CompareHertz;
            case "i18n/Grid/LCN":
            case "i18n/Grid/Signal":
               return Types.Channel.Compare;
         }
         return Types.Channel.Compare;
      }

      protected void setLCN(string value) {
         // Renumbering is ignored for a channel created with locked set.
         if(locked) {
            return;
         }
         ushort lcn;
         if(!format.LCN(value, out lcn)) {
            return;
         }
         if(Bind.LCN == lcn) {
            return;
         }
         // If another channel already holds the new number, the change is reported against it,
         // Bind.Remove is called with the LCN key, and the wrapper rebinds to that channel.
         if(Bind.Site.Channels.Keys.Contains(lcn)) {
            Types.Channel existing = Bind.Site.Channels[lcn];
            Bind.Changed(existing, "i18n/Grid/LCN");
            Bind.Remove("i18n/Grid/LCN");
            Bind = existing;
         } else {
            // The removal uses the old LCN before it is reassigned. For example, channel 5 edited
            // to "12" leaves key 5 and is stored and announced under key 12.
            Extensions.Extensions.Remove<ushort, Types.Channel>(Bind.Site.Channels, Bind.LCN, Bind);
            Bind.LCN = lcn;
            Bind.Site.Channels[Bind.LCN] = Bind;
            Bind.fireChanged("i18n/Grid/LCN");
         }
      }
   }
}
