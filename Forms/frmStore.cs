/*
 * Implements the main window: a tab control holds an options property grid and read-only grids for
 * systems, archives, radios, VFOs and the journal, each bound to a table built over the shared
 * store in Bind. The constructor makes the journal table and restores the window placement. OnLoad
 * binds every grid, starts the auto-start radios and registers for device-interface notifications.
 * WndProc turns device arrival and removal into one delayed container refresh on a pool thread,
 * which comes back to the UI thread through BeginInvoke. Toolbar handlers act on the selected
 * rows. OnFormClosed writes the placement and grid layouts back into the store.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Forms {
  /// <summary>
  /// Main window. The grids are bound to table objects built over the shared store in OnLoad, so
  /// none of the handlers below may run before the form has loaded.
  /// </summary>
  public class frmStore : Form {
    /// <summary>
    /// Message and event codes compared in WndProc. DBT_DEVTYP_DEVICEINTERFACE is also written into
    /// the notification filter's device-type field.
    /// </summary>
    private const int
      DBT_DEVTYP_DEVICEINTERFACE = 5,
      WM_DEVICECHANGE = 0x219,
      DBT_DEVICEARRIVAL = 0x8000,
      DBT_DEVICEREMOVECOMPLETE = 0x8004;
    /// <summary>
    /// The message and flag values WndProc tests for session end. The flags are masked against
    /// LParam, so more than one can match at once.
    /// </summary>
    private static uint WM_QUERYENDSESSION = 0x11;
    private static uint ENDSESSION_CLOSEAPP = 0x1;
    private static uint ENDSESSION_CRITICAL = 0x40000000;
    private static uint ENDSESSION_LOGOFF = 0x80000000;

    /// <summary>
    /// Called once from OnLoad with this window's handle and an unmanaged copy of the filter
    /// struct. The returned handle is kept in classNotification.
    /// </summary>
    [DllImport("user32.dll",
      CharSet = CharSet.Auto,
      CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    public static extern IntPtr RegisterDeviceNotification(
      IntPtr hRecipient,
      IntPtr Filter,
      uint Flags);

    /// <summary>
    /// Called from OnFormClosed to release the handle that OnLoad kept.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool UnregisterDeviceNotification(IntPtr Handle);

    /// <summary>
    /// This layout is handed to RegisterDeviceNotification as the filter. dbcc_size must hold the
    /// marshalled size of the struct, which OnLoad sets. The name field is fixed at 255 characters
    /// so that the size is constant.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    public struct DEV_BROADCAST_DEVICEINTERFACE
    {
      /// <summary>
      /// Byte size of the whole marshalled struct. OnLoad fills it from Marshal.SizeOf before the
      /// struct is copied out.
      /// </summary>
      public int    dbcc_size;
      public int    dbcc_devicetype;
      public int    dbcc_reserved;
      /// <summary>
      /// OnLoad sets this from GUID_IO_DEVINTERFACE, the one interface class this window asks to
      /// hear about.
      /// </summary>
      public Guid   dbcc_classguid;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
      public string dbcc_name;
    }

    /// <summary>
    /// Parameterless delegate that lets BeginInvoke run _UpdateRadios on the UI thread.
    /// </summary>
    private delegate void UpdateHandler();

    /// <summary>
    /// Class GUID put into the registration filter in OnLoad.
    /// </summary>
    private Guid GUID_IO_DEVINTERFACE = new Guid("884b96c3-56ef-11d1-bc8c-00a0c91405dd");
    /// <summary>
    /// Handle returned by RegisterDeviceNotification. It stays IntPtr.Zero if that call threw one
    /// of the two caught exceptions.
    /// </summary>
    private IntPtr classNotification = IntPtr.Zero;

    /// <summary>
    /// The same object is exposed as Types.IFactory through the Factory property. Handlers use that
    /// property for Activate and Journal, and use this field for Options, Launch, Download, Browse
    /// and Shutdown.
    /// </summary>
    private Factory _factory;
    /// <summary>
    /// Created in the constructor. The other four tables are created in OnLoad and are replaced by
    /// new instances whenever a handler rebuilds a grid's data source.
    /// </summary>
    private Table.Journal _journal;
    private Table.Archive _archive;
    private Table.System _systems;
    private Table.Radio _radios;
    private Table.VFO _vfos;
    /// <summary>
    /// Set while a device arrival or removal refresh is queued, and cleared on the UI thread in
    /// _UpdateRadios. Any further device messages that arrive in the meantime start no second
    /// refresh.
    /// </summary>
    private bool _refreshQueued;

    /// <summary>
    /// Disposed in Dispose when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TabControl tabControl;
    private TabPage tabOptions;
    private PropertyGrid propertyOptions;
    private TabPage tabSystems;
    private TabPage tabArchive;
    private SourceGrid.DataGrid gridArchive;
    private SourceGrid.DataGrid gridSystems;
    private TabPage tabRadios;
    private SourceGrid.DataGrid gridRadios;
    private ToolStrip toolRadios;
    private ToolStripButton radiosForums;
    private ToolStripButton radiosFolder;
    private ToolStripSeparator radiosSep2;
    private ToolStripButton radiosStart;
    private ToolStripButton radiosStop;
    private ToolStripSeparator radiosSep1;
    private ToolStripButton radiosRefresh;
    private ToolStripSeparator radiosSep3;
    private ToolStrip toolSystems;
    private ToolStripButton systemsForums;
    private ToolStripButton systemsImport;
    private ToolStripButton systemsDownload;
    private ToolStripSeparator systemsSep1;
    private ToolStripButton systemsColors;
    private ToolStripButton systemsEdit;
    private ToolStripButton systemsCreate;
    private ToolStripButton systemsDelete;
    private ToolStripButton systemsOpen;
    private ToolStripSeparator systemsSep2;
    private ToolStripButton systemsClone;
    private ToolStrip toolArchive;
    private ToolStripButton archiveForums;
    private ToolStripButton archiveFolder;
    private ToolStripSeparator archiveSep1;
    private ToolStripButton archiveRestore;
    private ToolStripButton archiveSave;
    private ToolStripSeparator archiveSep2;
    private ToolStripButton archiveRefresh;
    private ToolStripButton systemsAbout;
    private ToolStripButton radiosEdit;
    private ToolStripButton radiosRemove;
    private ToolStripButton radiosOpen;
    private ToolStripSeparator radiosSep4;
    private ToolStripButton radiosAbout;
    private ToolStripButton radiosOptions;
    private ToolStripButton archiveAbout;
    private ToolStripButton systemsBrowse;
    private ToolStripButton archiveDelete;
    private TabPage tabVFOs;
    private SourceGrid.DataGrid gridVFOs;
    private ToolStrip toolVFOs;
    private ToolStripButton vfosOpen;
    private ToolStripButton vfosAvailable;
    private ToolStripButton vfosHold;
    private ToolStripButton vfosForums;
    private ToolStripButton vfosAbout;
    private ToolStripButton vfosEdit;
    private TabPage tabJournal;
    private SourceGrid.DataGrid gridJournal;

    /// <summary>
    /// The shared store, set once in the constructor. Every table, layout and frame value on this
    /// form is read from it or written back to it.
    /// </summary>
    public Types.Store Bind { get; private set; }
    private Types.IFactory Factory {
      get {
        return _factory;
      }
    }
    /// <summary>
    /// Handlers for size and location are attached only after the saved placement has been applied,
    /// so applying it does not write the same values back into Bind.Frame.
    /// </summary>
    public frmStore(Factory factory, Types.Store store) {
      InitializeComponent();
      _factory = factory;
      StartPosition = FormStartPosition.Manual;
      Bind = store;
      // Made here, not in OnLoad, so that journal entries made while loading are kept.
      _journal = new Table.Journal(Bind);
      Forms.Factory.StartPosition(this, Bind.Frame);
      SizeChanged += OnSizeChanged;
      LocationChanged += OnLocationChanged;
      Text = string.Format(Text, Assembly.GetExecutingAssembly().GetName().Version.ToString(4));
    }

    /// <summary>
    /// Bound to the Load event in InitializeComponent. For each data grid it follows the same
    /// pattern: set it read-only, assign its table, apply the saved layout, then attach the
    /// right-click column menu and the double-click activation.
    /// </summary>
    private void OnLoad(object sender, EventArgs args) {
      // Journal posts through this context when it is called from another thread, so it must be
      // captured here on the UI thread before any radio is started.
      Bind.Context = SynchronizationContext.Current;
      // The options grid edits _factory.Options directly. The saved splitter position is restored
      // later, through RestoreSplit.
      propertyOptions.PropertySort = PropertySort.Categorized;
      propertyOptions.SelectedObject = _factory.Options;
      global::Controls.Theme.Apply(propertyOptions, Bind.Theme.Info);
      gridJournal.ReadOnly = true;
      gridJournal.DataSource = _journal;
      global::Controls.Theme.Apply(gridJournal, Bind.uiJournal);
      _systems = new Table.System(Bind);
      gridSystems.ReadOnly = true;
      gridSystems.DataSource = _systems;
      global::Controls.Theme.Apply(gridSystems, Bind.uiSystems);
      gridSystems.MouseClick += OnUISystemsColumns;
      gridSystems.MouseDoubleClick += OnUISystemsActivate;
      _radios = new Table.Radio(Bind);
      gridRadios.ReadOnly = true;
      gridRadios.DataSource = _radios;
      global::Controls.Theme.Apply(gridRadios, Bind.uiRadios);
      gridRadios.MouseClick += OnUIRadiosColumns;
      gridRadios.MouseDoubleClick += OnUIRadiosActivate;
      _archive = new Table.Archive(Bind);
      gridArchive.ReadOnly = true;
      gridArchive.DataSource = _archive;
      global::Controls.Theme.Apply(gridArchive, Bind.uiArchive);
      gridArchive.MouseClick += OnUIArchiveColumns;
      _vfos = new Table.VFO(Bind);
      gridVFOs.ReadOnly = true;
      gridVFOs.DataSource = _vfos;
      global::Controls.Theme.Apply(gridVFOs, Bind.uiVFOs);
      gridVFOs.MouseClick += OnUIVFOsColumns;
      gridVFOs.MouseDoubleClick += OnUIVFOsActivate;
      // The edit button icon follows the grid's read-only state. The same ternary is used in the
      // toggle handlers, so all of them stay in step.
      radiosEdit.Image = gridRadios.ReadOnly ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
      systemsEdit.Image = gridSystems.ReadOnly ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
      // From here on, radios the store adds only cause the radios grid to be redrawn.
      Bind.RadioAdded += OnRadiosUpdate;
      _factory.Options.Change += OnOptionsChange;
      // Only adds a journal entry. Nothing else here depends on the role.
      if(new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator)) {
        Journal(new Format.Journal("Running as Administrator"));
      }
      // Restores the property grid's splitter from the saved theme info, using the form's current
      // width.
      global::Controls.Theme.RestoreSplit(propertyOptions, Bind.Theme.Info, Width);
      // Radios are started only after every grid is bound, so rows and journal entries they raise
      // already have somewhere to go.
      foreach(var radio in Bind.Radios.Values) {
        if(radio.AutoStart) {
          radio.Start();
        }
      }
      // Applies the current options theme to every tab and grid. This runs after the saved
      // per-grid layouts were applied above.
      Update(_factory.Options);
      // The filter asks for device interface notifications of one class to be sent to this
      // window's handle, with flags 0. The unmanaged copy is freed right after registration. The
      // handle that is kept is released again in OnFormClosed.
      var d = new DEV_BROADCAST_DEVICEINTERFACE();
      // The size comes from the fixed layout, so the same value is used again for the buffer
      // allocation below.
      d.dbcc_size = Marshal.SizeOf(d);
      d.dbcc_classguid = GUID_IO_DEVINTERFACE;
      d.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
      // Unmanaged buffer that holds the filter only for the duration of the registration call.
      IntPtr devHandle = Marshal.AllocHGlobal(Marshal.SizeOf(d));
      Marshal.StructureToPtr(d, devHandle, false);
      try {
        classNotification = RegisterDeviceNotification(Handle, devHandle, 0);
      } catch(Exception e) when(e is DllNotFoundException || e is EntryPointNotFoundException) {
        // No device notifications where user32 is absent: Radios > Refresh rescans by hand.
      }
      Marshal.FreeHGlobal(devHandle);
    }
    /// <summary>
    /// Handles only WM_DEVICECHANGE and WM_QUERYENDSESSION. Every message, handled or not, reaches
    /// base.WndProc at the end.
    /// </summary>
    [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
    protected override void WndProc(ref Message m) {
      if(m.Msg == WM_DEVICECHANGE) {
        // For WM_DEVICECHANGE, WParam carries the event code and only arrival and remove-complete
        // are acted on. Other codes, and events that arrive while a refresh is pending, only pass
        // on to base.WndProc.
        var change = (uint)m.WParam.ToInt32();
        if(change == DBT_DEVICEARRIVAL) {
          if(!_refreshQueued) {
            _refreshQueued = true;
            // The refresh runs on a pool thread, so the message loop is not blocked while the
            // device settles.
            ThreadPool.QueueUserWorkItem(RadioAdd);
            // The journal entry is written only when a refresh is actually queued, so suppressed
            // duplicates leave no trace.
            Factory.Journal("frmStore.WndProc.DBT_DEVICEARRIVAL");
          }
        }
        else if(change == DBT_DEVICEREMOVECOMPLETE) {
          if(!_refreshQueued) {
            _refreshQueued = true;
            // Removal takes the same delayed path as arrival, and both end in _UpdateRadios.
            ThreadPool.QueueUserWorkItem(RadioRemove);
            Factory.Journal("frmStore.WndProc.DBT_DEVICEREMOVECOMPLETE");
          }
        }
      }
      else if(m.Msg == WM_QUERYENDSESSION) {
        // For WM_QUERYENDSESSION, LParam is a bit mask. Logoff and close-app/critical are tested
        // separately, because both may be set at once. The message is only logged here and is then
        // passed on unchanged.
        var flags = m.LParam.ToInt64();
        if((flags & ENDSESSION_LOGOFF) != 0) {
          Factory.Journal("frmStore.WndProc.ENDSESSION_LOGOFF");
        }
        if((flags & (ENDSESSION_CLOSEAPP | ENDSESSION_CRITICAL)) != 0) {
          Factory.Journal("frmStore.WndProc.ENDSESSION_CLOSEAPP");
        }
      }
      // Runs for every message, including the device and end-session messages logged above.
      base.WndProc(ref m);
    }
    /// <summary>
    /// This runs on the UI thread through BeginInvoke. Clearing _refreshQueued last lets the next device event
    /// queue another refresh.
    /// </summary>
    private void _UpdateRadios() {
      // With no container there is nothing to rescan, but the flag is still cleared, so later
      // device events can queue again.
      var container = Bind.Container;
      if(container != null) {
        container.Refresh();
      }
      _refreshQueued = false;
    }
    /// <summary>
    /// Pool-thread callback for device arrival. The state argument is not used.
    /// </summary>
    private void RadioAdd(Object obj) {
      // The delay gives the device time to settle before the container rescans. Any events that
      // arrive during it are dropped by the _refreshQueued check.
      Thread.Sleep(500);
      // BeginInvoke posts to the UI thread and returns at once, so the pool thread does not wait
      // for the refresh.
      this.BeginInvoke(new UpdateHandler(_UpdateRadios), new object[0]);
    }
    /// <summary>
    /// Same delay and hand-off as RadioAdd, for device removal.
    /// </summary>
    private void RadioRemove(Object obj) {
      Thread.Sleep(500);
      this.BeginInvoke(new UpdateHandler(_UpdateRadios), new object[0]);
    }
    /// <summary>
    /// Selects the first page whose caption equals tab exactly, for example "Radios". An unknown
    /// name leaves the current selection as it is.
    /// </summary>
    public void SetTab(string tab) {
      foreach(var page in tabControl.TabPages) {
        if(((Control)page).Text == tab) {
          tabControl.SelectedTab = (TabPage)page;
          return;
        }
      }
    }
    /// <summary>
    /// These four handlers route a grid's mouse click, together with that grid's saved layout
    /// object, to _ShowColumns.
    /// </summary>
    private void OnUIRadiosColumns(object o, MouseEventArgs args) {
      _ShowColumns(args, gridRadios, Bind.uiRadios);
    }
    private void OnUIVFOsColumns(object o, MouseEventArgs args) {
      _ShowColumns(args, gridVFOs, Bind.uiVFOs);
    }
    private void OnUISystemsColumns(object o, MouseEventArgs args) {
      _ShowColumns(args, gridSystems, Bind.uiSystems);
    }
    private void OnUIArchiveColumns(object o, MouseEventArgs args) {
      _ShowColumns(args, gridArchive, Bind.uiArchive);
    }
    /// <summary>
    /// Acts on right clicks only. The column window is shown first and then moved to the click
    /// point, converted from grid to screen coordinates.
    /// </summary>
    private void _ShowColumns(MouseEventArgs args, SourceGrid.DataGrid grid, UI.Grid info) {
      if(args.Button == MouseButtons.Right) {
        var layout = new global::Controls.Columns(grid, info);
        layout.Show();
        layout.DesktopLocation = grid.PointToScreen(args.Location);
      }
    }
    /// <summary>
    /// Returns one store system per selected row, in selection order. The list is empty when
    /// nothing is selected.
    /// </summary>
    private List<Types.System> _CurrentSystems() {
      var systems = new List<Types.System>();
      foreach(var row in gridSystems.SelectedDataRows) {
        systems.Add((row as Format.System).Bind);
      }
      return systems;
    }
    /// <summary>
    /// Returns null unless exactly one row is selected, so a multiple selection disables
    /// single-radio actions.
    /// </summary>
    private Format.Radio _CurrentRadio() {
      var rows = gridRadios.SelectedDataRows;
      if(rows.Length != 1)
        return null;
      return rows[0] as Format.Radio;
    }
    /// <summary>
    /// Same single-selection rule as _CurrentRadio, for the VFO grid.
    /// </summary>
    private Format.VFOFlat _CurrentVFO() {
      var rows = gridVFOs.SelectedDataRows;
      if(rows.Length != 1)
        return null;
      return rows[0] as Format.VFOFlat;
    }
    #region Actions
    #region Radios
    /// <summary>
    /// Handles double clicks. Only the left button opens the radio under the pointer, and other
    /// buttons do nothing.
    /// </summary>
    private void OnUIRadiosActivate(object m, MouseEventArgs args) {
      int row;
      if(args.Button == MouseButtons.Left) {
        var position = gridRadios.MouseCellPosition;
        // MouseCellPosition counts the fixed header rows. Subtracting them gives the data index,
        // and a negative value means the header was clicked, which is ignored.
        row = position.Row - gridRadios.FixedRows;
        if(row < 0)
          return;
        // The header-adjusted index addresses the table directly, so the row opened is the one
        // under the pointer, not the selected one.
        var dataRow = gridRadios.DataSource[row];
        var wrapper = dataRow as Format.Radio;
        Factory.Activate(wrapper.Bind);
        return;
      }
    }
    /// <summary>
    /// Opens the VFO under the pointer, using the same header arithmetic as the radios grid.
    /// </summary>
    private void OnUIVFOsActivate(object m, MouseEventArgs args) {
      int row;
      if(args.Button == MouseButtons.Left) {
        var position = gridVFOs.MouseCellPosition;
        row = position.Row - gridVFOs.FixedRows;
        if(row < 0)
          return;
        var dataRow = gridVFOs.DataSource[row];
        var wrapper = dataRow as Format.VFOFlat;
        Factory.Activate(wrapper.Bind);
        return;
      }
    }

    /// <summary>
    /// Opens the system under the pointer with the "UI" argument, like the Open button.
    /// </summary>
    private void OnUISystemsActivate(object m, MouseEventArgs args) {
      int row;
      if(args.Button == MouseButtons.Left) {
        var position = gridSystems.MouseCellPosition;
        row = position.Row - gridSystems.FixedRows;
        if(row < 0)
          return;
        var dataRow = gridSystems.DataSource[row];
        var wrapper = dataRow as Format.System;
        Factory.Activate(wrapper.Bind, "UI");
        return;
      }
    }
    #endregion

    /// <summary>
    /// Reacts only to the "Debug" option. The options theme is applied first and the saved layout
    /// after it, so the saved columns win, and then a fresh table replaces the old one.
    /// </summary>
    private void OnOptionsChange(Format.Options options, string name) {
      if(name == "Debug") {
        global::Controls.Theme.Apply(gridSystems, options);
        global::Controls.Theme.Apply(gridSystems, Bind.uiSystems);
        gridSystems.DataSource = _systems = new Table.System(Bind);
      }
    }

    /// <summary>
    /// A negative row or column index comes from a header click and is ignored. The row index
    /// addresses _systems directly.
    /// </summary>
    private void OnUISystemsCellDoubleClick(object m, DataGridViewCellEventArgs args) {
      int row = args.RowIndex;
      int col = args.ColumnIndex;
      if(row < 0)
        return;
      if(col < 0)
        return;
      var wrapper = _systems[row] as Format.System;
      if(wrapper == null)
        return;
      Factory.Activate(wrapper.Bind, "UI");
    }

    /// <summary>
    /// Bound to FormClosed. It saves placement and layouts into Bind, then releases the device
    /// notification.
    /// </summary>
    private void OnFormClosed(object m, FormClosedEventArgs args) {
      // The stored bounds are only updated when the window is not minimized. This keeps the
      // minimized geometry from being saved. The Minimized flag is still reset, so the next start
      // opens normally.
      if(WindowState != FormWindowState.Minimized) {
        Bind.Frame.Top = Location.Y;
        Bind.Frame.Left = Location.X;
        Bind.Frame.Wide = Size.Width;
        Bind.Frame.High = Size.Height;
      }
      Bind.Frame.Minimized = false;
      // Mirrors the Apply calls in OnLoad, writing each grid's current layout back into the
      // store's UI objects.
      global::Controls.Theme.Save(propertyOptions, Bind.Theme.Info);
      global::Controls.Theme.Save(gridSystems, Bind.uiSystems);
      global::Controls.Theme.Save(gridArchive, Bind.uiArchive);
      global::Controls.Theme.Save(gridRadios, Bind.uiRadios);
      global::Controls.Theme.Save(gridVFOs, Bind.uiVFOs);
      try {
        // Releases the handle kept by OnLoad. The same library-missing exceptions as at
        // registration are swallowed.
        UnregisterDeviceNotification(classNotification);
      } catch(Exception e) when(e is DllNotFoundException || e is EntryPointNotFoundException) {
      }
    }

    /// <summary>
    /// Applies one options object to every tab, the property grid and all five data grids. OnLoad
    /// calls it with the factory's options.
    /// </summary>
    public void Update(Format.Options options) {
      global::Controls.Theme.Apply(tabControl, options);
      global::Controls.Theme.Apply(tabArchive, options);
      global::Controls.Theme.Apply(tabOptions, options);
      global::Controls.Theme.Apply(tabRadios, options);
      global::Controls.Theme.Apply(tabVFOs, options);
      global::Controls.Theme.Apply(tabSystems, options);
      global::Controls.Theme.Apply(propertyOptions, options);
      global::Controls.Theme.Apply(gridVFOs, options);
      global::Controls.Theme.Apply(gridRadios, options);
      global::Controls.Theme.Apply(gridSystems, options);
      global::Controls.Theme.Apply(gridArchive, options);
      global::Controls.Theme.Apply(gridJournal, options);
    }

    /// <summary>
    /// Bound to FormClosing and shows the prompt on every close request.
    /// </summary>
    private void OnFormClosing(object m, FormClosingEventArgs args) {
      var result = MessageBox.Show("Do you really want to close the application?", "Close Application", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
      // YesNo only returns Yes or No. Any answer other than Yes cancels the close, and the factory
      // is shut down only after confirmation.
      if(result != DialogResult.OK && result != DialogResult.Yes) {
        args.Cancel = true;
        return;
      }
      args.Cancel = false;
      // Shutdown runs only on the confirmed path, before the form closes.
      _factory.Shutdown();
    }

    /// <summary>
    /// Start, Stop and Open each act on the single selected radio and do nothing otherwise.
    /// </summary>
    private void OnUIRadiosStart(object m, EventArgs args) {
      var sel = _CurrentRadio();
      if(sel == null)
        return;
      sel.Bind.Start();
    }

    private void OnUIRadiosStop(object m, EventArgs args) {
      var sel = _CurrentRadio();
      if(sel == null)
        return;
      sel.Bind.Stop();
    }

    private void OnUIRadiosOpen(object m, EventArgs args) {
      var sel = _CurrentRadio();
      if(sel == null)
        return;
      Factory.Activate(sel.Bind);
    }

    /// <summary>
    /// One selected system uses the single-system Activate overload. Several use the list overload,
    /// and none returns early.
    /// </summary>
    private void OnUISystemsOpen(object m, EventArgs args) {
      var systems = _CurrentSystems();
      if(systems.Count <= 0)
        return;
      if(systems.Count == 1) {
        Factory.Activate(systems[0], "UI");
        return;
      }
      Factory.Activate(systems, "UI");
    }

    /// <summary>
    /// Rescans the container and redraws the grid at once, with no delay and without the
    /// _refreshQueued guard used for device events.
    /// </summary>
    private void OnUIRadiosRefresh(object m, EventArgs args) {
      Bind.Container.Refresh();
      gridRadios.Refresh();
    }
    /// <summary>
    /// Opens the selected radio's folder only if it exists on disk. Otherwise the click does
    /// nothing.
    /// </summary>
    private void OnUIShowRadioFolder(object m, EventArgs args) {
      DirectoryInfo folder;
      var wrapper = _CurrentRadio();
      if(wrapper != null) {
        folder = wrapper.Bind.Folder;
        if(folder.Exists)
          Process.Start(folder.FullName);
      }
    }
    /// <summary>
    /// Passes the store's work path to the shell to open.
    /// </summary>
    private void OnUIShowWorkFolder(object m, EventArgs args) {
      Process.Start(Bind.Work);
    }
    /// <summary>
    /// Rebuilds the archive table and reapplies its layout, the same steps as _RefreshArchive.
    /// </summary>
    private void OnUIArchiveRecount(object m, EventArgs args) {
      gridArchive.DataSource = _archive = new Table.Archive(Bind);
      global::Controls.Theme.Apply(gridArchive, Bind.uiArchive);
    }
    /// <summary>
    /// Modal about box owned by this form.
    /// </summary>
    private void OnUIAbout(object m, EventArgs args) {
      var form = new About();
      form.ShowDialog(this);
    }
    /// <summary>
    /// Hands the store's URL to the factory to open.
    /// </summary>
    private void OnUIForums(object m, EventArgs args) {
      _factory.Launch(Bind.URL);
    }
    /// <summary>
    /// A null task from SaveFolder is replaced by a completed one, so the pool thread's wait
    /// returns at once.
    /// </summary>
    public void Save() {
      var wait = Bind.Container.SaveFolder(Bind) ?? System.Threading.Tasks.Task.CompletedTask;
      // Save must be called on the UI thread, because the context captured here is the one the
      // archive rebuild is posted to.
      var ctx = SynchronizationContext.Current;
      // SaveFolder returns something to wait on. The wait happens on a pool thread, so the UI
      // stays responsive. The archive grid is then rebuilt through the UI context captured above,
      // because grid access must happen on the UI thread.
      ThreadPool.QueueUserWorkItem(delegate {
        try {
          // A failed save is swallowed here, so the archive grid is still rebuilt afterwards.
          wait.Wait();
        } catch (AggregateException) {
        }
        ctx.Post(delegate {
            _RefreshArchive();
          },
          null);
      });
    }
    /// <summary>
    /// Archive Save button.
    /// </summary>
    private void OnUIOptionsSave(object m, EventArgs args) {
      // The config is written before the folder snapshot, so that the snapshot includes it.
      Bind.Container.SaveConfig(Bind);
      Save();
    }

    private void _RefreshArchive() {
      gridArchive.DataSource = _archive = new Table.Archive(Bind);
      global::Controls.Theme.Apply(gridArchive, Bind.uiArchive);
    }

    /// <summary>
    /// Asks first, then requires exactly one selected archive. With none or several, it returns
    /// after the prompt without changing anything.
    /// </summary>
    private void OnUIArchRestore(object m, EventArgs args) {
      if(MessageBox.Show(this, "Do you really want to restore the selected archive?", "Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        return;
      var rows = gridArchive.SelectedDataRows;
      if(rows.Length != 1)
        return;
      var arch = rows[0] as Format.Archive;
      // The radios that are running are recorded before any is stopped, so that only those are
      // started again after the load. Systems are cleared before LoadFolder, so the archive
      // replaces the current set instead of merging into it.
      var active = new List<Types.Radio>();
      foreach(var radio in Bind.Radios.Values) {
        if(radio.Active) {
          active.Add(radio);
        }
      }
      foreach(var radio in active) {
        radio.Stop();
      }
      // Emptied before loading, so systems missing from the archive do not survive the restore.
      Bind.Systems.Clear();
      Bind.Container.LoadFolder(arch.Bind.Info.FullName, Bind);
      // A new table is needed because the old one was built over the systems that were just
      // cleared.
      gridSystems.DataSource = _systems = new Table.System(Bind);
      global::Controls.Theme.Apply(gridSystems, Bind.uiSystems);
      foreach(var radio in active) {
        radio.Start();
      }
    }

    /// <summary>
    /// Archive Delete button. Rows are filtered, the user is asked once, and files are then deleted
    /// one by one.
    /// </summary>
    private void OnUIArchRemove(object m, EventArgs args) {
      var sel = gridArchive.SelectedDataRows;
      var archs = new List<Format.Archive>();
      var question = new StringBuilder();
      // For several rows, the prompt counts the whole selection. Read-only archives and the
      // "Current" revision are left out of the delete list without notice.
      if(sel.Count() > 1) {
        // The count is the raw selection. With three rows selected, of which one is "Current", the
        // prompt says 3 while only two are deleted.
        question.AppendFormat("Do you really want to delete the {0} file(s)?", sel.Count());
      }
      foreach(var row in sel) {
        var arch = row as Format.Archive;
        if(arch == null)
          continue;
        if(arch.Bind.Info.IsReadOnly)
          continue;
        if(arch.Revision == "Current")
          continue;
        archs.Add(arch);
      }
      // Used when zero or one row is selected. With zero rows the prompt still appears, but the
      // delete list is empty.
      if(question.Length <= 0) {
        question.AppendFormat("Do you really want to delete the selected file?");
      }
      if(MessageBox.Show(this, question.ToString(), "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        return;
      foreach(var arch in archs) {
        try {
          arch.Bind.Info.Delete();
          // The row is taken from the table only after the file delete succeeds. If the delete
          // throws, the row stays and the error goes to the journal.
          _archive.RemoveAt(_archive.IndexOf(arch));
        }
        catch(IOException e) {
          // These three exception types are logged the same way and the loop goes on with the next
          // archive. Any other exception leaves the loop.
          Factory.Journal("frmStore.OnUIArchRemove.Remove", e);
        }
        catch(SecurityException e) {
          Factory.Journal("frmStore.OnUIArchRemove.Remove", e);
        }
        catch(UnauthorizedAccessException e) {
          Factory.Journal("frmStore.OnUIArchRemove.Remove", e);
        }
      }
    }
    /// <summary>
    /// Modal color dialog that is given the factory.
    /// </summary>
    private void OnUIExportColors(object m, EventArgs args) {
      var form = new ColorWords(_factory);
      form.ShowDialog(this);
    }
    /// <summary>
    /// Systems Import button. The file dialog is owned by the factory's frame rather than by this
    /// form, and cancelling returns.
    /// </summary>
    private void OnUIArchImport(object m, EventArgs args) {
      Types.Store temp;
      var dlg = new OpenFileDialog();
      dlg.DefaultExt = "xml";
      dlg.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
      dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
      dlg.RestoreDirectory = true;
      dlg.Title = "Import";
      if(dlg.ShowDialog(_factory.Frame) != DialogResult.OK)
        return;
      // The file is parsed into a separate on-disk store. It is merged only if the import reports
      // success, so a failed import leaves Bind untouched, and the temporary store is then
      // emptied.
      temp = new Types.Store(Types.Origins.Import);
      // Import returns whether it succeeded. On false, the temporary store is neither merged nor
      // cleared.
      if(Persist.XML.Import(dlg.FileName, temp)) {
        Bind.Merge(temp);
        temp.Clear();
      }
    }

    /// <summary>
    /// Needs exactly one selected system and an OK from the credentials dialog before the download
    /// is started.
    /// </summary>
    private void OnUISystemsDownload(object m, EventArgs args) {
      var systems = _CurrentSystems();
      if(systems.Count != 1)
        return;
      var credentials = new AskCreds(_factory);
      if(credentials.ShowDialog() != DialogResult.OK)
        return;
      _factory.Download(systems[0]);
    }

    /// <summary>
    /// Modal dialog that is given the store.
    /// </summary>
    private void OnUISystemCreate(object m, EventArgs args) {
      var form = new CreateSystem(Bind);
      form.ShowDialog();
    }
    /// <summary>
    /// Needs exactly one selected system. The copy is added to the set for the source system's
    /// protocol.
    /// </summary>
    private void OnUISystemClone(object m, EventArgs args) {
      ConcurrentDictionary<uint, Types.System> set;
      var systems = _CurrentSystems();
      if(systems.Count != 1) {
        return;
      }
      // Systems are grouped per protocol. A protocol without a set has nothing to clone into.
      if(!Bind.Systems.TryGetValue(systems[0].Protocol, out set))
        return;
      // The clone keeps the source ID if that ID is free in the set. Otherwise the search starts
      // one past the last key in enumeration order and steps upward until a free ID is found. For
      // example, with keys {5, 9}, cloning ID 5 tries 10.
      uint newID = systems[0].ID;
      if(set.ContainsKey(newID)) {
        // Last() enumerates the concurrent dictionary's keys, so the starting point depends on
        // enumeration order, not on the highest ID.
        newID = set.Keys.Last();
        ++newID;
        while(set.ContainsKey(newID))
          ++newID;
      }
      // The copy is made under newID, which is free in the set at this point.
      Bind.clone(newID, systems[0]);
      // This scrolls the systems grid to its end after the clone is added.
      _UpdateGrid(gridSystems);
    }
    /// <summary>
    /// Radios Options button. It shows a notice only when exactly one radio is selected.
    /// </summary>
    private void OnUISystemOptions(object m, EventArgs args) {
      if(_CurrentRadio() == null)
        return;
      MessageBox.Show("The radio options (System) feature has been dropped.", "Deprecated");
    }
    /// <summary>
    /// Needs exactly one selected system with a nonzero SID, which is passed to the factory.
    /// </summary>
    private void OnUISystemsBrowse(object m, EventArgs args) {
      var systems = _CurrentSystems();
      if(systems.Count != 1)
        return;
      // An SID of 0 means there is nothing to browse.
      if(systems[0].SID == 0)
        return;
      _factory.Browse(systems[0].SID);
    }
    /// <summary>
    /// This packs the protocol, cut to its low byte, into bits 32 to 39 and the ID into the low 32
    /// bits. For example, protocol 3 with ID 0x1234 gives 0x300001234. Distinct protocol and ID
    /// pairs give distinct keys as long as the protocol fits in a byte.
    /// </summary>
    private static long SystemKey(Format.System row) {
      // The casts bind before the shift, and the shift before the OR. The uint ID widens to long
      // with no sign extension, so it fills only the low 32 bits.
      return (long)(byte)row.Bind.Protocol << 32 | row.Bind.ID;
    }
    /// <summary>
    /// One system gets a prompt naming it, several get a counted prompt. Each path passes its own
    /// argument to Remove.
    /// </summary>
    private void OnUISystemDelete(object m, EventArgs args) {
      var systems = _CurrentSystems();
      if(systems.Count <= 0) {
        return;
      }
      if(systems.Count == 1) {
        // The formatter for the system's protocol renders the ID for the prompt. The label and
        // protocol are shown beside it, so the user can identify the system.
        var wrapper = Format.Factory.Format(systems[0].Protocol, systems[0].Store);
        // Placeholder 0 is the protocol, 1 the ID as rendered by that protocol's formatter, and 2
        // the label.
        var result = MessageBox.Show(string.Format("Do you really want to delete the {0} system \"{2}\" (ID #{1})?", systems[0].Protocol, wrapper.System(systems[0].ID), systems[0].Label), "Question", MessageBoxButtons.OKCancel);
        if(result != DialogResult.OK)
          return;
        systems[0].Remove("D");
        return;
      }
      var returned = MessageBox.Show(string.Format("Do you really want to delete the selected {0} system(s)?", systems.Count), "Question", MessageBoxButtons.OKCancel);
      if(returned != DialogResult.OK)
        return;
      foreach(var scan in systems) {
        scan.Remove("O");
      }
    }
    /// <summary>
    /// Flips the grid's read-only state and sets the icon with the same expression used in OnLoad.
    /// </summary>
    private void OnUISystemsEdit(object m, EventArgs args) {
      gridSystems.ReadOnly = !gridSystems.ReadOnly;
      systemsEdit.Image = gridSystems.ReadOnly ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
    }
    private void OnUIRadiosEdit(object m, EventArgs args) {
      gridRadios.ReadOnly = !gridRadios.ReadOnly;
      radiosEdit.Image = gridRadios.ReadOnly ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
    }
    /// <summary>
    /// Acts only on a single selected radio.
    /// </summary>
    private void OnUIRadiosRemove(object m, EventArgs args) {
      var selection = _CurrentRadio();
      if(selection == null)
        return;
      // The radio is stopped before it is removed, so nothing is left running for a radio that is
      // gone.
      selection.Bind.Stop();
      selection.Bind.Remove("O");
    }
    /// <summary>
    /// While minimized only the flag is set, so the stored position keeps the last normal location.
    /// </summary>
    private void OnLocationChanged(object m, EventArgs args) {
      if(WindowState != FormWindowState.Minimized) {
        Bind.Frame.Left = Location.X;
        Bind.Frame.Top = Location.Y;
        Bind.Frame.Minimized = false;
        return;
      }
      Bind.Frame.Minimized = true;
    }
    /// <summary>
    /// Same rule as OnLocationChanged: the stored size is left alone while the window is minimized.
    /// </summary>
    private void OnSizeChanged(object m, EventArgs args) {
      if(WindowState != FormWindowState.Minimized) {
        Bind.Frame.High = Size.Height;
        Bind.Frame.Wide = Size.Width;
        Bind.Frame.Minimized = false;
        return;
      }
      Bind.Frame.Minimized = true;
    }
    /// <summary>
    /// Opens the single selected VFO and does nothing otherwise.
    /// </summary>
    private void OnVFOsOpen(object m, EventArgs args) {
      var item = _CurrentVFO();
      if(item == null)
        return;
      Factory.Activate(item.Bind);
    }
    /// <summary>
    /// Needs exactly one selected VFO whose role is Roles.Voice before the store is told it is
    /// available.
    /// </summary>
    private void OnVFOsAvailable(object m, EventArgs args) {
      var item = _CurrentVFO();
      if(item == null)
        return;
      // Both Available and Hold apply only to VFOs in the Monitor role. Other roles are ignored.
      if(item.Bind.Role != Types.Roles.Voice)
        return;
      Bind.Available(item.Bind);
    }

    /// <summary>
    /// Needs one selected VFO with role Roles.Voice and a current call.
    /// </summary>
    private void OnVFOsHold(object m, EventArgs args) {
      Types.VFO vfo;
      Types.Address address, target;
      bool active, held;
      var item = _CurrentVFO();
      if(item == null)
        return;
      vfo = item.Bind;
      if(vfo.Role != Types.Roles.Voice)
        return;
      if(vfo.Current == null)
        return;
      // A missing source counts as not held.
      address = vfo.Current.Source;
      if(address != null) {
        active = address.Hold;
      }
      else
        active = false;
      // Only the first target is considered, and any others are not touched.
      if(vfo.Current.Targets.Count > 0) {
        target = vfo.Current.Targets[0];
      }
      else
        target = null;
      if(target != null) {
        held = target.Hold;
      }
      else
        held = false;
      // This works as a toggle. If neither the source nor the first target is held, the first
      // target is held and added to the holder. If either is held, every held one is released and
      // taken out of the holder. A call with no current call, or with no target while nothing is
      // held, does nothing.
      if(!(active || held)) {
        if(target == null)
          return;
        Bind.Holder.Add(target);
        target.Hold = true;
        return;
      }
      // If both the source and the target are held, one click releases both.
      if(active) {
        address.Hold = false;
        Bind.Holder.Remove(address);
      }
      if(held) {
        target.Hold = false;
        Bind.Holder.Remove(target);
      }
    }
    /// <summary>
    /// Same toggle as for systems and radios, applied to the VFO grid.
    /// </summary>
    private void OnUIVFOsEdit(object m, EventArgs args) {
      gridVFOs.ReadOnly = !gridVFOs.ReadOnly;
      vfosEdit.Image = gridVFOs.ReadOnly ? ToolbarImages.ReadOnly : ToolbarImages.Editable;
    }
    /// <summary>
    /// The cell indexes only filter out header clicks. The VFO opened is the selected one, not
    /// necessarily the clicked cell's row.
    /// </summary>
    private void OnUIVFOsDoubleClick(object m, DataGridViewCellEventArgs args) {
      Format.VFOFlat wrap;
      if(args.ColumnIndex >= 0 && args.RowIndex >= 0) {
        wrap = _CurrentVFO();
        if(wrap == null)
          return;
        Factory.Activate(wrap.Bind);
      }
    }
    #endregion
    /// <summary>
    /// Scrolls a grid to its end. OnUISystemClone calls it after adding a copy.
    /// </summary>
    private void _UpdateGrid(SourceGrid.DataGrid grid) {
      var rows = grid.DataSource;
      // This sets the scroll bar to its last position. For example, with 50 rows and 20 visible,
      // the maximum is 31 and the value is set to 31.
      grid.VScrollBar.Maximum = rows.Count - grid.VisibleRows + 1;
      grid.VScrollBar.Value = grid.VScrollBar.Maximum;
    }
    /// <summary>
    /// Handler for Bind.RadioAdded. It redraws the whole grid whatever radio and name are passed.
    /// </summary>
    private void OnRadiosUpdate(Types.Radio radio, string name) {
      gridRadios.Refresh();
    }
    /// <summary>
    /// Public entry point for journal entries. The stored context is the one captured in OnLoad.
    /// </summary>
    public void Journal(Format.Journal journal) {
      // This may be called from any thread. Off the UI thread the call is re-posted through the
      // stored context, so the journal table is only changed on the UI thread.
      if(InvokeRequired) {
        var context = Bind.Context;
        context.Post(delegate {
            Journal(journal);
          },
        null);
        return;
      }
      // Reached only on the UI thread, either directly or through the posted call.
      _journal.Add(journal);
    }

    /// <summary>
    /// Disposes the designer container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: six tabs with the captions SetTab matches, each data tab holding a
    /// toolbar and its grid. It wires every toolbar button's Click and the form's Load, FormClosing
    /// and FormClosed events to the handlers above.
    /// </summary>
    private void InitializeComponent() {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStore));
      this.tabControl = new TabControl();
      this.tabOptions = new TabPage();
      this.propertyOptions = new PropertyGrid();
      this.tabSystems = new TabPage();
      this.toolSystems = new ToolStrip();
      this.systemsForums = new ToolStripButton();
      this.systemsColors = new ToolStripButton();
      this.systemsSep1 = new ToolStripSeparator();
      this.systemsImport = new ToolStripButton();
      this.systemsDownload = new ToolStripButton();
      this.systemsEdit = new ToolStripButton();
      this.systemsCreate = new ToolStripButton();
      this.systemsDelete = new ToolStripButton();
      this.systemsOpen = new ToolStripButton();
      this.systemsClone = new ToolStripButton();
      this.systemsSep2 = new ToolStripSeparator();
      this.systemsAbout = new ToolStripButton();
      this.systemsBrowse = new ToolStripButton();
      this.gridSystems = new SourceGrid.DataGrid();
      this.tabArchive = new TabPage();
      this.toolArchive = new ToolStrip();
      this.archiveForums = new ToolStripButton();
      this.archiveFolder = new ToolStripButton();
      this.archiveSep1 = new ToolStripSeparator();
      this.archiveRestore = new ToolStripButton();
      this.archiveSave = new ToolStripButton();
      this.archiveSep2 = new ToolStripSeparator();
      this.archiveRefresh = new ToolStripButton();
      this.archiveAbout = new ToolStripButton();
      this.archiveDelete = new ToolStripButton();
      this.gridArchive = new SourceGrid.DataGrid();
      this.tabRadios = new TabPage();
      this.toolRadios = new ToolStrip();
      this.radiosForums = new ToolStripButton();
      this.radiosSep1 = new ToolStripSeparator();
      this.radiosFolder = new ToolStripButton();
      this.radiosSep2 = new ToolStripSeparator();
      this.radiosStart = new ToolStripButton();
      this.radiosStop = new ToolStripButton();
      this.radiosRefresh = new ToolStripButton();
      this.radiosSep3 = new ToolStripSeparator();
      this.radiosEdit = new ToolStripButton();
      this.radiosRemove = new ToolStripButton();
      this.radiosOpen = new ToolStripButton();
      this.radiosOptions = new ToolStripButton();
      this.radiosSep4 = new ToolStripSeparator();
      this.radiosAbout = new ToolStripButton();
      this.gridRadios = new SourceGrid.DataGrid();
      this.tabVFOs = new TabPage();
      this.gridVFOs = new SourceGrid.DataGrid();
      this.toolVFOs = new ToolStrip();
      this.vfosForums = new ToolStripButton();
      this.vfosOpen = new ToolStripButton();
      this.vfosAvailable = new ToolStripButton();
      this.vfosHold = new ToolStripButton();
      this.vfosEdit = new ToolStripButton();
      this.vfosAbout = new ToolStripButton();
      this.tabJournal = new TabPage();
      this.gridJournal = new SourceGrid.DataGrid();
      this.tabControl.SuspendLayout();
      this.tabOptions.SuspendLayout();
      this.tabSystems.SuspendLayout();
      this.toolSystems.SuspendLayout();
      this.tabArchive.SuspendLayout();
      this.toolArchive.SuspendLayout();
      this.tabRadios.SuspendLayout();
      this.toolRadios.SuspendLayout();
      this.tabVFOs.SuspendLayout();
      this.toolVFOs.SuspendLayout();
      this.tabJournal.SuspendLayout();
      this.SuspendLayout();
      //
      // tabControl
      //
      this.tabControl.Alignment = TabAlignment.Bottom;
      this.tabControl.Controls.Add(this.tabOptions);
      this.tabControl.Controls.Add(this.tabSystems);
      this.tabControl.Controls.Add(this.tabArchive);
      this.tabControl.Controls.Add(this.tabRadios);
      this.tabControl.Controls.Add(this.tabVFOs);
      this.tabControl.Controls.Add(this.tabJournal);
      this.tabControl.Dock = DockStyle.Fill;
      this.tabControl.Location = new Point(0, 0);
      this.tabControl.Margin = new Padding(0);
      this.tabControl.Name = "tabControl";
      this.tabControl.Padding = new Point(0, 0);
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new Size(624, 441);
      this.tabControl.TabIndex = 0;
      //
      // tabOptions
      //
      this.tabOptions.Controls.Add(this.propertyOptions);
      this.tabOptions.Location = new Point(4, 4);
      this.tabOptions.Name = "tabOptions";
      this.tabOptions.Padding = new Padding(3);
      this.tabOptions.Size = new Size(616, 415);
      this.tabOptions.TabIndex = 0;
      this.tabOptions.Text = "Options";
      this.tabOptions.UseVisualStyleBackColor = true;
      //
      // propertyOptions
      //
      this.propertyOptions.CategoryForeColor = SystemColors.InactiveCaptionText;
      this.propertyOptions.Dock = DockStyle.Fill;
      this.propertyOptions.Location = new Point(3, 3);
      this.propertyOptions.Margin = new Padding(0);
      this.propertyOptions.Name = "propertyOptions";
      this.propertyOptions.Size = new Size(610, 409);
      this.propertyOptions.TabIndex = 0;
      this.propertyOptions.ToolbarVisible = false;
      //
      // tabSystems
      //
      this.tabSystems.Controls.Add(this.gridSystems);
      this.tabSystems.Controls.Add(this.toolSystems);
      this.tabSystems.Location = new Point(4, 4);
      this.tabSystems.Name = "tabSystems";
      this.tabSystems.Size = new Size(616, 415);
      this.tabSystems.TabIndex = 2;
      this.tabSystems.Text = "Systems";
      this.tabSystems.UseVisualStyleBackColor = true;
      //
      // toolSystems
      //
      this.toolSystems.Items.AddRange(new ToolStripItem[] {
        this.systemsForums,
        this.systemsColors,
        this.systemsSep1,
        this.systemsImport,
        this.systemsDownload,
        this.systemsEdit,
        this.systemsCreate,
        this.systemsDelete,
        this.systemsOpen,
        this.systemsClone,
        this.systemsSep2,
        this.systemsAbout,
        this.systemsBrowse});
      this.toolSystems.Location = new Point(0, 0);
      this.toolSystems.Name = "toolSystems";
      this.toolSystems.Size = new Size(616, 25);
      this.toolSystems.TabIndex = 5;
      this.toolSystems.Text = "Systems tools";
      //
      // systemsForums
      //
      this.systemsForums.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsForums.Image = ToolbarImages.Forums;
      this.systemsForums.ImageTransparentColor = Color.Magenta;
      this.systemsForums.Name = "systemsForums";
      this.systemsForums.Size = new Size(23, 22);
      this.systemsForums.Text = "Support forums";
      this.systemsForums.Click += new EventHandler(this.OnUIForums);
      //
      // systemsColors
      //
      this.systemsColors.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsColors.Image = ToolbarImages.Colors;
      this.systemsColors.ImageTransparentColor = Color.Magenta;
      this.systemsColors.Name = "systemsColors";
      this.systemsColors.Size = new Size(23, 22);
      this.systemsColors.Text = "Colors";
      this.systemsColors.Click += new EventHandler(this.OnUIExportColors);
      //
      // systemsSep1
      //
      this.systemsSep1.Name = "systemsSep1";
      this.systemsSep1.Size = new Size(6, 25);
      //
      // systemsImport
      //
      this.systemsImport.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsImport.Image = (Image)resources.GetObject("systemsImport.Image");
      this.systemsImport.ImageTransparentColor = Color.Magenta;
      this.systemsImport.Name = "systemsImport";
      this.systemsImport.Size = new Size(23, 22);
      this.systemsImport.Text = "Import";
      this.systemsImport.Click += new EventHandler(this.OnUIArchImport);
      //
      // systemsDownload
      //
      this.systemsDownload.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsDownload.Image = ToolbarImages.Download;
      this.systemsDownload.ImageTransparentColor = Color.Magenta;
      this.systemsDownload.Name = "systemsDownload";
      this.systemsDownload.Size = new Size(23, 22);
      this.systemsDownload.Text = "Download";
      this.systemsDownload.Click += new EventHandler(this.OnUISystemsDownload);
      //
      // systemsEdit
      //
      this.systemsEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsEdit.Image = (Image)resources.GetObject("systemsEdit.Image");
      this.systemsEdit.ImageTransparentColor = Color.Magenta;
      this.systemsEdit.Name = "systemsEdit";
      this.systemsEdit.Size = new Size(23, 22);
      this.systemsEdit.Text = "Edit";
      this.systemsEdit.Click += new EventHandler(this.OnUISystemsEdit);
      //
      // systemsCreate
      //
      this.systemsCreate.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsCreate.Image = (Image)resources.GetObject("systemsCreate.Image");
      this.systemsCreate.ImageTransparentColor = Color.Magenta;
      this.systemsCreate.Name = "systemsCreate";
      this.systemsCreate.Size = new Size(23, 22);
      this.systemsCreate.Text = "Create";
      this.systemsCreate.Click += new EventHandler(this.OnUISystemCreate);
      //
      // systemsDelete
      //
      this.systemsDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsDelete.Image = (Image)resources.GetObject("systemsDelete.Image");
      this.systemsDelete.ImageTransparentColor = Color.Magenta;
      this.systemsDelete.Name = "systemsDelete";
      this.systemsDelete.Size = new Size(23, 22);
      this.systemsDelete.Text = "Delete";
      this.systemsDelete.Click += new EventHandler(this.OnUISystemDelete);
      //
      // systemsOpen
      //
      this.systemsOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsOpen.Image = (Image)resources.GetObject("systemsOpen.Image");
      this.systemsOpen.ImageTransparentColor = Color.Magenta;
      this.systemsOpen.Name = "systemsOpen";
      this.systemsOpen.Size = new Size(23, 22);
      this.systemsOpen.Text = "Open";
      this.systemsOpen.Click += new EventHandler(this.OnUISystemsOpen);
      //
      // systemsClone
      //
      this.systemsClone.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsClone.Image = (Image)resources.GetObject("systemsClone.Image");
      this.systemsClone.ImageTransparentColor = Color.Magenta;
      this.systemsClone.Name = "systemsClone";
      this.systemsClone.Size = new Size(23, 22);
      this.systemsClone.Text = "Clone";
      this.systemsClone.Click += new EventHandler(this.OnUISystemClone);
      //
      // systemsSep2
      //
      this.systemsSep2.Name = "systemsSep2";
      this.systemsSep2.Size = new Size(6, 25);
      //
      // systemsAbout
      //
      this.systemsAbout.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsAbout.Image = (Image)resources.GetObject("systemsAbout.Image");
      this.systemsAbout.ImageTransparentColor = Color.Magenta;
      this.systemsAbout.Name = "systemsAbout";
      this.systemsAbout.Size = new Size(23, 22);
      this.systemsAbout.Text = "Information";
      this.systemsAbout.Click += new EventHandler(this.OnUIAbout);
      //
      // systemsBrowse
      //
      this.systemsBrowse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.systemsBrowse.Image = ToolbarImages.Browse;
      this.systemsBrowse.ImageTransparentColor = Color.Magenta;
      this.systemsBrowse.Name = "systemsBrowse";
      this.systemsBrowse.Size = new Size(23, 22);
      this.systemsBrowse.Text = "Browse";
      this.systemsBrowse.Click += new EventHandler(this.OnUISystemsBrowse);
      //
      // gridSystems
      //
      this.gridSystems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.gridSystems.Location = new Point(0, 25);
      this.gridSystems.Margin = new Padding(0);
      this.gridSystems.Name = "gridSystems";
      this.gridSystems.Size = new Size(616, 390);
      this.gridSystems.TabIndex = 3;
      //
      // tabArchive
      //
      this.tabArchive.Controls.Add(this.gridArchive);
      this.tabArchive.Controls.Add(this.toolArchive);
      this.tabArchive.Location = new Point(4, 4);
      this.tabArchive.Name = "tabArchive";
      this.tabArchive.Size = new Size(616, 415);
      this.tabArchive.TabIndex = 3;
      this.tabArchive.Text = "Archive";
      this.tabArchive.UseVisualStyleBackColor = true;
      //
      // toolArchive
      //
      this.toolArchive.Items.AddRange(new ToolStripItem[] {
        this.archiveForums,
        this.archiveFolder,
        this.archiveSep1,
        this.archiveRestore,
        this.archiveSave,
        this.archiveSep2,
        this.archiveRefresh,
        this.archiveAbout,
        this.archiveDelete});
      this.toolArchive.Location = new Point(0, 0);
      this.toolArchive.Name = "toolArchive";
      this.toolArchive.Size = new Size(616, 25);
      this.toolArchive.TabIndex = 5;
      this.toolArchive.Text = "Archive";
      //
      // archiveForums
      //
      this.archiveForums.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.archiveForums.Image = ToolbarImages.Forums;
      this.archiveForums.ImageTransparentColor = Color.Magenta;
      this.archiveForums.Name = "archiveForums";
      this.archiveForums.Size = new Size(23, 22);
      this.archiveForums.Text = "Forums";
      this.archiveForums.Click += new EventHandler(this.OnUIForums);
      //
      // archiveFolder
      //
      this.archiveFolder.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.archiveFolder.Image = (Image)resources.GetObject("archiveFolder.Image");
      this.archiveFolder.ImageTransparentColor = Color.Magenta;
      this.archiveFolder.Name = "archiveFolder";
      this.archiveFolder.Size = new Size(23, 22);
      this.archiveFolder.Text = "Work folder";
      this.archiveFolder.Click += new EventHandler(this.OnUIShowWorkFolder);
      //
      // archiveSep1
      //
      this.archiveSep1.Name = "archiveSep1";
      this.archiveSep1.Size = new Size(6, 25);
      //
      // archiveRestore
      //
      this.archiveRestore.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.archiveRestore.Image = ToolbarImages.Restore;
      this.archiveRestore.ImageTransparentColor = Color.Magenta;
      this.archiveRestore.Name = "archiveRestore";
      this.archiveRestore.Size = new Size(23, 22);
      this.archiveRestore.Text = "Restore";
      this.archiveRestore.Click += new EventHandler(this.OnUIArchRestore);
      //
      // archiveSave
      //
      this.archiveSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.archiveSave.Image = ToolbarImages.Save;
      this.archiveSave.ImageTransparentColor = Color.Magenta;
      this.archiveSave.Name = "archiveSave";
      this.archiveSave.Size = new Size(23, 22);
      this.archiveSave.Text = "Save";
      this.archiveSave.Click += new EventHandler(this.OnUIOptionsSave);
      //
      // archiveSep2
      //
      this.archiveSep2.Name = "archiveSep2";
      this.archiveSep2.Size = new Size(6, 25);
      //
      // archiveRefresh
      //
      this.archiveRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.archiveRefresh.Image = (Image)resources.GetObject("archiveRefresh.Image");
      this.archiveRefresh.ImageTransparentColor = Color.Magenta;
      this.archiveRefresh.Name = "archiveRefresh";
      this.archiveRefresh.Size = new Size(23, 22);
      this.archiveRefresh.Text = "Refresh";
      this.archiveRefresh.Click += new EventHandler(this.OnUIArchiveRecount);
      //
      // archiveAbout
      //
      this.archiveAbout.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.archiveAbout.Image = ToolbarImages.About;
      this.archiveAbout.ImageTransparentColor = Color.Magenta;
      this.archiveAbout.Name = "archiveAbout";
      this.archiveAbout.Size = new Size(23, 22);
      this.archiveAbout.Text = "About";
      this.archiveAbout.Click += new EventHandler(this.OnUIAbout);
      //
      // archiveDelete
      //
      this.archiveDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.archiveDelete.Image = ToolbarImages.Delete;
      this.archiveDelete.ImageTransparentColor = Color.Magenta;
      this.archiveDelete.Name = "archiveDelete";
      this.archiveDelete.Size = new Size(23, 22);
      this.archiveDelete.Text = "Delete";
      this.archiveDelete.ToolTipText = "Delete the selected archives";
      this.archiveDelete.Click += new EventHandler(this.OnUIArchRemove);
      //
      // gridArchive
      //
      this.gridArchive.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.gridArchive.Location = new Point(0, 25);
      this.gridArchive.Margin = new Padding(0);
      this.gridArchive.Name = "gridArchive";
      this.gridArchive.Size = new Size(616, 390);
      this.gridArchive.TabIndex = 2;
      //
      // tabRadios
      //
      this.tabRadios.Controls.Add(this.gridRadios);
      this.tabRadios.Controls.Add(this.toolRadios);
      this.tabRadios.Location = new Point(4, 4);
      this.tabRadios.Name = "tabRadios";
      this.tabRadios.Size = new Size(616, 415);
      this.tabRadios.TabIndex = 4;
      this.tabRadios.Text = "Radios";
      this.tabRadios.UseVisualStyleBackColor = true;
      //
      // toolRadios
      //
      this.toolRadios.Items.AddRange(new ToolStripItem[] {
        this.radiosForums,
        this.radiosSep1,
        this.radiosFolder,
        this.radiosSep2,
        this.radiosStart,
        this.radiosStop,
        this.radiosRefresh,
        this.radiosSep3,
        this.radiosEdit,
        this.radiosRemove,
        this.radiosOpen,
        this.radiosOptions,
        this.radiosSep4,
        this.radiosAbout});
      this.toolRadios.Location = new Point(0, 0);
      this.toolRadios.Name = "toolRadios";
      this.toolRadios.Size = new Size(616, 25);
      this.toolRadios.TabIndex = 5;
      this.toolRadios.Text = "Radios tools";
      //
      // radiosForums
      //
      this.radiosForums.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosForums.Image = ToolbarImages.Forums;
      this.radiosForums.ImageTransparentColor = Color.Magenta;
      this.radiosForums.Name = "radiosForums";
      this.radiosForums.Size = new Size(23, 22);
      this.radiosForums.Text = "Forums";
      this.radiosForums.Click += new EventHandler(this.OnUIForums);
      //
      // radiosSep1
      //
      this.radiosSep1.Name = "radiosSep1";
      this.radiosSep1.Size = new Size(6, 25);
      //
      // radiosFolder
      //
      this.radiosFolder.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosFolder.Image = (Image)resources.GetObject("radiosFolder.Image");
      this.radiosFolder.ImageTransparentColor = Color.Magenta;
      this.radiosFolder.Name = "radiosFolder";
      this.radiosFolder.Size = new Size(23, 22);
      this.radiosFolder.Text = "Folder";
      this.radiosFolder.Click += new EventHandler(this.OnUIShowRadioFolder);
      //
      // radiosSep2
      //
      this.radiosSep2.Name = "radiosSep2";
      this.radiosSep2.Size = new Size(6, 25);
      //
      // radiosStart
      //
      this.radiosStart.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosStart.Image = (Image)resources.GetObject("radiosStart.Image");
      this.radiosStart.ImageTransparentColor = Color.Magenta;
      this.radiosStart.Name = "radiosStart";
      this.radiosStart.Size = new Size(23, 22);
      this.radiosStart.Text = "Start";
      this.radiosStart.Click += new EventHandler(this.OnUIRadiosStart);
      //
      // radiosStop
      //
      this.radiosStop.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosStop.Image = (Image)resources.GetObject("radiosStop.Image");
      this.radiosStop.ImageTransparentColor = Color.Magenta;
      this.radiosStop.Name = "radiosStop";
      this.radiosStop.Size = new Size(23, 22);
      this.radiosStop.Text = "Stop";
      this.radiosStop.Click += new EventHandler(this.OnUIRadiosStop);
      //
      // radiosRefresh
      //
      this.radiosRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosRefresh.Image = (Image)resources.GetObject("radiosRefresh.Image");
      this.radiosRefresh.ImageTransparentColor = Color.Magenta;
      this.radiosRefresh.Name = "radiosRefresh";
      this.radiosRefresh.Size = new Size(23, 22);
      this.radiosRefresh.Text = "Refresh";
      this.radiosRefresh.Click += new EventHandler(this.OnUIRadiosRefresh);
      //
      // radiosSep3
      //
      this.radiosSep3.Name = "radiosSep3";
      this.radiosSep3.Size = new Size(6, 25);
      //
      // radiosEdit
      //
      this.radiosEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosEdit.Image = ToolbarImages.ReadOnly;
      this.radiosEdit.ImageTransparentColor = Color.Magenta;
      this.radiosEdit.Name = "radiosEdit";
      this.radiosEdit.Size = new Size(23, 22);
      this.radiosEdit.Text = "Edit";
      this.radiosEdit.Click += new EventHandler(this.OnUIRadiosEdit);
      //
      // radiosRemove
      //
      this.radiosRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosRemove.Image = ToolbarImages.Delete;
      this.radiosRemove.ImageTransparentColor = Color.Magenta;
      this.radiosRemove.Name = "radiosRemove";
      this.radiosRemove.Size = new Size(23, 22);
      this.radiosRemove.Text = "Remove";
      this.radiosRemove.Click += new EventHandler(this.OnUIRadiosRemove);
      //
      // radiosOpen
      //
      this.radiosOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosOpen.Image = ToolbarImages.OpenRadio;
      this.radiosOpen.ImageTransparentColor = Color.Magenta;
      this.radiosOpen.Name = "radiosOpen";
      this.radiosOpen.Size = new Size(23, 22);
      this.radiosOpen.Text = "Open";
      this.radiosOpen.Click += new EventHandler(this.OnUIRadiosOpen);
      //
      // radiosOptions
      //
      this.radiosOptions.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosOptions.Image = ToolbarImages.Options;
      this.radiosOptions.ImageTransparentColor = Color.Magenta;
      this.radiosOptions.Name = "radiosOptions";
      this.radiosOptions.Size = new Size(23, 22);
      this.radiosOptions.Text = "Options";
      this.radiosOptions.Click += new EventHandler(this.OnUISystemOptions);
      //
      // radiosSep4
      //
      this.radiosSep4.Name = "radiosSep4";
      this.radiosSep4.Size = new Size(6, 25);
      //
      // radiosAbout
      //
      this.radiosAbout.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.radiosAbout.Image = ToolbarImages.About;
      this.radiosAbout.ImageTransparentColor = Color.Magenta;
      this.radiosAbout.Name = "radiosAbout";
      this.radiosAbout.Size = new Size(23, 22);
      this.radiosAbout.Text = "About";
      this.radiosAbout.Click += new EventHandler(this.OnUIAbout);
      //
      // gridRadios
      //
      this.gridRadios.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.gridRadios.Location = new Point(0, 25);
      this.gridRadios.Margin = new Padding(0);
      this.gridRadios.Name = "gridRadios";
      this.gridRadios.Size = new Size(616, 390);
      this.gridRadios.TabIndex = 4;
      //
      // tabVFOs
      //
      this.tabVFOs.Controls.Add(this.gridVFOs);
      this.tabVFOs.Controls.Add(this.toolVFOs);
      this.tabVFOs.Location = new Point(4, 4);
      this.tabVFOs.Name = "tabVFOs";
      this.tabVFOs.Size = new Size(616, 415);
      this.tabVFOs.TabIndex = 5;
      this.tabVFOs.Text = "VFOs";
      this.tabVFOs.UseVisualStyleBackColor = true;
      //
      // gridVFOs
      //
      this.gridVFOs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.gridVFOs.Location = new Point(0, 25);
      this.gridVFOs.Margin = new Padding(0);
      this.gridVFOs.Name = "gridVFOs";
      this.gridVFOs.Size = new Size(616, 390);
      this.gridVFOs.TabIndex = 1;
      //
      // toolVFOs
      //
      this.toolVFOs.Items.AddRange(new ToolStripItem[] {
        this.vfosForums,
        this.vfosOpen,
        this.vfosAvailable,
        this.vfosHold,
        this.vfosEdit,
        this.vfosAbout});
      this.toolVFOs.Location = new Point(0, 0);
      this.toolVFOs.Name = "toolVFOs";
      this.toolVFOs.Size = new Size(616, 25);
      this.toolVFOs.TabIndex = 0;
      this.toolVFOs.Text = "VFOs tools";
      //
      // vfosForums
      //
      this.vfosForums.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.vfosForums.Image = ToolbarImages.Forums;
      this.vfosForums.ImageTransparentColor = Color.Magenta;
      this.vfosForums.Name = "vfosForums";
      this.vfosForums.Size = new Size(23, 22);
      this.vfosForums.Text = "Forums";
      this.vfosForums.Click += new EventHandler(this.OnUIForums);
      //
      // vfosOpen
      //
      this.vfosOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.vfosOpen.Image = ToolbarImages.OpenVFO;
      this.vfosOpen.ImageTransparentColor = Color.Magenta;
      this.vfosOpen.Name = "vfosOpen";
      this.vfosOpen.Size = new Size(23, 22);
      this.vfosOpen.Text = "Open";
      this.vfosOpen.Click += new EventHandler(this.OnVFOsOpen);
      //
      // vfosAvailable
      //
      this.vfosAvailable.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.vfosAvailable.Image = ToolbarImages.Available;
      this.vfosAvailable.ImageTransparentColor = Color.Magenta;
      this.vfosAvailable.Name = "vfosAvailable";
      this.vfosAvailable.Size = new Size(23, 22);
      this.vfosAvailable.Text = "Available";
      this.vfosAvailable.Click += new EventHandler(this.OnVFOsAvailable);
      //
      // vfosHold
      //
      this.vfosHold.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.vfosHold.Image = ToolbarImages.Hold;
      this.vfosHold.ImageTransparentColor = Color.Magenta;
      this.vfosHold.Name = "vfosHold";
      this.vfosHold.Size = new Size(23, 22);
      this.vfosHold.Text = "Hold";
      this.vfosHold.Click += new EventHandler(this.OnVFOsHold);
      //
      // vfosEdit
      //
      this.vfosEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.vfosEdit.Image = ToolbarImages.ReadOnly;
      this.vfosEdit.ImageTransparentColor = Color.Magenta;
      this.vfosEdit.Name = "vfosEdit";
      this.vfosEdit.Size = new Size(23, 22);
      this.vfosEdit.Text = "Edit";
      this.vfosEdit.Click += new EventHandler(this.OnUIVFOsEdit);
      //
      // vfosAbout
      //
      this.vfosAbout.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.vfosAbout.Image = ToolbarImages.About;
      this.vfosAbout.ImageTransparentColor = Color.Magenta;
      this.vfosAbout.Name = "vfosAbout";
      this.vfosAbout.Size = new Size(23, 22);
      this.vfosAbout.Text = "Help";
      this.vfosAbout.Click += new EventHandler(this.OnUIAbout);
      //
      // tabJournal
      //
      this.tabJournal.Controls.Add(this.gridJournal);
      this.tabJournal.Location = new Point(4, 4);
      this.tabJournal.Name = "tabJournal";
      this.tabJournal.Size = new Size(616, 415);
      this.tabJournal.TabIndex = 6;
      this.tabJournal.Text = "Journal";
      this.tabJournal.UseVisualStyleBackColor = true;
      //
      // gridJournal
      //
      this.gridJournal.Dock = DockStyle.Fill;
      this.gridJournal.Location = new Point(0, 0);
      this.gridJournal.Name = "gridJournal";
      this.gridJournal.Size = new Size(616, 415);
      this.gridJournal.TabIndex = 0;
      //
      // frmStore
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(624, 441);
      this.Controls.Add(this.tabControl);
      this.Icon = (Icon)resources.GetObject("$this.Icon");
      this.Name = "frmStore";
      this.Text = "Store {0}";
      this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
      this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
      this.Load += new EventHandler(this.OnLoad);
      this.tabControl.ResumeLayout(false);
      this.tabOptions.ResumeLayout(false);
      this.tabSystems.ResumeLayout(false);
      this.tabSystems.PerformLayout();
      this.toolSystems.ResumeLayout(false);
      this.toolSystems.PerformLayout();
      this.tabArchive.ResumeLayout(false);
      this.tabArchive.PerformLayout();
      this.toolArchive.ResumeLayout(false);
      this.toolArchive.PerformLayout();
      this.tabRadios.ResumeLayout(false);
      this.tabRadios.PerformLayout();
      this.toolRadios.ResumeLayout(false);
      this.toolRadios.PerformLayout();
      this.tabVFOs.ResumeLayout(false);
      this.tabVFOs.PerformLayout();
      this.toolVFOs.ResumeLayout(false);
      this.toolVFOs.PerformLayout();
      this.tabJournal.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
