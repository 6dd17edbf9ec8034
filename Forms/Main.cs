using System;
using System.Windows.Forms;
using Types;

namespace Forms
{
   /// <summary>
   /// The start: joins the store, the radio container and the window factory, loads the saved
   /// configuration and state, runs the main window with the housekeeping timer, and saves the
   /// configuration and the state at exit.
   /// </summary>
   static class Program
   {
      [STAThread]
      static void Main()
      {
         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);

         Store store             = new Store(Origins.Local);
         RadioContainer radios   = new RadioContainer();
         radios.Store            = store;
         store.Container         = radios;
         Factory factory         = new Factory(radios);
         radios.Factory          = factory;

         Start(store);

         // Blink and Housekeeping have no other caller: the blink of alerting rows, the hourly
         // autosave and the radios' upkeep run from this timer on the window's thread.
         Timer timer             = new Timer() { Interval = 500 };
         timer.Tick             += (sender, e) => Tick(factory, store);
         timer.Start();

         Application.Run(factory.Frame);

         timer.Stop();
         radios.SaveConfig(store);
         // Saved from a pool thread, where the save's own continuations do not wait for this one.
         System.Threading.Tasks.Task.Run(() => radios.SaveFolder(store) ?? System.Threading.Tasks.Task.CompletedTask).Wait();
         factory.CloseLog();
      }

      /// <summary>
      /// Loads the configuration (options, theme, radios, word lists) and the saved systems, then
      /// looks for attached radios.
      /// </summary>
      internal static void Start(Store store)
      {
         store.Container.LoadConfig(store);
         store.Container.LoadFolder(CurrentArchive(), store);
         store.Container.Refresh();
      }

      /// <summary>
      /// The state file that SaveFolder writes last (Persist.XML's CrunchAsync names it so).
      /// </summary>
      static string CurrentArchive()
      {
         return new System.IO.DirectoryInfo(global::Module.aw<string>(3349114141u)).FullName + global::Module.az<string>(326215915u);
      }

      internal static void Tick(Factory factory, Store store)
      {
         if (store.Blink)  ((IFactory)factory).Blink();
         store.Housekeeping();
      }
   }
}
