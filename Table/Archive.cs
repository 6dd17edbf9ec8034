/*
 * Presents two collections as sortable bound lists for grid display. Archive fills itself once
 * from a culture folder's files, while Band wraps a site's band plans and keeps itself current
 * through the site's addition event and each row's removal and change events. Both sort in place
 * with comparers chosen by property name from the matching Format class, then announce a full
 * reset, and Close dissolves every row and empties the list.
 */
using DevAge.ComponentModel;
using Format;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Types;

namespace Table
{
  public class Archive : BoundList<Format.Archive>
  {
    Store store;
    public Archive (Store bind)
      : base (new List<Format.Archive> ())
    {
      store = bind;
      FileInfo culture = null;
      var folder = new DirectoryInfo ("Satellite/Culture");
      // Every file matching the pattern except the .zip one is added in enumeration order. Before
      // the first save there is no folder and no archive.
      if (folder.Exists)
      foreach (FileInfo file
      in folder.EnumerateFiles ("*.zip.*"))
        if (file.Extension == ".zip")
          culture = file;
        else
          mList.Add (new Format.Archive (new Types.Archive (file)));
      // The plain .zip file is held back during enumeration so it is appended after all other
      // archives, with Int32.MaxValue as its extra argument.
      if (culture != null)
        mList.Add (new Format.Archive (new Types.Archive (culture, Int32.MaxValue)));
      AllowNew = false;
      // Sorting runs once the list is filled, using the column and direction kept on the store's
      // archive view.
      ApplySort (bind.uiArchive.Sort, bind.uiArchive.Ascending);
    }
    void Update (object sender, PropertyChangedEventArgs e)
    {
      RowChanged (sender as Format.Archive);
    }
    void Delete (Format.Archive data, string depth)
    {
      RemoveAt (IndexOf (data));
    }
    public void Close ()
    {
      foreach (Format.Archive data in mList)
        data.Dissolve ();
      mList.Clear ();
    }
    /// <summary>
    /// Descriptions are tried in order and the first that separates two rows decides; a name
    /// without a comparer is skipped. Sorting by A ascending then B descending orders rows with
    /// equal A by B reversed, as descending swaps the arguments.
    /// </summary>
    public override void ApplySort
    (ListSortDescriptionCollection sorts)
    {
      mList.Sort
      (delegate (Format.Archive arg1, Format.Archive arg2) {
        int selector = 0;
        foreach (ListSortDescription sort in sorts) {
          var prop = sort.PropertyDescriptor.Name;
          var comparer = Format.Archive.Choose (prop);
          if (comparer != null) {
            if (sort.SortDirection == ListSortDirection.Descending)
              selector = comparer (arg2.Bind, arg1.Bind);
            else
              selector = comparer (arg1.Bind, arg2.Bind);
          }
          if (selector != 0)
            break;
        }
        return selector;
      });
      // Index -1 with Reset makes bound views reload everything, since any row may have moved.
      OnListChanged (new ListChangedEventArgs
                     (ListChangedType.Reset, -1));
    }
  }
  public class Band : BoundList<Format.Band>
  {
    Types.Site site;
    public Band (Types.Site bind)
      : base (new List<Format.Band> ())
    {
      site = bind;
      site.BandAdded += BandAdded;
      foreach (Types.Band data in bind.Bandplans) {
        var b = new Format.Band (data, site);
        b.Removed += Delete;
        b.PropertyChanged += Update;
        mList.Add (b);
      }
      AllowNew = false;
      ApplySort (bind.uiBandplans.Sort, bind.uiBandplans.Ascending);
    }
    void BandAdded (Types.Band data, string depth)
    {
      int i = 0;
      var b = new Format.Band (data, site);
      b.Removed += Delete;
      b.PropertyChanged += Update;
      // The index is the count before appending, so with three rows the new one is reported at 3.
      i = mList.Count;
      mList.Add (b);
      RowAdded (i);
    }
    void Update (object sender, PropertyChangedEventArgs e)
    {
      RowChanged (sender as Format.Band);
    }
    void Delete (Format.Band data, string depth)
    {
      // Handlers are detached first so the dropped row stops raising events into this list.
      data.Removed -= Delete;
      data.PropertyChanged -= Update;
      RemoveAt (IndexOf (data));
    }
    public void Close ()
    {
      foreach (Format.Band data in mList)
        data.Dissolve ();
      // Leaving the site's event stops later plans from adding rows to a closed list.
      if (site != null)
        site.BandAdded -= BandAdded;
      mList.Clear ();
    }
    public override void ApplySort
    (ListSortDescriptionCollection sorts)
    {
      mList.Sort
      (delegate (Format.Band arg1, Format.Band arg2) {
        int selector = 0;
        foreach (ListSortDescription sort in sorts) {
          var prop = sort.PropertyDescriptor.Name;
          var comparer = Format.Band.Choose (prop);
          if (comparer != null) {
            if (sort.SortDirection == ListSortDirection.Descending)
              selector = comparer (arg2.Bind, arg1.Bind);
            else
              selector = comparer (arg1.Bind, arg2.Bind);
          }
          if (selector != 0)
            break;
        }
        return selector;
      });
      OnListChanged (new ListChangedEventArgs
                     (ListChangedType.Reset, -1));
    }
  }
}
