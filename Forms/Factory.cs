/*
 * Keeps one window per system, site, group, user, channel and radio, stored in dictionaries keyed
 * by the bound object, so repeated Activate calls bring an open window forward instead of opening
 * a second one. Each tracked window's FormClosed handler removes its entry and disposes it, while
 * the Close, Sunset and Shutdown paths close whole sets of windows. Option changes reach the store
 * frame and every tracked window through Update. Journal calls show each entry in the store frame
 * and also write it to a log file opened in the constructor, so they need to run before CloseLog.
 * The class also plays throttled alert tone sequences, drives the blink cycle that raises channel
 * change notices, and runs online downloads whose results are merged into the store.
 */
using Forms.Properties;
using Microsoft.Win32;
using RRSOAP;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Types;
using UI;
using static Forms.Module;

namespace Forms
{
   public class Factory : IFactory
   {
      /// <summary>
      /// Created on first read of Frame from Container.Store, so Container has to be set before
      /// anything journals or updates.
      /// </summary>
      private frmStore             frame;
      private IContainer           container;
      private Format.Options       options;
      private Theme                theme;
      private TextWriter           log;
      /// <summary>
      /// Each map holds only windows opened for a single object; windows opened for a list of
      /// objects are never added, so Update and the Close paths do not reach them.
      /// </summary>
      private Dictionary<Types.System, frmSystem>   systemForms;
      private Dictionary<Site,     frmSite>     siteForms;
      private Dictionary<Group,    frmGroup>    groupForms;
      private Dictionary<User,     frmUser>     userForms;
      private Dictionary<Channel,  frmChannel>  channelForms;
      private Dictionary<Radio,    frmRadio>    radioForms;
      private Dictionary<VFO,      frmVFO>      vfoForms;
      /// <summary>
      /// Tone sink called by Issue; while it is null, Issue plays nothing but still records the
      /// throttle time.
      /// </summary>
      private Action<int,bool,bool,int,int>  tone;
      /// <summary>
      /// Counts Blink calls; Target uses it modulo a channel's target count to step through the
      /// targets.
      /// </summary>
      private int                   blinks;

      public IContainer Container
      {
         get   { return container; }
         set   { container = value; }
      }

      public Format.Options Options
      {
         get           { return options; }
         private set   { options = value; }
      }

      public Theme Theme
      {
         get   { return theme; }
         set   { theme = value; }
      }

      public frmStore Frame
      {
         get
         {
            // Lazy creation means the first Journal or Update call builds the store frame if
            // nothing else has yet.
            if (frame == null)   frame = new frmStore(this, Container.Store);

            return frame;
         }
      }

      /// <summary>
      /// Maps a source's hash code to the time before which a new alert from that source is
      /// ignored.
      /// </summary>
      private Dictionary<int, DateTime> alerts = new Dictionary<int, DateTime>();

      public Factory (IContainer container)
      {
         // Container is assigned first because Options and Theme are both read from
         // Container.Store.
         Container      = container;
         Options        = new Format.Options(Container.Store.Theme);

         // Any change to the options re-applies them to the store frame and every tracked window
         // through Update.
         Options.Change+= Options_Change;

         Theme          = Container.Store.Theme;

         SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
         SystemEvents.SessionEnding    += SystemEvents_SessionEnding;

         FileInfo file     = new FileInfo(ULink.BOOT);
         // Append mode keeps earlier log content across runs; FileShare.Read lets other processes
         // read the log while it is open for writing. Each line is flushed as it is written, so
         // none is lost at exit.
         FileStream stream = file.Open(FileMode.Append, FileAccess.Write, FileShare.Read);
         // With AutoFlush on, each WriteLine from Journal and Trace reaches the file stream as it
         // is written rather than waiting for the writer to be closed.
         log               = new StreamWriter(stream) { AutoFlush = true };

         systemForms       = new Dictionary<Types.System, frmSystem>();
         siteForms         = new Dictionary<Site, frmSite>();
         groupForms        = new Dictionary<Group, frmGroup>();
         userForms         = new Dictionary<User, frmUser>();
         channelForms      = new Dictionary<Channel, frmChannel>();
         radioForms        = new Dictionary<Radio, frmRadio>();
         vfoForms          = new Dictionary<VFO, frmVFO>();

         // The container calls these back with merge candidates; each opens a modal dialog only
         // when its list is non-empty.
         container.Groups  = MergeGroups;
         container.Users   = MergeUsers;
         container.Sites   = MergeSites;
      }

      private void SystemEvents_PowerModeChanged (object sender, PowerModeChangedEventArgs e)
      {
         // Power mode changes show up in the journal view only, not in the log file, because
         // Frame.Journal is called directly.
         Format.Journal f1 = new Format.Journal(e.Mode.ToString());

         Frame.Journal(f1);
      }

      private void SystemEvents_SessionEnding (object sender, SessionEndingEventArgs e)
      {
         // The session end reason is shown in the journal view only, in the same way as power mode
         // changes.
         SessionEndReasons f1 = e.Reason;

         Format.Journal f2 = new Format.Journal(f1.ToString());
         Frame.Journal(f2);
      }
//----------------------------------------------------------------------------

      private void Options_Change (Format.Options sender, string tag)
      {
         // The tag is ignored; any option change refreshes everything.
         Update();
      }

      public void Update ()
      {
         // The store frame is updated first, then every tracked window; untracked multi-object
         // windows are not reached.
         Frame.Update(Options);

         foreach (frmSystem frame in systemForms.Values) frame.Update(Options);
         foreach (frmSite frame in siteForms.Values)   frame.Update(Options);
         foreach (frmGroup frame in groupForms.Values)  frame.Update(Options);
         foreach (frmUser frame in userForms.Values)   frame.Update(Options);
         foreach (frmChannel frame in channelForms.Values)frame.Update(Options);
         foreach (frmRadio frame in radioForms.Values)  frame.Update(Options);
         foreach (frmVFO frame in vfoForms.Values)    frame.Update(Options);
      }
//----------------------------------------------------------------------------

      void IFactory.Activate (Types.System system, string tab)
      {
         // A null system skips the lookup and always gets a new window.
         frmSystem f1 = null;

         if (   system != null
             && systemForms.TryGetValue(system, out f1))
         {
         }
         else
         {
            // The FormClosed hook keeps systemForms in step with what is open: the handler removes
            // the entry and disposes the window.
            f1 = new frmSystem(this, system);
            f1.FormClosed += Form_FormClosedSystem;

            systemForms.Add(system, f1);
         }

         // Show runs on both paths, so a window that was hidden becomes visible again before its
         // tab is set.
         f1.Show();

         f1.SetTab(tab);

         f1.Activate();
      }

      void IFactory.Activate (List<Types.System> systems, string tab)
      {
         // Null and empty lists are ignored; a single system goes through the tracked path so it
         // reuses an open window.
         if (   systems == null
             || systems.Count == 0)  return;

         if (systems.Count == 1)     ((IFactory)this).Activate(systems[0], tab);
         else
         {
            // A window for several systems is neither stored nor hooked to a FormClosed handler.
            frmSystem f1 = new frmSystem(this, systems);
            f1.Show();
            f1.SetTab(tab);
            f1.Activate();
         }
      }
//----------------------------------------------------------------------------

      void IFactory.Activate (Site site, string tab)
      {
         frmSite f1 = null;

         if (   site != null
             && siteForms.TryGetValue(site, out f1))
         {
         }
         else
         {
            // Unlike the system path, Show is called only when the window is new; an existing
            // window is brought back by restoring it from minimized and activating it.
            f1 = new frmSite(this, site);
            f1.FormClosed += Form_FormClosedSite;

            f1.Show();
            siteForms.Add(site, f1);
         }
         f1.SetTab(tab);

         // Activate alone does not restore a minimized window, so it is set back to Normal first.
         if (f1.WindowState == FormWindowState.Minimized)  f1.WindowState = FormWindowState.Normal;
         f1.Activate();
      }

      void IFactory.Activate (List<Site> sites, string tab)
      {
         if (   sites == null
             || sites.Count == 0)  return;

         if (   sites.Count == 1)
         {
            ((IFactory)this).Activate(sites[0], tab);
         }
         else
         {
            // A multi-site window is not tracked, so it stays open through the Close paths below.
            frmSite f1 = new frmSite(this, sites);

            f1.Show();
            f1.SetTab(tab);
            f1.Activate();
         }
      }
//----------------------------------------------------------------------------

      void IFactory.Activate (Group group, string tab)
      {
         frmGroup f1 = null;

         if (   group != null
             && groupForms.TryGetValue(group, out f1))
         {
         }
         else
         {
            // Same reuse-or-create pattern as sites: new windows are hooked, shown and stored;
            // existing ones are restored and activated.
            f1 = new frmGroup(this, group);
            f1.FormClosed += Form_FormClosedGroup;

            f1.Show();
            groupForms.Add(group, f1);
         }
         f1.SetTab(tab);

         if (f1.WindowState == FormWindowState.Minimized)  f1.WindowState = FormWindowState.Normal;
         f1.Activate();
      }

      void IFactory.Activate (List<Group> groups, string tab)
      {
         if (   groups == null
             || groups.Count == 0)return;

         if (   groups.Count == 1)
         {
            ((IFactory)this).Activate(groups[0], tab);
         }
         else
         {
            // Several groups share one untracked window.
            frmGroup f1 = new frmGroup(this, groups);

            f1.Show();
            f1.SetTab(tab);
            f1.Activate();
         }
      }

//----------------------------------------------------------------------------

      void IFactory.Activate (Types.User user, string tab)
      {
         frmUser f1 = null;

         if (   user != null
             && userForms.TryGetValue(user, out f1))
         {
         }
         else
         {
            // Stored before the FormClosed hook is attached; the order has no effect because the
            // handler can only run after Show.
            f1 = new frmUser(this, user);

            userForms.Add(user, f1);
            f1.FormClosed += Form_FormClosedUser;
            f1.Show();
         }
         f1.SetTab(tab);

         if (f1.WindowState == FormWindowState.Minimized)  f1.WindowState = FormWindowState.Normal;
         f1.Activate();
      }

      void IFactory.Activate (List<Types.User> users, string tab)
      {
         if (   users == null
             || users.Count == 0)  return;

         if (   users.Count == 1)
         {
            ((IFactory)this).Activate(users[0], tab);
         }
         else
         {
            // Several users share one untracked window.
            frmUser f1 = new frmUser(this, users);

            f1.Show();
            f1.SetTab(tab);
            f1.Activate();
         }
      }

//----------------------------------------------------------------------------

      void IFactory.Activate (Address address, string tab)
      {
          // Only groups and users get windows; any other kind of address is ignored.
          IFactory _this = this;

          // Both are exact type tests that pick the overload matching the runtime type.
          if      (address is Types.Group)
          {
              _this.Activate(address as Group, tab);
          }
          else if (address is Types.User)
          {
              _this.Activate(address as User, tab);
          }
      }

//----------------------------------------------------------------------------

      void IFactory.Activate (Channel channel, string tab)
      {
         frmChannel f1 = null;

         if (   channel != null
             && channelForms.TryGetValue(channel, out f1))
         {
         }
         else
         {
            // Same reuse-or-create pattern as sites and groups.
            f1 = new frmChannel(this, channel);
            f1.FormClosed += Form_FormClosedChannel;

            f1.Show();
            channelForms.Add(channel, f1);
         }
         f1.SetTab(tab);

         if (f1.WindowState == FormWindowState.Minimized)  f1.WindowState = FormWindowState.Normal;
         f1.Activate();
      }

      void IFactory.Activate (List<Channel> channels, string tab)
      {
         // Null and empty lists return early; one channel reuses a tracked window.
         if (channels == null)  return;

         if (channels.Count == 0)   return;

         if (channels.Count == 1)   ((IFactory)this).Activate(channels[0], tab);
         else
         {
            // A multi-channel window is untracked.
            frmChannel f1 = new frmChannel(this, channels);

            f1.Show();
            f1.SetTab(tab);
            f1.Activate();
         }
      }

//----------------------------------------------------------------------------

      void IFactory.Activate (Radio radio)
      {
         frmRadio f1     = null;

         // Radio windows take no tab argument; Show runs on both paths, then a minimized window is
         // restored.
         if (   radio != null
             && radioForms.TryGetValue(radio, out f1))
         {
         }
         else
         {
            f1 = new frmRadio(this, radio);
            f1.FormClosed += Form_FormClosedRadio;

            radioForms.Add(radio, f1);
         }

         f1.Show();
         if (f1.WindowState == FormWindowState.Minimized)  f1.WindowState = FormWindowState.Normal;
         f1.Activate();
      }

      void IFactory.Activate (VFO vfo)
      {
         frmRadio f1 = null;

         // Looks up the window of the radio that owns the VFO, so every VFO of one radio shares
         // one window.
         if (   vfo != null
             && radioForms.TryGetValue(vfo.Radio, out f1))
         {
         }
         else
         {
            // A new window is created for the VFO's radio and is stored under that radio, not
            // under the VFO.
            f1 = new frmRadio(this, vfo.Radio);

            radioForms.Add(vfo.Radio, f1);

            f1.FormClosed += Form_FormClosedRadio;
         }

         f1.Show();
         if (f1.WindowState == FormWindowState.Minimized)  f1.WindowState = FormWindowState.Normal;
         f1.Activate();

         // The VFO's tab is chosen only after the window is shown and activated.
         f1.SetTab(vfo);
      }
//----------------------------------------------------------------------------

      void IFactory.PreConsolidate (Types.System system)
      {
         // Work is done on the delegate system, so passing any zone gives the same result as
         // passing its delegate.
         system            = system.Delegate;

         // Each zone's windows are closed, then the delegate's own; only the delegate's call
         // reaches Sunset.
         foreach (Types.System latestZone in system.Zones)   _Close(latestZone);

         _Close(system);
      }

      void IFactory.PreDelegate (Types.System system)
      {
         // Closes only the group and user windows of the delegate; its system, site and channel
         // windows stay open.
         system            = system.Delegate;

         Sunset(system);
      }

      void IFactory.Close (Site site, string reason)
      {
         frmSite f1 = null;

         // Only a tracked window is closed, and the reason is passed on to the site window's own
         // Close.
         if (siteForms.TryGetValue(site, out f1))
         {
            f1.Close(reason);

            // Removing after Close keeps the map right even if the FormClosed handler already
            // removed the entry, because Dictionary.Remove on a missing key just returns false.
            siteForms.Remove(site);
         }
      }
      private void _Close (Types.System system)
      {
         frmSystem form;

         if (systemForms.TryGetValue(system, out form))
         {
            // Close raises FormClosed, whose handler also removes the entry and disposes the
            // window; the Remove below then does nothing.
            form.Close();

            systemForms.Remove(system);
         }

         // Keys are copied into a list because entries are removed while looping, and changing a
         // Dictionary while enumerating it throws.
         foreach (Site site in new List<Site>(siteForms.Keys))
         {
            // A site window matches if its site belongs to this system directly or through its
            // delegate.
            if (   site.System == system
                || site.System.Delegate == system)
            {
               siteForms[site].Close();

               siteForms.Remove(site);
            }
         }

         // Same copy-before-remove pattern for channel windows; a channel matches only when its
         // site's system is this exact system.
         List<Channel> channels = new List<Channel>(channelForms.Keys);

         foreach (Channel channel in channels)
         {
            if (channel.Site.System != system)   continue;

            channelForms[channel].Close();
            channelForms.Remove(channel);
         }

         // Group and user windows belong to the delegate, so they are closed only when this system
         // is its own delegate.
         if (system.Delegate == system)  Sunset(system);
      }

      void IFactory.Close (Types.System system)
      {
         // Closing any zone closes the whole family: every zone of the delegate and then the
         // delegate itself.
         system            = system.Delegate;

         // The list is copied from Zones, so adding the delegate does not change the system's own
         // zone list.
         List<Types.System> others = new List<Types.System>(system.Zones);

         others.Add(system);

         foreach (Types.System latestZone in others)  _Close(latestZone);
      }

      private void Sunset (Types.System system)
      {
         // Keys are copied so entries can be removed during the loop; each group or user window
         // whose System matches is closed and removed.
         List<Group> groups  = new List<Group>(groupForms.Keys);

         foreach (Group group in groups)
         {
            if (group.System == system)
            {
               groupForms[group].Close();

               groupForms.Remove(group);
            }
         }

         List<User> users  = new List<User>(userForms.Keys);

         foreach (User user in users)
         {
            if (user.System == system)
            {
               userForms[user].Close();

               userForms.Remove(user);
            }
         }
      }

      /// <summary>
      /// Closes each tracked window kind except VFO windows and then clears each map.
      /// </summary>
      void IFactory.Close()
      {
         // Values are copied because each Close can remove its own entry through the FormClosed
         // handler while the loop runs.
         List<frmSystem> sys                       = new List<frmSystem>(systemForms.Values);
         foreach (frmSystem system in sys)         system.Close();
         systemForms.Clear();

         List<frmSite> sts                         = new List<frmSite>(siteForms.Values);
         foreach (frmSite site in sts)             site.Close();
         siteForms.Clear();

         List<frmChannel> kls                      = new List<frmChannel>(channelForms.Values);
         foreach (frmChannel channel in kls)       channel.Close();
         channelForms.Clear();

         List<frmGroup> grps                       = new List<frmGroup>(groupForms.Values);
         foreach (frmGroup group in grps)          group.Close();
         groupForms.Clear();

         List<frmUser> usrs                        = new List<frmUser>(userForms.Values);
         foreach (frmUser user in usrs)            user.Close();
         userForms.Clear();

         List<frmRadio> rds                        = new List<frmRadio>(radioForms.Values);
         foreach (frmRadio radio in rds)           radio.Close();
         radioForms.Clear();
      }

      private void Form_FormClosed (object sender, FormClosedEventArgs e)
      {
         // No Activate path subscribes this handler; it follows the same remove-by-Bind and
         // dispose pattern as the others.
         frmVFO f1 = sender as frmVFO;

         vfoForms.Remove(f1.Bind);

         f1.Dispose();
      }

      private void Form_FormClosedRadio (object sender, FormClosedEventArgs e)
      {
         // Bind is the object the window was opened for, which is the key it was stored under, so
         // the entry is removed and the window disposed once it has closed.
         frmRadio f1 = sender as frmRadio;

         radioForms.Remove(f1.Bind);

         f1.Dispose();
      }

      private void Form_FormClosedChannel (object sender, FormClosedEventArgs e)
      {
         frmChannel f1 = sender as frmChannel;

         channelForms.Remove(f1.Bind);

         f1.Dispose();
      }

      private void Form_FormClosedSystem (object sender, FormClosedEventArgs e)
      {
         frmSystem f1 = sender as frmSystem;

         systemForms.Remove(f1.Bind);
         f1.Dispose();
      }

      private void Form_FormClosedSite (object sender, FormClosedEventArgs e)
      {
         frmSite f1 = sender as frmSite;

         siteForms.Remove(f1.Bind);

         f1.Dispose();
      }

      private void Form_FormClosedUser (object sender, FormClosedEventArgs e)
      {
         frmUser f1 = sender as frmUser;

         userForms.Remove(f1.Bind);

         f1.Dispose();
      }

      private void Form_FormClosedGroup (object sender, FormClosedEventArgs e)
      {
         frmGroup f1 = sender as frmGroup;

         groupForms.Remove(f1.Bind);

         f1.Dispose();
      }

      private void ShowMessage(string e)
      {
         // Download callback: shows a message box whose caption is the ResizeText string.
         MessageBox.Show(e, Strings.ResizeText);
      }
      /// <summary>
      /// Download callback that routes SOAP progress text into the journal and the log file.
      /// </summary>
      private void JournalMessage(string s)
      {
         ((IFactory)this).Journal(s);
      }

      public async Task Download (Types.System system)
      {
         // The SOAP client writes into its own Store, which is merged into the system's store
         // after the download.
         SOAP soap      = new SOAP(system.Store);
         bool populated = false;

         // A system without an online SID is resolved through a network download, and only for P25
         // protocols; other protocols do nothing.
         if (system.SID == 0)
         {
            // Only APCOP25 starts a network lookup; the early return means no download or merge
            // happens here for any SID 0 system.
            switch (system.Protocol)
            {
               case Protocols.APCOP25:
                  new Network(this, soap, system).Start();
                  break;
            }
            return;
         }

         // The overwrite warning is asked only for protocols that Band supports; others download
         // without a prompt.
         if (Band.Supports(system.Protocol))
         {
            foreach (Types.Site site in system.SitesByLogID.Values)
            {
               // One site is enough: for example, a site with 3 channels and 1 bandplan sets
               // populated, while sites with channels but no bandplans do not.
               if (site.Channels.Count > 0 && site.Bandplans.Count > 0)  populated = true;
            }

            // Anything but OK in the warning box cancels the download before any network call.
            if (populated && MessageBox.Show(Frame,
                                       Strings.RplEffectsText +
                                       Strings.RplAdviseText,
                                       Strings.DownloadText,
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.OK)
            {
               return;
            }
         }

         // JournalMessage reports progress to the journal and ShowMessage shows notices in message
         // boxes.
         await soap.DownloadSystem(system.SID, system.Store.Sets, JournalMessage, ShowMessage);

         // After the await the code may be off the UI thread; the merge is then posted to the
         // store frame's thread, and soap.Store is not cleared on that path.
         if (Frame.InvokeRequired)  Frame.BeginInvoke(new Action<Store>(system.Store.Merge), soap.Store);
         else
         {
            // On the UI thread the merge runs directly and the downloaded data is then cleared
            // from the SOAP store.
            system.Store.Merge(soap.Store);
            soap.Store.Clear();
         }
      }

      public void Launch (string url)
      {
          // Owner lets the launcher journal a failure.
          Launcher r = new Launcher()
          {
              Url   = url,
              Owner = this
          };

          // Process.Start runs on a thread pool thread so opening the URL does not block the
          // caller.
          ThreadPool.QueueUserWorkItem(r.Run);
      }

      public void Browse (int sid)
      {
         // SystemUrl is a format string that receives the SID at slot 0.
         String url = string.Format (Properties.Resources.SystemUrl, sid);

         Launch (url);
      }

      public static bool StartPosition (Form form, UI.Frame frame)
      {
         // The saved frame gives the top-left point and the size of the window.
         Point   p               = new Point (frame.Left, frame.Top);
         Size    s               = new Size  (frame.Wide, frame.High);
         Rectangle region        = new Rectangle (p, s);
         Screen[] screens        = Screen.AllScreens;
         bool    completed       = false;

         // The start position is set to Manual even when the saved frame is rejected, so the form
         // keeps its designer Location and Size.
         form.StartPosition      = FormStartPosition.Manual;

         // A zero or negative width or height rejects the saved frame outright.
         if (s.Height > 0 && s.Width > 0)
         {
            for (int i = 0; i < screens.Length; i++)
            {
               Screen screen     = screens[i];
               Rectangle bounds  = screen.Bounds;

               if (bounds.IntersectsWith (region))
               {
                  // Only the top-left point decides: for Left 100, Top 50 on a screen with bounds
                  // 0,0,1920,1080 the point is inside, so the form is placed at 100,50; a point
                  // left of every screen is rejected.
                  if (bounds.Contains (p))   completed = true;
               }
            }
         }
         // The return value tells the caller whether the saved position was applied.
         if (completed)
         {
            form.Location        = p;
            form.Size            = s;
         }

         return completed;
      }
//----------------------------------------------------------------------------

      public Action<int,bool,bool,int,int> Tone
      {
         get   { return tone; }
         set   { tone = value; }
      }

      void IFactory.Issue (object source, Annunciators ring)
      {
         DateTime                alert;
         int                     i;

         // None never alerts and sets no throttle.
         if (ring == Annunciators.None)   return;

         // A source that alerted less than two seconds ago is ignored; sources are keyed by
         // GetHashCode, so two sources with equal hash codes share one slot.
         if (   alerts.TryGetValue(source.GetHashCode(), out alert)
             && alert > DateTime.Now)     return;

         // The guard time is written before any tone plays, so a second call during playback is
         // ignored.
         alert          = DateTime.Now + TimeSpan.FromSeconds(2D);

         alerts[source.GetHashCode()] = alert;

         // Values up to Annunciators.Blink play nothing but still start the guard.
         if (   Tone != null
             && ring > Annunciators.Blink)
         {
            switch (ring)
            {
            // In every sequence the first call passes true as the second argument and the last
            // passes true as the third, marking the start and end; Ring makes 8 calls, alternating
            // 330 and 480 in the fourth argument.
            case Annunciators.Ring:
               Tone(33, true, false, 330, 0);
               for (i = 0; i < 3; i++)
               {
                  Tone(33, false, false, 480, 0);
                  Tone(33, false, false, 330, 0);
               }
               Tone(33, false, true, 480, 0);
               break;
            // Gong makes 8 calls alternating 330 and 440 in the fourth argument, with 66 instead
            // of 33 in the first.
            case Annunciators.Gong:
               Tone(66, true, false, 330, 0);
               Tone(66, false, false, 440, 0);
               Tone(66, false, false, 330, 0);
               Tone(66, false, false, 440, 0);
               Tone(66, false, false, 330, 0);
               Tone(66, false, false, 440, 0);
               Tone(66, false, false, 330, 0);
               Tone(66, false, true, 440, 0);
               break;
            case Annunciators.Whoop:
               Tone(33, true, false, 300, 0);
               // The fourth argument climbs by 30 each step: i from 1 to 8 gives 330 up to 540,
               // and the closing call uses 570.
               for (i = 1; i < 9; i++)    Tone(33, false, false, 300 + (i * 30), 0);
               Tone(33, false, true, 570, 0);
               break;
            // Any other value above Blink plays three calls with 0 in the middle.
            default:
               Tone(100, true, false, 440, 0);
               Tone(100, false, false, 0, 0);
               Tone(100, false, true, 440, 0);
               break;
            }
            // After a sequence plays, the method returns before the pruning below, so expired
            // entries are removed only on calls that play nothing.
            return;
         }

         // Expired keys are gathered first and removed after the loop, because the dictionary
         // cannot change while it is enumerated.
         List<int> ex   = new List<int>();

         foreach (KeyValuePair<int, DateTime> pair in alerts)
         {
            if (pair.Value < DateTime.Now)   ex.Add(pair.Key);
         }

         foreach (int x in ex)   alerts.Remove(x);
      }

      bool IFactory.Target (Channel channel, out Address target)
      {
         // A channel with no targets returns false with target set to null.
         if (channel.Targets.Count > 0)
         {
            // The index advances with each Blink: with 3 targets and blinks at 7, 7 % 3 gives
            // target 1.
            int i = blinks % channel.Targets.Count;

            target = channel.Targets[i];
            return true;
         }
         target = null;
         return false;
      }

      void IFactory.Blink()
      {
         // Each call flips the store's Dark flag and advances the counter used by Target.
         Store store = Container.Store;
         store.Dark = !store.Dark;
         blinks++;
         foreach (Radio radio in store.Radios.Values)
         {
            if (!radio.Active)   continue;

            foreach (VFO vfo in radio.VFOs)
            {
               frmSite siteForm;

               // Only active radios' Signal VFOs that are on a channel with a site, whose site
               // window is open and whose Hertz is non-zero, are processed.
               if (vfo.Role != Roles.Signal)continue;
               if (vfo.Current == null)           continue;
               if (vfo.Current.Site == null)      continue;
               if (!siteForms.TryGetValue(vfo.Current.Site, out siteForm))  continue;
               if (vfo.Current.Hertz == 0L)       continue;

               // Each active channel of that site gets at most one notice per tick.
               foreach (Channel latestChannel in vfo.Current.Site.Channels.Values)
               {
                  if (!latestChannel.Active)    continue;

                  // A source with calls takes priority: NOTIFY is raised and target checks are
                  // skipped for that channel.
                  if (   latestChannel.Source != null
                      && latestChannel.Source.Calls != Annunciators.None)
                  {
                     latestChannel.fireChanged("NOTIFY");
                     continue;
                  }

                  if (latestChannel.Targets.Count <= 0)   continue;

                  // A channel with several targets raises BLINK and then ends the scan of this
                  // site's channels, so later channels get no notice this tick.
                  if (latestChannel.Targets.Count != 1)
                  {
                     latestChannel.fireChanged("BLINK");
                     break;
                  }

                  // With exactly one target, ACTIVE is raised only if that target has calls.
                  if (latestChannel.Targets[0].Calls != Annunciators.None)   latestChannel.fireChanged("ACTIVE");
               }
            }
         }
      }

      /// <summary>
      /// Ends the journal's log file; the start calls it last, once the configuration is saved.
      /// </summary>
      public void CloseLog()
      {
         // Journal and Trace write to this writer, so any call to them after this one would write
         // to a closed log.
         log.Close();
      }

      public void Shutdown()
      {
         // Windows are closed one kind after another, VFO windows included, each from a copy
         // because the FormClosed handlers remove entries during the loop; the maps are not
         // cleared here.
         List<frmSite> sites = new List<frmSite>(siteForms.Values);
         foreach (frmSite site in sites)  site.Close();

         List<frmSystem> systems = new List<frmSystem>(systemForms.Values);
         foreach (frmSystem system in systems) system.Close();

         List<frmGroup> groups = new List<frmGroup>(groupForms.Values);
         foreach (frmGroup group in groups)  group.Close();

         List<frmUser> users = new List<frmUser>(userForms.Values);
         foreach (frmUser user in users)  user.Close();

         List<frmChannel> channels = new List<frmChannel>(channelForms.Values);
         foreach (frmChannel channel in channels)  channel.Close();

         List<frmVFO> vfos = new List<frmVFO>(vfoForms.Values);
         foreach (frmVFO vfo in vfos) vfo.Close();

         List<frmRadio> radios = new List<frmRadio>(radioForms.Values);
         foreach (frmRadio radio in radios)  radio.Close();

         // Radios running at shutdown are stopped and marked to start again next time; radios not
         // running are marked not to.
         foreach (Types.Radio radio in Container.Store.Radios.Values)
         {
            if (radio.Active)
            {
               try
               {
                  radio.Stop();
               }
               catch (Exception ex)
               {
                  // A failed stop is reported with the radio's type, model and label, and shutdown
                  // carries on with the remaining radios.
                  MessageBox.Show(ex.Message, string.Format(PleaseRestartRadio_1, radio.Type, radio.Model, radio.Label), MessageBoxButtons.OK);
               }
               finally
               {
                  // Because this is in finally, a radio that was active keeps AutoStart set even
                  // when Stop throws.
                  radio.AutoStart = true;
               }
            }
            else
            {
               radio.AutoStart = false;
            }
         }
      }
//----------------------------------------------------------------------------

      void IFactory.Journal (string comment)
      {
         // Every Journal overload shows the entry in the store frame and then writes the same
         // fields to the log file.
         Format.Journal f1 = new Format.Journal(comment);

         Frame.Journal(f1);

         // The overloads differ only in the first format piece and in the Format.Journal
         // constructor they call.
         TextWriter writer =        log;
         // The four format pieces are joined into one composite format with slots for stamp,
         // class, ID and comment.
         writer.WriteLine           (Tr59
                                    + Tr60
                                    + Tr61
                                    + Tr62, f1.Stamp, f1.Class, f1.ID, f1.Comment);
      }

      void IFactory.Journal (Radio radio, string comment)
      {
         Format.Journal f1 = new Format.Journal(radio, comment);

         Frame.Journal(f1);

         TextWriter writer =        log;
         writer.WriteLine           (Tr58
                                    + Tr60
                                    + Tr61
                                    + Tr62, f1.Stamp, f1.Class, f1.ID, f1.Comment);
      }

      void IFactory.Journal (VFO vfo, string comment)
      {
         Format.Journal f1 = new Format.Journal(vfo, comment);

         Frame.Journal(f1);

         TextWriter writer =        log;
         writer.WriteLine           (Tr58
                                    + Tr60
                                    + Tr61
                                    + Tr62, f1.Stamp, f1.Class, f1.ID, f1.Comment);
      }

      void IFactory.Journal (Group group, string comment)
      {
         Format.Journal f1 = new Format.Journal(group, comment);

         Frame.Journal(f1);

         TextWriter writer =        log;
         writer.WriteLine           (Tr56
                                    + Tr60
                                    + Tr61
                                    + Tr62, f1.Stamp, f1.Class, f1.ID, f1.Comment);
      }

      void IFactory.Journal (User user, string comment)
      {
         Format.Journal f1 = new Format.Journal(user, comment);

         Frame.Journal(f1);

         TextWriter writer =        log;
         writer.WriteLine           (Tr58
                                    + Tr60
                                    + Tr61
                                    + Tr62, f1.Stamp, f1.Class, f1.ID, f1.Comment);
      }

      void IFactory.Journal (Channel channel, string comment)
      {
         Format.Journal f1 = new Format.Journal(channel, comment);

         Frame.Journal(f1);

         TextWriter writer =        log;
         writer.WriteLine           (Tr58
                                    + Tr60
                                    + Tr61
                                    + Tr62, f1.Stamp, f1.Class, f1.ID, f1.Comment);
      }

      void IFactory.Journal (Site site, string comment)
      {
         Format.Journal f1 = new Format.Journal(site, comment);

         Frame.Journal(f1);

         TextWriter writer =        log;
         writer.WriteLine           (Tr56
                                    + Tr60
                                    + Tr61
                                    + Tr62, f1.Stamp, f1.Class, f1.ID, f1.Comment);
      }

      void IFactory.Journal (Types.System system, string comment)
      {
         Format.Journal f1 = new Format.Journal(system, comment);

         Frame.Journal(f1);

         TextWriter writer =        log;
         writer.WriteLine           (Tr56
                                    + Tr60
                                    + Tr61
                                    + Tr62, f1.Stamp, f1.Class, f1.ID, f1.Comment);
      }

      void IFactory.Journal (object owner, string comment)
      {
         IFactory _this = this;

         // Matching uses exact runtime type equality, so a subclass of any listed type falls to
         // the plain comment overload; a null owner throws at GetType.
         switch (owner.GetType())
         {
            case Type y when (y == typeof(Types.VFO)):
               _this.Journal         (owner as VFO, comment);
               break;

            case Type y when (y == typeof(Types.Radio)):
               _this.Journal         (owner as Types.Radio, comment);
               break;

            case Type y when (y == typeof(Types.Channel)):
               _this.Journal         (owner as Types.Channel, comment);
               break;

            case Type y when (y == typeof(Types.Site)):
               _this.Journal         (owner as Types.Site, comment);
               break;

            case Type y when (y == typeof(Types.System)):
               _this.Journal         (owner as Types.System, comment);
               break;

            case Type y when (y == typeof(Types.User)):
               _this.Journal         (owner as Types.User, comment);
               break;

            case Type y when (y == typeof(Types.Group)):
               _this.Journal         (owner as Types.Group, comment);
               break;

            default:
               _this.Journal         (comment);
               break;
         }
      }

      void IFactory.Journal (string comment, Exception ex)
      {
         IFactory _this = this;

         // Writes two entries, the comment and then the exception message; the stack trace is not
         // recorded.
         _this.Journal              (comment);
         _this.Journal              (ex.Message);
      }

      void IFactory.Trace (string comment)
      {
         TextWriter writer =        log;
         // Trace writes to the log file only; nothing appears in the store frame.
         writer.WriteLine           (Tr63, comment);
      }
//----------------------------------------------------------------------------

      private void MergeGroups (List<Group.Pair> list)
      {
         // The dialog is modal, so the merge callback returns only after the user closes it.
         if (list.Count > 0)
         {
            MergeGroup dialog = new MergeGroup(this, list, Origins.Local);

            dialog.ShowDialog();
         }
      }

      private void MergeUsers (List<User.Pair> list)
      {
         if (list.Count > 0)
         {
            MergeUser dialog = new MergeUser(this, list, Origins.Local);

            dialog.ShowDialog();
         }
      }

      private void MergeSites (List<Site.Pair> list)
      {
         if (list.Count > 0)
         {
            MergeSite dialog = new MergeSite(this, list, Origins.Local);

            dialog.ShowDialog();
         }
      }

      /// <summary>
      /// Handles systems with no SID: it asks the service for candidate systems, lets the user
      /// choose when there are several, then downloads and merges the chosen one.
      /// </summary>
      private class Network
      {
         private SOAP            soap;
         private Types.System    system;
         private Factory         factory;

         public Network (Factory factory, SOAP soap, Types.System system)
         {
            this.soap      = soap;
            this.system    = system;
            this.factory   = factory;
         }

         public async void Start()
         {
             // Pick receives the candidate list and Notify shows notices; Start is async void, so
             // its caller cannot wait for it to finish.
             await soap.DownloadNetwork(
                                    system.ID,
                                    system.Protocol,
                                    system.Store.Sets,
                                    Pick,
                                    Notify);
         }

         private void Notify (string txt)
         {
            MessageBox.Show (txt, Strings.ResizeText);
         }

         private void Report (string txt)
         {
            // Progress text goes through the container's factory journal.
            system.Store.Container.Factory.Journal(txt);
         }

         private void Pick (List<Types.System> list)
         {
            // Several candidates open a chooser on the store frame's thread; a single candidate is
            // fetched right away without asking.
            if (list.Count > 1)
            {
               if (factory.Frame.InvokeRequired)
               {
                  factory.Frame.BeginInvoke (new Action<List<Types.System>>(Choose), list);
               }
               else        Choose (list);
            }
            else Fetch (list[0].SID);
         }

         private void Choose (List<Types.System> list)
         {
            PickOne pick  = new PickOne(factory, list);
            // Only OK fetches; cancelling the chooser ends the lookup with nothing merged.
            if (pick.ShowDialog() == DialogResult.OK)
            {
               Fetch (pick.Choice.SID);
            }
         }

         private async void Fetch(int choice)
         {
            // Both branches download the same way; they differ only in how the merge reaches the
            // UI thread.
            if (factory.Frame.InvokeRequired)
            {
               await soap.DownloadSystem(choice, system.Store.Sets, Report, Notify);

               // The merge goes into the container's store and is posted to the frame's thread,
               // since this branch runs off it.
               factory.Frame.BeginInvoke(new Action<Store>(factory.Container.Store.Merge), soap.Store);
            }
            else
            {
               await soap.DownloadSystem(choice, system.Store.Sets, Report, Notify);

               factory.Container.Store.Merge(soap.Store);
            }
         }
      }

      /// <summary>
      /// Holds the URL and owner for one thread pool launch, so the pool callback needs nothing
      /// else.
      /// </summary>
      private sealed class Launcher
      {
         public string  Url;
         public Factory Owner;

         public Launcher()
         {
         }

         internal void Run(object state)
         {
            try
            {
               ProcessStartInfo processStartInfo = new ProcessStartInfo();
               // The URL is passed as the file name so the shell opens it with the verb named by
               // the Browse resource.
               processStartInfo.Verb             = Resources.Browse;
               processStartInfo.FileName         = Url;
               Process.Start(processStartInfo);
            }
            catch (Exception exception)
            {
               ((IFactory)Owner).Journal(string.Format(Failed_on_1, Url), exception);
            }
         }
      }
   }
}
