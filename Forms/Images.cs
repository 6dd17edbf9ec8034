/*
 * Supplies the toolbar, menu and button images, plus a few labels and format strings, through
 * static members. Each image getter calls Images.Blank, so every read builds a new 16 by 16 bitmap
 * instead of returning a cached one. The strings are constants or fixed returns, and the format
 * strings carry {0} and {1} slots for string.Format.
 */
using System.Drawing;

namespace Forms
{
   /// <summary>
   /// The toolbar and menu images. The art is not in the repository: each is a blank placeholder.
   /// </summary>
   internal static class Images
   {
      /// <summary>
      /// Returns a new 16 by 16 Bitmap with nothing drawn on it. Each call allocates a separate
      /// GDI+ object, so a caller that keeps one owns it, and reading a property again gives a
      /// different instance.
      /// </summary>
      internal static Image Blank() { return new Bitmap(16, 16); }

      /// <summary>
      /// Reading New twice yields two distinct images, so comparing two reads by reference is
      /// always false.
      /// </summary>
      internal static Image New { get { return Blank(); } }
      internal static Image Delete { get { return Blank(); } }
      internal static Image Copy { get { return Blank(); } }
      internal static Image Locked { get { return Blank(); } }
      internal static Image Unlocked { get { return Blank(); } }
   }

   /// <summary>
   /// Icons and ToolbarImages give more names over the same Blank call, so all of them draw alike.
   /// </summary>
   internal static class Icons
   {
      internal static Image Collapse { get { return Images.Blank(); } }
      internal static Image Expand { get { return Images.Blank(); } }
   }

   internal static class ToolbarImages
   {
      internal static Image Restore { get { return Images.Blank(); } }
      internal static Image Colors { get { return Images.Blank(); } }
      internal static Image Options { get { return Images.Blank(); } }
      internal static Image Delete { get { return Images.Blank(); } }
      internal static Image Download { get { return Images.Blank(); } }
      internal static Image Browse { get { return Images.Blank(); } }
      internal static Image Available { get { return Images.Blank(); } }
      internal static Image OpenVFO { get { return Images.Blank(); } }
      internal static Image Save { get { return Images.Blank(); } }
      internal static Image Forums { get { return Images.Blank(); } }
      internal static Image About { get { return Images.Blank(); } }
      internal static Image ReadOnly { get { return Images.Blank(); } }
      internal static Image Hold { get { return Images.Blank(); } }
      internal static Image Editable { get { return Images.Blank(); } }
      internal static Image OpenRadio { get { return Images.Blank(); } }
   }

   internal partial class Resources
   {
      /// <summary>The shell verb that opens a web page.</summary>
      internal static string Browse { get { return "open"; } }

      /// <summary>
      /// The cast to Bitmap holds because Blank always creates a Bitmap. These members are typed
      /// Bitmap, while the other sets are typed Image.
      /// </summary>
      internal static Bitmap btnNew { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnOpen { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnSave { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnRefresh { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnProperties { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnCut { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnCopy { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnPaste { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnDelete { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnAddRow { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnDeleteRow { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnOptions { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnClear { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnSubtotal { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnSortByRows { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnSortByColumns { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnTranspose { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnSpreadSheet { get { return (Bitmap)Images.Blank(); } }
      internal static Bitmap btnInsertRow { get { return (Bitmap)Images.Blank(); } }

      /// <summary>
      /// Labels for four buttons that merge or remove sites. Normal and Shift each give First to
      /// Fourth, so a button can swap between the two labels of its slot.
      /// </summary>
      internal static class Template
      {
         internal static class MergeSite
         {
            /// <summary>
            /// A two-slot format: string.Format(State, 3, 10) gives "3 of 10".
            /// </summary>
            internal const string State = "{0} of {1}";
            internal static class Normal
            {
               internal const string First = "Merge Previous Site";
               internal const string Second = "Merge Next Site";
               internal const string Third = "Merge & Remove Both";
               internal const string Fourth = "Remove Both";
            }
            /// <summary>With Shift held each button acts on all pairs.</summary>
            internal static class Shift
            {
               internal const string First = "First Site";
               internal const string Second = "Last Site";
               internal const string Third = "Merge All";
               internal const string Fourth = "Remove All";
            }
         }
      }

      internal static class Action
      {
         /// <summary>
         /// One word, Merged, kept apart from the button labels in Template.
         /// </summary>
         internal const string MergeSite = "Merged";
      }
   }
}

namespace Forms.Properties
{
   /// <summary>
   /// A second Resources class in the Forms.Properties namespace, distinct from Forms.Resources
   /// above. Which class a bare Resources means depends on the caller's namespace and using
   /// directives.
   /// </summary>
   internal static class Resources
   {
      /// <summary>The radio database's page of a system, {0} its SID.</summary>
      internal static string SystemUrl { get { return "http://radio.example/db/sid/{0}"; } }

      /// <summary>
      /// ToolImage01 to ToolImage22 are twenty-two getters, each returning a fresh Blank image like
      /// every other image here.
      /// </summary>
      internal static Image ToolImage01 { get { return Images.Blank(); } }
      internal static Image ToolImage02 { get { return Images.Blank(); } }
      internal static Image ToolImage03 { get { return Images.Blank(); } }
      internal static Image ToolImage04 { get { return Images.Blank(); } }
      internal static Image ToolImage05 { get { return Images.Blank(); } }
      internal static Image ToolImage06 { get { return Images.Blank(); } }
      internal static Image ToolImage07 { get { return Images.Blank(); } }
      internal static Image ToolImage08 { get { return Images.Blank(); } }
      internal static Image ToolImage09 { get { return Images.Blank(); } }
      internal static Image ToolImage10 { get { return Images.Blank(); } }
      internal static Image ToolImage11 { get { return Images.Blank(); } }
      internal static Image ToolImage12 { get { return Images.Blank(); } }
      internal static Image ToolImage13 { get { return Images.Blank(); } }
      internal static Image ToolImage14 { get { return Images.Blank(); } }
      internal static Image ToolImage15 { get { return Images.Blank(); } }
      internal static Image ToolImage16 { get { return Images.Blank(); } }
      internal static Image ToolImage17 { get { return Images.Blank(); } }
      internal static Image ToolImage18 { get { return Images.Blank(); } }
      internal static Image ToolImage19 { get { return Images.Blank(); } }
      internal static Image ToolImage20 { get { return Images.Blank(); } }
      internal static Image ToolImage21 { get { return Images.Blank(); } }
      internal static Image ToolImage22 { get { return Images.Blank(); } }
   }
}
