/*
 * Keeps a bindable, sortable list of Format.PeerP25Local rows in step with the peers of one
 * Types.System. The constructor wraps every peer already on the system's sites and subscribes to
 * the system's PeerAdded. Each row's Changed and Removed callbacks then drive RowChanged and
 * RemoveAt on this list. Close undoes these subscriptions, dissolves the rows and empties the
 * list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;

using DevAge.ComponentModel;

namespace Table
   {
    public class PeerP25Local : BoundList<Format.PeerP25Local>
      {
       /// <summary>
       /// Held so that Close can unsubscribe from the same system's PeerAdded.
       /// </summary>
       private Types.System mSystem;

       public PeerP25Local( Types.System System )
          : base( new List<Format.PeerP25Local>() )
         {
          mSystem = System;

          // Delegate.Combine appends this handler to any handlers already on PeerAdded rather than
          // replacing them.
          System.PeerAdded = ( Action<Types.Peer,string> )Delegate.Combine( System.PeerAdded, new Action<Types.Peer,string>( OnPeerAdded ) );

          foreach ( Types.Site Site in System.SitesByLogID.Values )
            {
             foreach ( Types.Peer Peer in Site.Peers )
               {
                Format.PeerP25Local PeerP25Local = new Format.PeerP25Local( Peer );

                // Each preloaded row reports its own removal and changes back to this table.
                PeerP25Local.Removed = (Action<Format.PeerP25Local,string>)Delegate.Combine( PeerP25Local.Removed, new Action<Format.PeerP25Local,string>( OnPeerRemoved ) );
                PeerP25Local.Changed = (Action<Format.PeerP25Local,string>)Delegate.Combine( PeerP25Local.Changed, new Action<Format.PeerP25Local,string>( OnPeerChanged ) );

                mList.Add( PeerP25Local );
               }
            }

          // Rows come only from the system's peers, so bound views cannot create new ones.
          AllowNew = false;

          // Initial order follows the system's saved peer-view sort field and direction.
          ApplySort( System.uiPeers.Sort, System.uiPeers.Ascending );
         }

       private void OnPeerAdded( Types.Peer Peer, string Thread )
         {
          int Index;
          Format.PeerP25Local PeerP25Local = new Format.PeerP25Local( Peer );

             {
              // The new row's index is the count before adding, so with 5 rows it gets index 5,
              // which RowAdded passes on to listeners.
              Index = mList.Count;

              mList.Add( PeerP25Local );

              base.RowAdded( Index );
             }

          PeerP25Local.Changed = (Action<Format.PeerP25Local,string>)Delegate.Combine( PeerP25Local.Changed, new Action<Format.PeerP25Local,string>( OnPeerChanged ) );
          PeerP25Local.Removed = (Action<Format.PeerP25Local,string>)Delegate.Combine( PeerP25Local.Removed, new Action<Format.PeerP25Local,string>( OnPeerRemoved ) );
         }

       private void OnPeerChanged( Format.PeerP25Local PeerP25Local, string Thread )
         {
          base.RowChanged( PeerP25Local );
         }

       private void OnPeerRemoved( Format.PeerP25Local PeerP25Local, string Thread )
         {
          // A fresh delegate with the same target and method compares equal, so Delegate.Remove
          // drops the subscription made earlier.
          PeerP25Local.Removed = (Action<Format.PeerP25Local,string>)Delegate.Remove( PeerP25Local.Removed, new Action<Format.PeerP25Local,string>( OnPeerRemoved ) );
          PeerP25Local.Changed = (Action<Format.PeerP25Local,string>)Delegate.Remove( PeerP25Local.Changed, new Action<Format.PeerP25Local,string>( OnPeerChanged ) );

             {
              base.RemoveAt( IndexOf( PeerP25Local ) ); // Can return -1
             }
         }

       public void Close()
         {
          // Every row is dissolved before the list is cleared below.
          foreach ( Format.PeerP25Local PeerP25Local in mList )
            {
             PeerP25Local.Dissolve();
            }

          if ( mSystem != null )
            {
             Types.System System = mSystem;

             System.PeerAdded = (Action<Types.Peer,string>)Delegate.Remove( System.PeerAdded, new Action<Types.Peer,string>( OnPeerAdded ) );
            }

          mList.Clear();
         }

       public override void ApplySort( ListSortDescriptionCollection sorts )
         {
          // Sort descriptions are tried in order and the first nonzero comparison decides, so
          // later ones only break ties. A descending sort swaps the arguments instead of negating
          // the result.
          mList.Sort( delegate ( Format.PeerP25Local Bind, Format.PeerP25Local That )
             {
              int Result = 0;

              foreach ( ListSortDescription sort in sorts )
                {
                 string sortFieldName = sort.PropertyDescriptor.Name;

                 Comparison<Types.Peer> comparer = Format.Peer.Choose( sortFieldName );

                 if ( comparer != null )
                    {
                     if ( sort.SortDirection == ListSortDirection.Ascending )
                        Result = comparer( Bind.Bind, That.Bind );
                     else
                        Result = comparer( That.Bind, Bind.Bind );
                    }

                 if ( Result != 0 ) break;
                }

              return Result;
             } );

          // A Reset event tells bound views to reload, since any row may have moved.
          OnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1 ) );
         }
      }
   }
