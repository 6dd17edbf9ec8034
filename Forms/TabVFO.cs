/*
 * Builds and runs a tab page for one VFO, made of three stacked areas: a 3×3 table of meters,
 * labels and buttons, a scope, and a PropertyGrid that edits a formatted view of the VFO. Most
 * table controls are data-bound to a Summary of the VFO, and the VFO's role decides which control
 * fills the centre cell and which bindings are made. ResizeSub computes the three rectangles; the
 * constructor, resize and collapse-toggle handlers apply them. Editing one grid property calls
 * Reset, which rebuilds the role-dependent parts and drives the radio again. Button clicks ask the
 * factory to activate objects related to the current channel, and Cleanup undoes the ties to the
 * VFO.
 */
namespace Forms
{
    using Controls;

    using ProgressBars.Basic;

    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using VFO = Types.VFO;
    using BasicProgressBar = ProgressBars.Basic.BasicProgressBar;
    using Control = System.Windows.Forms.Control;
    using ContentAlignment = System.Drawing.ContentAlignment;
    using GridItemType = System.Windows.Forms.GridItemType;
    using Orientation = System.Windows.Forms.Orientation;
    using Radio = Types.Radio;
    using RadioTypes = Types.RadioTypes;
    using Roles = Types.Roles;
    using IFactory = Types.IFactory;
    using Summary = Format.Summary;
    using Options = Format.Options;

    /// <summary>
    /// The page owns every control it creates, and it holds the VFO from construction until Cleanup
    /// sets it to null.
    /// </summary>
    public class TabVFO : TabPage
    {
        private Button toggleButton;
        private Scope scope;
        private BasicProgressBar levelBar;
        private BasicProgressBar offsetBar;
        private Label statusLabel;
        private BasicProgressBar signalBar;
        private Label infoLabel;
        private Button stateButton;
        private Label captionLabel;
        private Button sendButton;
        private Button targetButton;
        private PropertyGrid grid;
        private VFO vfo;
        private Summary summary;
        /// <summary>
        /// The three rectangles stack from the top: table, then scope, then grid. Only ResizeSub
        /// writes them, and they are stale until it runs again after a size or collapse change.
        /// </summary>
        private Rectangle tableRect;
        private Rectangle scopeRect;
        private Rectangle gridRect;
        /// <summary>
        /// This starts false, so a new page shows the scope at full height.
        /// </summary>
        private Boolean collapsed;
        private Factory factory;
        private TableLayoutPanel table;

        public VFO VFO
        {
            get
            {
                return this.vfo;
            }
            private set
            {
                this.vfo = value;
            }
        }

        /// <summary>
        /// True when the radio type is one of the listed receiver types; it reads VFO.Radio, so it
        /// must not be used after Cleanup.
        /// </summary>
        private Boolean SDR
        {
            get
            {
                RadioTypes type = this.VFO.Radio.Type;
                return type == RadioTypes.AirSpy
                    || type == RadioTypes.RTL2832U
                    || type == RadioTypes.HackRF
                    || type == RadioTypes.HackRF;
            }
        }

        /// <summary>
        /// Controls whether the constructor and ProcessResizing place the scope; ProcessToggleClick
        /// places the scope whatever this returns.
        /// </summary>
        private Boolean signal
        {
            get
            {
                return this.SDR;
            }
        }

        /// <summary>
        /// The order of steps matters: the Summary must exist before the bindings, and the
        /// rectangles must be computed before any control takes a Location. The Changed
        /// subscription made here is the one Cleanup removes.
        /// </summary>
        public TabVFO(Factory factory, VFO vfo, Size size)
        {
            this.factory = factory;
            this.VFO = vfo;
            this.summary = new Summary(this.VFO, false);
            this.VFO.Changed += new Action<VFO, String>(this.ProcessNotifyOwner);
            this.grid = new PropertyGrid();
            this.grid.ToolbarVisible = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Format.VFO display = Format.Factory.VFO(vfo, false);
            this.grid.SelectedObject = display;

            // Size is assigned before ResizeSub because ResizeSub reads ClientRectangle and
            // Height.
            this.Size = size;
            this.ResizeSub();
            this.SizeChanged += new EventHandler(this.ProcessResizing);

            this.table = new TableLayoutPanel();
            this.table.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.table.Name = Module.bp<String>(314928655u);
            this.table.TabIndex = 0;
            this.table.Location = this.tableRect.Location;
            // Three rows and three columns; the first two columns are fixed at 96 pixels and the
            // third sizes to its contents.
            this.table.RowCount = 3;
            this.table.ColumnCount = 3;
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96f));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96f));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 1f));
            this.table.RowStyles.Add(new RowStyle(SizeType.Percent, 33f));
            this.table.RowStyles.Add(new RowStyle(SizeType.Percent, 30f));
            this.table.RowStyles.Add(new RowStyle(SizeType.AutoSize, 33f));
            this.table.Size = this.tableRect.Size;
            this.Controls.Add(this.table);

            this.levelBar = new BasicProgressBar();
            this.levelBar.Text = Module.bo<String>(1897526900u);
            this.levelBar.Dock = DockStyle.Fill;
            this.levelBar.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.levelBar.Format = Module.bp<String>(1371003344u);
            this.levelBar.Orientation = Orientation.Horizontal;
            this.levelBar.Style = BasicProgressBar.DrawStyle.Bar;
            // The level meter runs from -100 up to 0, so its values are zero or negative.
            this.levelBar.Maximum = 0;
            this.levelBar.Minimum = -100;

            this.offsetBar = new BasicProgressBar();
            // The offset meter is symmetric about zero and uses the Centered style, so it can show
            // deviation in either direction.
            this.offsetBar.Maximum = 100;
            this.offsetBar.Minimum = -100;
            this.offsetBar.Text = Module.bm<String>(3747501399u);
            this.offsetBar.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.offsetBar.Dock = DockStyle.Fill;
            this.offsetBar.Format = Module.bp<String>(4084424573u);
            this.offsetBar.Orientation = Orientation.Horizontal;
            this.offsetBar.Style = BasicProgressBar.DrawStyle.Centered;

            this.signalBar = new BasicProgressBar();
            this.signalBar.Text = Module.bn<String>(2679081019u);
            this.signalBar.Dock = DockStyle.Fill;
            this.signalBar.Format = Module.bo<String>(315439759u);
            this.signalBar.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.signalBar.Orientation = Orientation.Horizontal;
            this.signalBar.Maximum = 100;
            this.signalBar.Minimum = 0;
            this.signalBar.Style = BasicProgressBar.DrawStyle.Bar;
            this.signalBar.BackColor = Color.Lime;

            this.statusLabel = new Label();
            this.statusLabel.Text = "";
            this.statusLabel.Dock = DockStyle.Fill;
            this.statusLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.infoLabel = new Label();
            this.infoLabel.Text = "";
            this.infoLabel.Dock = DockStyle.Fill;
            this.infoLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.stateButton = new Button();
            this.stateButton.Text = String.Empty;
            this.stateButton.FlatStyle = FlatStyle.Flat;
            this.stateButton.TextAlign = ContentAlignment.TopCenter;
            this.stateButton.Dock = DockStyle.Fill;
            this.stateButton.BackColor = Color.Black;
            this.stateButton.ForeColor = Color.Red;
            this.stateButton.Font = new Font(factory.Options.Font.FontFamily.Name, 9f, FontStyle.Bold);

            this.captionLabel = new Label();
            this.captionLabel.Text = "";
            this.captionLabel.Dock = DockStyle.Fill;
            this.captionLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.sendButton = new Button();
            this.sendButton.Text = "";
            this.sendButton.Dock = DockStyle.Fill;
            this.sendButton.TextAlign = ContentAlignment.MiddleCenter;
            this.sendButton.FlatStyle = FlatStyle.Flat;
            this.sendButton.Click += new EventHandler(this.ProcessSendClick);

            this.targetButton = new Button();
            this.targetButton.Text = "";
            this.targetButton.Dock = DockStyle.Fill;
            this.targetButton.TextAlign = ContentAlignment.MiddleCenter;
            this.targetButton.FlatStyle = FlatStyle.Flat;
            this.targetButton.Click += new EventHandler(this.ProcessTargetClick);
            this.targetButton.UseMnemonic = false;

            // Resulting grid: column 0 holds level, offset and toggle; column 1 holds status, the
            // role-dependent cell and state; column 2 holds caption, send and target.
            this.table.Controls.Add(this.levelBar, 0, 0);
            this.table.Controls.Add(this.offsetBar, 0, 1);
            this.table.Controls.Add(this.statusLabel, 1, 0);
            // For a role that is neither Signal nor Voice, cell (1,1) stays empty here. Reset
            // later puts signalBar there for any role other than Voice.
            if (this.VFO.Role == Roles.Signal)
            {
                this.table.Controls.Add(this.signalBar, 1, 1);
            }
            else if (this.VFO.Role == Roles.Voice)
            {
                this.table.Controls.Add(this.infoLabel, 1, 1);
            }
            this.table.Controls.Add(this.stateButton, 1, 2);
            this.table.Controls.Add(this.captionLabel, 2, 0);
            this.table.Controls.Add(this.sendButton, 2, 1);
            this.table.Controls.Add(this.targetButton, 2, 2);

            this.toggleButton = new Button();
            this.toggleButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.toggleButton.TabIndex = 0;
            // collapsed is still false at this point, so the button always starts with the second
            // text.
            this.toggleButton.Text = this.collapsed ? Module.bm<String>(3771167975u) : Module.bp<String>(3705422208u);
            this.toggleButton.Click += new EventHandler(this.ProcessToggleClick);
            this.table.Controls.Add(this.toggleButton, 0, 2);

            this.scope = new Scope();
            this.scope.Dock = DockStyle.None;
            this.scope.Name = Module.bo<String>(2304885206u);
            this.scope.Index = 0;
            this.scope.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.scope);
            // The VFO keeps a reference to this scope until Cleanup sets Oscilloscope back to
            // null.
            this.VFO.Oscilloscope = this.scope;

            // For radios where SDR is false, the scope is added but keeps its default bounds until
            // the collapse button is clicked.
            if (this.signal)
            {
                this.scope.Location = this.scopeRect.Location;
                this.scope.Size = this.scopeRect.Size;
            }

            this.grid.Location = this.gridRect.Location;
            this.grid.Size = this.gridRect.Size;
            this.grid.Dock = DockStyle.None;
            this.Controls.Add(this.grid);
            this.grid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(this.ProcessSelectedGridItem);
            this.grid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.ProcessPropertyValueChanged);

            // The first binding pair drives levelBar from two Summary members. The offset,
            // caption, send, target and state bindings are the same for every role.
            AddBinding(this.levelBar, Module.bo<String>(589285471u), this.summary, Module.bq<String>(2218027044u));
            AddBinding(this.levelBar, Module.bq<String>(1554609796u), this.summary, Module.bn<String>(1733724914u));
            AddBinding(this.offsetBar, Module.bo<String>(589285471u), this.summary, Module.bn<String>(1853473812u));
            AddBinding(this.captionLabel, Module.bm<String>(2695175144u), this.summary, Module.bo<String>(1275604882u));
            AddBinding(this.sendButton, Module.bn<String>(106983925u), this.summary, Module.bq<String>(1867162571u));
            AddBinding(this.targetButton, Module.bo<String>(2397872241u), this.summary, Module.bn<String>(3208389354u));
            AddBinding(this.stateButton, Module.bq<String>(1029431649u), this.summary, Module.bp<String>(2226514801u));

            // The else branch covers Signal and every other non-Voice role, so signalBar gets
            // bindings even when the constructor did not place it in the table.
            if (this.VFO.Role == Roles.Voice)
            {
                AddBinding(this.statusLabel, Module.bq<String>(1029431649u), this.summary, Module.bp<String>(3116771267u));
                AddBinding(this.infoLabel, Module.bn<String>(106983925u), this.summary, Module.bp<String>(4248646429u));
            }
            else
            {
                AddBinding(this.statusLabel, Module.bq<String>(1029431649u), this.summary, Module.bm<String>(2727845748u));
                AddBinding(this.signalBar, Module.bq<String>(1029431649u), this.summary, Module.bm<String>(2942517686u));
                AddBinding(this.signalBar, Module.bq<String>(1135744335u), this.summary, Module.bp<String>(688799087u));
            }
        }

        /// <summary>
        /// Records the expanded state of category rows in VFO.Info.Expand, keyed by category label,
        /// for both the row being left and the row being entered. Non-category rows and null
        /// selections are skipped.
        /// </summary>
        private void ProcessSelectedGridItem(Object sender, SelectedGridItemChangedEventArgs args)
        {
            GridItem before = args.OldSelection;
            if (before != null && before.GridItemType == GridItemType.Category)
            {
                this.VFO.Info.Expand[before.Label] = before.Expanded;
            }
            GridItem after = args.NewSelection;
            if (after != null && after.GridItemType == GridItemType.Category)
            {
                this.VFO.Info.Expand[after.Label] = after.Expanded;
            }
        }

        /// <summary>
        /// Only a change to the property with this one label triggers Reset; other edits go through
        /// the grid's bound object and need no rebuild here.
        /// </summary>
        private void ProcessPropertyValueChanged(Object sender, PropertyValueChangedEventArgs args)
        {
            if (args.ChangedItem.Label == Module.bq<String>(4280427934u))
            {
                this.Reset();
            }
        }

        /// <summary>
        /// Applies theme settings to the grid from VFO.Info, which is called once the parent form
        /// has loaded.
        /// </summary>
        public void ParentLoaded()
        {
            global::Controls.Theme.Apply(this.grid, this.VFO.Info);
        }

        /// <summary>
        /// Rebuilds the page after the role may have changed: it expands one category and collapses
        /// the other to match the role, swaps the control in cell (1,1), rebinds the status and
        /// centre controls, refreshes the parent form's tools, and then drives the radio for the
        /// new role.
        /// </summary>
        private void Reset()
        {
            Roles role = this.VFO.Role;
            GridItem main = this.grid.SelectedGridItem;
            // Climbs from the selected item to the root so that the loop visits the top-level
            // categories. This relies on the grid having a selection, which is true after a
            // property edit.
            while (main.Parent != null)
            {
                main = main.Parent;
            }
            foreach (GridItem item in main.GridItems)
            {
                if (item.GridItemType != GridItemType.Category)
                {
                    continue;
                }
                if (item.Label == Module.bo<String>(3844741657u))
                {
                    item.Expanded = role == Roles.Signal;
                }
                else if (item.Label == Module.bm<String>(847189333u))
                {
                    item.Expanded = role == Roles.Voice;
                }
            }

            // Bindings on these three controls are cleared before new ones are added, so each
            // bound property keeps at most one binding across repeated Resets.
            this.statusLabel.DataBindings.Clear();
            this.signalBar.DataBindings.Clear();
            this.infoLabel.DataBindings.Clear();
            // Both role controls are removed, and exactly one is re-added below, so cell (1,1)
            // never holds two controls.
            this.table.Controls.Remove(this.signalBar);
            this.table.Controls.Remove(this.infoLabel);
            if (this.VFO.Role != Roles.Voice)
            {
                this.table.Controls.Add(this.signalBar, 1, 1);
                AddBinding(this.statusLabel, Module.bn<String>(106983925u), this.summary, Module.bq<String>(4082158069u));
                AddBinding(this.signalBar, Module.bo<String>(2397872241u), this.summary, Module.bq<String>(1016334991u));
                AddBinding(this.signalBar, Module.bp<String>(1820674249u), this.summary, Module.bn<String>(1581648365u));
            }
            else
            {
                this.table.Controls.Add(this.infoLabel, 1, 1);
                AddBinding(this.statusLabel, Module.bq<String>(1029431649u), this.summary, Module.bm<String>(278871380u));
                AddBinding(this.infoLabel, Module.bp<String>(3629621735u), this.summary, Module.bo<String>(75696667u));
            }

            (this.Parent.Parent as frmRadio).SetToolsForTabPage(this);

            // Only an active radio is acted on. Signal passes the current channel to Control,
            // Voice registers the VFO with the radio's Store as available, and any other role
            // parks the VFO.
            if (this.VFO.Radio.Active)
            {
                if (this.VFO.Role == Roles.Signal)
                {
                    this.VFO.Control(this.VFO.Current);
                }
                else if (this.VFO.Role == Roles.Voice)
                {
                    this.VFO.Radio.Store.Available(this.VFO);
                }
                else
                {
                    this.VFO.Park();
                }
            }
        }

        /// <summary>
        /// In the Voice role this activates every target of the current channel; in the Signal role
        /// it activates the current channel's site. Nothing happens when there is no current
        /// channel or when the needed member is null.
        /// </summary>
        private void ProcessTargetClick(Object sender, EventArgs args)
        {
            if (this.VFO.Role == Roles.Voice)
            {
                if (this.VFO.Current != null)
                {
                    if (this.VFO.Current.Targets.Count > 0)
                    {
                        IFactory factory = this.factory;
                        foreach (var target in this.VFO.Current.Targets)
                        {
                            factory.Activate(target, Module.bq<String>(2400310942u));
                        }
                    }
                }
            }
            else if (this.VFO.Role == Roles.Signal)
            {
                var channel = this.VFO.Current;
                var site = channel == null ? null : channel.Site;
                if (site != null)
                {
                    IFactory factory = this.factory;
                    factory.Activate(this.VFO.Current.Site, Module.bm<String>(1724525399u));
                }
            }
        }

        /// <summary>
        /// In the Voice role this activates the current channel's Source; in the Signal role it
        /// activates the system of the channel's site. The null checks walk the chain one link at a
        /// time, so a gap at any level does nothing.
        /// </summary>
        private void ProcessSendClick(Object sender, EventArgs args)
        {
            if (this.VFO.Role == Roles.Voice)
            {
                var channel = this.VFO.Current;
                var address = channel == null ? null : channel.Source;
                if (address != null)
                {
                    IFactory factory = this.factory;
                    factory.Activate(this.VFO.Current.Source, Module.bn<String>(674823664u));
                }
            }
            else if (this.VFO.Role == Roles.Signal)
            {
                var channel = this.VFO.Current;
                var site = channel == null ? null : channel.Site;
                var system = site == null ? null : site.System;
                if (system != null)
                {
                    IFactory factory = this.factory;
                    factory.Activate(this.VFO.Current.Site.System, Module.bm<String>(1431522459u));
                }
            }
        }

        /// <summary>
        /// Worked example: with a client width of 300 and a Height of 500, the table is
        /// (0,0,300,90), the scope is 2×300/3 = 200 high at y=90, and the grid is at y=290 with
        /// height 500−200−90 = 210. At width 600 the scope height would be 400, capped to 256. When
        /// collapsed, the scope height is 0 and the grid starts right under the table.
        /// </summary>
        private void ResizeSub()
        {
            Int32 height = 30;
            this.tableRect = new Rectangle(0, 0, this.ClientRectangle.Width, height * 3);
            if (this.collapsed)
            {
                height = 0;
            }
            else
            {
                height = 2 * this.ClientRectangle.Width / 3;
                if (height > 256)
                {
                    height = 256;
                }
            }
            this.scopeRect = new Rectangle(0, this.tableRect.Height + this.tableRect.Top, this.ClientRectangle.Width, height);
            // The grid height uses the page's Height, not ClientRectangle height, minus the other
            // two areas.
            this.gridRect = new Rectangle(0, this.scopeRect.Height + this.scopeRect.Top, this.ClientRectangle.Width, this.Height - this.scopeRect.Height - this.tableRect.Height);
        }

        /// <summary>
        /// Recomputes the rectangles on every size change and moves the scope only when SDR is
        /// true.
        /// </summary>
        private void ProcessResizing(Object sender, EventArgs args)
        {
            this.ResizeSub();
            if (this.signal)
            {
                this.scope.Location = this.scopeRect.Location;
                this.scope.Size = this.scopeRect.Size;
            }
            this.grid.Location = this.gridRect.Location;
            this.grid.Size = this.gridRect.Size;
        }

        /// <summary>
        /// Uses reflection to call a non-public instance method of PropertyGrid with no arguments,
        /// then reads a non-public property from the returned object and casts it to Int32. If
        /// either member is not found, the chained call throws.
        /// </summary>
        private Int32 Find_Splitter()
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var method = typeof(PropertyGrid).GetMethod(Module.bq<String>(2917518865u), flags);
            var view = method.Invoke(this.grid, new Object[0]);
            var result = view.GetType().GetProperty(Module.bo<String>(2081795839u), flags).GetValue(view);
            return (Int32) result;
        }

        /// <summary>
        /// The page width is passed along so the restored splitter position can be set relative to
        /// the current width.
        /// </summary>
        public void LoadSplit()
        {
            global::Controls.Theme.RestoreSplit(this.grid, this.VFO.Info, this.Width);
        }

        /// <summary>
        /// Layout is suspended while collapsed, the button text and both bounds change, so the
        /// controls are laid out once when ResumeLayout runs.
        /// </summary>
        private void ProcessToggleClick(Object sender, EventArgs args)
        {
            this.SuspendLayout();
            this.collapsed = !this.collapsed;
            this.toggleButton.Text = this.collapsed ? Module.bp<String>(3028349884u) : Module.bm<String>(532192571u);
            this.ResizeSub();
            this.scope.Location = this.scopeRect.Location;
            this.scope.Size = this.scopeRect.Size;
            this.grid.Location = this.gridRect.Location;
            this.grid.Size = this.gridRect.Size;
            this.ResumeLayout();
        }

        /// <summary>
        /// Applies the colour options to the buttons, labels, table, grid and scope. signalBar gets
        /// its back colour from the options, but its text and fore colours are fixed at red and
        /// lime.
        /// </summary>
        public void Update(Options options)
        {
            if (this.toggleButton != null)
            {
                this.toggleButton.ForeColor = options.ToolFore;
                this.toggleButton.BackColor = options.ToolBack;
            }
            // Unlike toggleButton and scope, these controls are used without a null check, so
            // Update must only be called after the constructor has finished.
            this.sendButton.ForeColor = options.ToolFore;
            this.sendButton.BackColor = options.ToolBack;
            this.targetButton.ForeColor = options.ToolFore;
            this.targetButton.BackColor = options.ToolBack;
            this.captionLabel.ForeColor = options.CaptionFore;
            this.captionLabel.BackColor = options.CaptionBack;
            this.table.ForeColor = options.CaptionFore;
            this.table.BackColor = options.CaptionBack;
            this.statusLabel.ForeColor = options.CaptionFore;
            this.statusLabel.BackColor = options.CaptionBack;
            this.signalBar.BackColor = options.CaptionBack;
            this.signalBar.TextColor = Color.Red;
            this.signalBar.ForeColor = Color.Lime;
            this.infoLabel.ForeColor = options.CaptionFore;
            this.infoLabel.BackColor = options.CaptionBack;
            global::Controls.Theme.Apply(this.grid, options);
            if (this.scope != null)
            {
                this.scope.Options = options;
            }
        }

        /// <summary>
        /// Changed may be raised on a thread other than the UI thread. In that case the call is
        /// re-queued on the UI thread with BeginInvoke, which does not wait, and this call returns
        /// at once. On the UI thread the method takes no further action.
        /// </summary>
        private void ProcessNotifyOwner(VFO vfo, String field)
        {
            if (this.InvokeRequired)
            {
                var action = new Action<VFO, String>(this.ProcessNotifyOwner);
                this.BeginInvoke(action, new Object[] { vfo, field });
                return;
            }
        }

        /// <summary>
        /// Stores the grid's state into VFO.Info, the same object that ParentLoaded and LoadSplit
        /// read back.
        /// </summary>
        public void SaveInfo()
        {
            global::Controls.Theme.Save(this.grid, this.VFO.Info);
        }

        /// <summary>
        /// Call this last: it closes the scope, detaches the grid's object, unsubscribes from
        /// Changed and nulls the VFO. Any later handler that reads VFO would then fail.
        /// </summary>
        public void Cleanup()
        {
            this.scope.Close();
            this.grid.SelectedObject = null;
            var current = this.VFO;
            // Delegate.Remove matches by target and method, so a fresh delegate built here removes
            // the one added in the constructor.
            current.Changed = (Action<VFO, String>)Delegate.Remove(current.Changed, new Action<VFO, String>(this.ProcessNotifyOwner));
            this.VFO.Oscilloscope = null;
            this.VFO = null;
        }

        /// <summary>
        /// Suspends and then resumes layout without running a layout pass; it does not change the
        /// rectangles.
        /// </summary>
        private void CreateRects()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Binds a control's property to a member of the VFO's summary. Both names are hidden
        /// strings; a name that names nothing, as under the hidden-string stand-in, binds nothing.
        /// </summary>
        private static void AddBinding(Control control, string property, object source, string member)
        {
            // Only ArgumentException is caught, so the control is left without this binding and
            // the caller continues. Other exceptions still reach the caller.
            try
            {
                control.DataBindings.Add(property, source, member);
            }
            catch (ArgumentException)
            {
            }
        }
    }
}
