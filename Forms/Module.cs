namespace Forms
{
   /// <summary>
   /// The window part's own strings: the pieces of a journal log line, message captions and
   /// formats. The hidden strings are passed on to the program-wide table (the global Module).
   /// </summary>
   internal static class Module
   {
      /// <summary>
      /// A log line is one of Tr56/Tr58/Tr59 (the stamp, slot 0: for systems, sites and groups; for
      /// radios, VFOs, users and channels; for the application) followed by Tr60 (class), Tr61
      /// (ID) and Tr62 (comment).
      /// </summary>
      internal const string Tr56 = "{0} + ";
      internal const string Tr58 = "{0} - ";
      internal const string Tr59 = "{0}   ";
      internal const string Tr60 = "{1,-8} ";
      internal const string Tr61 = "{2,-16} ";
      internal const string Tr62 = "{3}";
      internal const string Tr63 = "Trace: {0}";
      internal const string PleaseRestartRadio_1 = "Please restart the {0} radio {1} \"{2}\"";
      internal const string Failed_on_1 = "Failed on {0}";

      internal static class Strings
      {
         internal const string ResizeText = "Download";
         internal const string RplEffectsText = "Downloading replaces the channels and band plans of the system's sites. ";
         internal const string RplAdviseText = "Export the system first to keep a copy.";
         internal const string DownloadText = "Download system";
      }

      internal static T bm<T>(uint key) { return global::Module.bm<T>(key); }
      internal static T bn<T>(uint key) { return global::Module.bn<T>(key); }
      internal static T bo<T>(uint key) { return global::Module.bo<T>(key); }
      internal static T bp<T>(uint key) { return global::Module.bp<T>(key); }
      internal static T bq<T>(uint key) { return global::Module.bq<T>(key); }
   }

   /// <summary>
   /// Where the journal's log file is kept.
   /// </summary>
   internal static class ULink
   {
      internal static string BOOT { get { return System.IO.Path.Combine(System.Environment.CurrentDirectory, "Journal.log"); } }
   }
}
