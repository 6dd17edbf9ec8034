/*
 * Keeps a grid-bound list of radio rows in step with a store. The constructor wraps each radio
 * already in the store as a row, wires that row's Removed and PropertyChanged events, then
 * subscribes to the store's RadioAdded so later radios are appended. A row's change and removal
 * events become RowChanged and RemoveAt calls on this list. Close unhooks RadioAdded, dissolves
 * every row and empties the list, and ApplySort orders rows by the chosen columns before resetting
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevAge.ComponentModel;

namespace Table
   {
    public class Radio : BoundList<Format.Radio>
      {
       /// <summary>
       /// Kept so Close can unhook RadioAdded from the same store the constructor subscribed to.
       /// </summary>
       private Types.Store mStore;

       public Radio( Types.Store Store )
          : base( new List<Format.Radio>() )
         {
          mStore = Store;

          foreach ( Types.Radio Radio in mStore.Radios.Values )
            {
             Format.Radio Template = new Format.Radio( Radio );

             Template.Removed = (Action<Format.Radio,string>)Delegate.Combine( Template.Removed, new Action<Format.Radio,string>( OnRadioRemoved ) );

             ( ( INotifyPropertyChanged )Template ).PropertyChanged += new PropertyChangedEventHandler( OnRadioChanged );

             mList.Add( Template );
            }

             {
              Types.Store Owner = mStore;

              // The subscription comes after the loop over the store's current radios, so those
              // radios get their rows from the loop alone.
              Owner.RadioAdded = (Action<Types.Radio,string>)Delegate.Combine( Owner.RadioAdded, new Action<Types.Radio,string>( OnRadioAdded ) );
             }

          AllowNew = false;

          // The initial sort comes from the store's saved uiRadios settings, so a reopened list
          // keeps its earlier order.
          ApplySort( mStore.uiRadios.Sort, mStore.uiRadios.Ascending );
         }

       private void OnRadioChanged( object sender, PropertyChangedEventArgs e )
         {
          // When the sender is not a Format.Radio, the cast yields null and RowChanged receives
          // null.
          base.RowChanged( sender as Format.Radio );
         }

       private void OnRadioRemoved( Format.Radio Template, string Thread )
         {
          // Both handlers are detached before the row leaves the list, so the removed row can no
          // longer raise changes or a second removal into this list.
          Template.Removed = (Action<Format.Radio,string>)Delegate.Remove( Template.Removed, new Action<Format.Radio,string>( OnRadioRemoved ) );

          ( ( INotifyPropertyChanged )Template ).PropertyChanged -= new PropertyChangedEventHandler( OnRadioChanged );

             {
              base.RemoveAt( IndexOf( Template ) ); // Can return -1
             }
         }

       /// <summary>
       /// Builds and wires a row exactly as the constructor does, so live and preloaded radios
       /// behave the same.
       /// </summary>
       private void OnRadioAdded( Types.Radio Radio, string Thread )
         {
          Format.Radio Template = new Format.Radio( Radio );

          Template.Removed = (Action<Format.Radio,string>)Delegate.Combine( Template.Removed, new Action<Format.Radio,string>( OnRadioRemoved ) );

          ( ( INotifyPropertyChanged )Template ).PropertyChanged += new PropertyChangedEventHandler( OnRadioChanged );

          // As in OnPeerAdded, the new row's index is the count before the Add.
          int Index = mList.Count;

          mList.Add( Template );

          base.RowAdded( Index );
         }

       public void Close()
         {
             {
              Types.Store Store = mStore;

              // RadioAdded is unhooked before the rows are dissolved, so a radio added after Close
              // starts creates no row.
              Store.RadioAdded = (Action<Types.Radio,string>)Delegate.Remove( Store.RadioAdded, new Action<Types.Radio,string>( OnRadioAdded ) );
             }

          foreach ( Format.Radio Radio in mList )
            {
             Radio.Dissolve();
            }

          mList.Clear();
         }

       /// <summary>
       /// Ties on every key return 0, which leaves the relative order of those rows undefined after
       /// the sort.
       /// </summary>
       public override void ApplySort( ListSortDescriptionCollection sorts )
         {
          mList.Sort( delegate ( Format.Radio This, Format.Radio That )
             {
              int Result = 0;

              foreach ( ListSortDescription sort in sorts )
                {
                 string sortFieldName = sort.PropertyDescriptor.Name;

                 Comparison<Types.Radio> comparer = Format.Radio.Choose( sortFieldName );

                 // A key with no comparer leaves Result at 0, because any earlier nonzero result
                 // has already ended the loop, so that key counts as a tie.
                 if ( comparer != null )
                    {
                     if ( sort.SortDirection == ListSortDirection.Ascending )
                        Result = comparer( This.Bind, That.Bind );
                     else
                        Result = comparer( That.Bind, This.Bind );
                    }

                 if ( Result != 0 ) break;
                }

              return Result;
             } );

          // List.Sort may move any row, so the grid is told to re-read the whole list.
          OnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1 ) );
         }
      }
   }
