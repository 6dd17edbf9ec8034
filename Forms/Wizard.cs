/*
 * Shows a site in a themed grid and lets the user apply frequency plans to it from a toolbar. The
 * table is built from the bound site when the form loads, and a paint hook colours the plan
 * columns by comparing each row's plan value with its current Hertz. Each plan button passes the
 * bound site to a Format.Wizard method, which changes it in place. The apply button only closes
 * the dialog with OK, since the plans have already changed the site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Controls;
using Format;
using SourceGrid;
using Table;
using Types;
using Theme = Controls.Theme;

namespace Forms
{
    public partial class Wizard : Form
    {
        /// <summary>
        /// Backs Bind. The plan handlers read this field when clicked, so they act on the site
        /// bound at that moment, even if the grid still shows the table built at load.
        /// </summary>
        private Types.Site bind;

        public Types.Site Bind
        {
            get
            {
                return bind;
            }
            set
            {
                bind = value;
            }
        }

        private Table.Wizard table;

        private Factory factory;  

        /// <summary>
        /// Bind is set before InitializeComponent, but nothing reads it until Load. factory is kept
        /// only for the Options read then.
        /// </summary>
        public Wizard(Factory factory, Types.Site site)
        {
            this.factory = factory;
            Bind = site;
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The table is built from Bind at load time, so a site assigned to Bind afterwards is
            // not shown until the form loads again.
            table = new Table.Wizard(Bind);

            grid.DataSource = table;

            // The hook is attached after the data source is set, so it paints cells of this site's
            // table.
            grid.CellPainting += new Action<CellContext>(CellPainting);

            // Theme is applied after the data source is set, so styling covers the grid built from
            // this site's table.
            Update(factory.Options);
        }

        private void CellPainting(CellContext context)
        {
            // Grid rows include the fixed header rows; subtracting FixedRows gives the index into
            // the data source, and header cells (negative index) are left unpainted.
            var row = context.Position.Row - grid.FixedRows;

            if (row < 0) return;

            // The colour branches read plan's members without a null check, so every row in the
            // table must be a Format.Wizard.
            var plan = grid.DataSource[row] as Format.Wizard;

            // The value is read before the colour is chosen; the colour depends only on the row's
            // data, not on this return value.
            context.Cell.Model.ValueModel.GetValue(context);

            var column = grid.Columns[context.Position.Column].PropertyName;

            // Each planned-frequency column is green only when its plan value equals the channel's
            // current Hertz, red otherwise; other columns keep their theme colour.
            if (column == Module.bp<string>(4225761653u))
            {
                // For example, a plan value of 851012500 against a Hertz of 851012500 gives green.
                // Any difference, even 1 Hz, gives red.
                context.Cell.View.ForeColor = plan.NineThirtyFive == plan.Hertz ? Color.Green : Color.Red;

                return;
            }

            if (column == Module.bn<string>(2120802986u))
            {
                context.Cell.View.ForeColor = plan.RedDeer == plan.Hertz ? Color.Green : Color.Red;

                return;
            }

            if (column == Module.bn<string>(2424956084u))
            {
                context.Cell.View.ForeColor = plan.Splinter == plan.Hertz ? Color.Green : Color.Red;

                return;
            }

            if (column == Module.bm<string>(654191088u))
            {
                context.Cell.View.ForeColor = plan.Standard == plan.Hertz ? Color.Green : Color.Red;

                return;
            }

            if (column == Module.bo<string>(4069536155u))
            {
                context.Cell.View.ForeColor = plan.Rebanded == plan.Hertz ? Color.Green : Color.Red;

                return;
            }
        }

        /// <summary>
        /// Restyles the grid only. The toolbar keeps its designer look.
        /// </summary>
        public void Update(Format.Options options)
        {
            Theme.Apply(grid, options);
        }

        /// <summary>
        /// Every plan handler passes the same bind field, so pressing several buttons applies the
        /// plans one after another to the same site.
        /// </summary>
        private void ApplyStandard(object sender, EventArgs e)
        {
            // The plan changes the bound site in place; nothing here refreshes the grid, so
            // colours update only when cells next repaint.
            Format.Wizard.ApplyStandard(bind);
        }

        private void ApplySplinter(object sender, EventArgs e)
        {
            Format.Wizard.ApplySplinter(bind);
        }

        private void ApplyRebanded(object sender, EventArgs e)
        {
            Format.Wizard.ApplyRebanded(bind);
        }

        private void ApplyAustralia(object sender, EventArgs e)
        {
            Format.Wizard.ApplyAustralia(bind);
        }

        private void ApplyRedDeer(object sender, EventArgs e)
        {
            Format.Wizard.ApplyRedDeer(bind);
        }

        private void Apply935(object sender, EventArgs e)
        {
            Format.Wizard.Apply935(bind);
        }

        private void Apply(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog with OK; the site has already been
            // changed by any plan buttons pressed before.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, so the
            // check guards disposal.
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added before the toolbar, so the toolbar takes the top 25 pixels and the
        /// grid fills the rest, 655 by 364.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Wizard));
            toolStrip = new ToolStrip();
            applyButton = new ToolStripButton();
            label = new ToolStripLabel();
            separator1 = new ToolStripSeparator();
            standardButton = new ToolStripButton();
            splinterButton = new ToolStripButton();
            rebandedButton = new ToolStripButton();
            australiaButton = new ToolStripButton();
            redDeerButton = new ToolStripButton();
            separator2 = new ToolStripSeparator();
            nineThirtyFiveButton = new ToolStripButton();
            separator3 = new ToolStripSeparator();
            grid = new SourceGrid.DataGrid();
            toolStrip.SuspendLayout();
            SuspendLayout();
            toolStrip.Items.AddRange(new ToolStripItem[] {
            applyButton,
            label,
            separator1,
            standardButton,
            splinterButton,
            rebandedButton,
            australiaButton,
            redDeerButton,
            separator2,
            nineThirtyFiveButton,
            separator3});
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = Module.bo<string>(342721855u);
            toolStrip.Size = new Size(655, 25);
            toolStrip.TabIndex = 0;
            toolStrip.Text = Module.bo<string>(3004845665u);
            applyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            applyButton.Image = Resources.FounderLegacy;
            applyButton.ImageTransparentColor = Color.Magenta;
            applyButton.Name = Module.bq<string>(3242842206u);
            applyButton.Size = new Size(23, 22);
            applyButton.Text = Module.bp<string>(3431415547u);
            applyButton.Click += new EventHandler(Apply);
            label.Name = Module.bq<string>(563305990u);
            label.Size = new Size(43, 22);
            label.Text = Module.bp<string>(4149961180u);
            separator1.Name = Module.bp<string>(3405755882u);
            separator1.Size = new Size(6, 25);
            standardButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            standardButton.Image = (Image)resources.GetObject(Module.bq<string>(2717664059u));
            standardButton.ImageTransparentColor = Color.Magenta;
            standardButton.Name = Module.bq<string>(417096665u);
            standardButton.Size = new Size(58, 22);
            standardButton.Text = Module.bp<string>(1436539951u);
            standardButton.ToolTipText = Module.bm<string>(870855909u);
            standardButton.Click += new EventHandler(ApplyStandard);
            splinterButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            splinterButton.Image = (Image)resources.GetObject(Module.bp<string>(1284939005u));
            splinterButton.ImageTransparentColor = Color.Magenta;
            splinterButton.Name = Module.bn<string>(2097752461u);
            splinterButton.Size = new Size(51, 22);
            splinterButton.Text = Module.bp<string>(1815542316u);
            splinterButton.ToolTipText = Module.bp<string>(3695158342u);
            splinterButton.Click += new EventHandler(ApplySplinter);
            rebandedButton.Image = (Image)resources.GetObject(Module.bq<string>(2198871195u));
            rebandedButton.ImageTransparentColor = Color.Magenta;
            rebandedButton.Name = Module.bn<string>(918248573u);
            rebandedButton.Size = new Size(64, 22);
            rebandedButton.Text = Module.bm<string>(1182187034u);
            rebandedButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            rebandedButton.Click += new EventHandler(ApplyRebanded);
            australiaButton.Image = (Image)resources.GetObject(Module.bq<string>(721027032u));
            australiaButton.ImageTransparentColor = Color.Magenta;
            australiaButton.Name = Module.bo<string>(4280689605u);
            australiaButton.Size = new Size(57, 22);
            australiaButton.Text = Module.bo<string>(528298340u);
            australiaButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            australiaButton.Click += new EventHandler(ApplyAustralia);
            redDeerButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            redDeerButton.Image = (Image)resources.GetObject(Module.bo<string>(1251733048u));
            redDeerButton.ImageTransparentColor = Color.Magenta;
            redDeerButton.Name = Module.bq<string>(827339718u);
            redDeerButton.Size = new Size(58, 22);
            redDeerButton.Text = Module.bp<string>(1910691999u);
            redDeerButton.ToolTipText = Module.bo<string>(3783754526u);
            redDeerButton.Click += new EventHandler(ApplyRedDeer);
            separator2.Name = Module.bm<string>(408201171u);
            separator2.Size = new Size(6, 25);
            nineThirtyFiveButton.Image = (Image)resources.GetObject(Module.bm<string>(3215839816u));
            nineThirtyFiveButton.ImageTransparentColor = Color.Magenta;
            nineThirtyFiveButton.Name = Module.bo<string>(1297374000u);
            nineThirtyFiveButton.Size = new Size(29, 22);
            nineThirtyFiveButton.Text = Module.bp<string>(2511963850u);
            nineThirtyFiveButton.ToolTipText = Module.bp<string>(3340637120u);
            nineThirtyFiveButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            nineThirtyFiveButton.Click += new EventHandler(Apply935);
            separator3.Name = Module.bp<string>(2349681193u);
            separator3.Size = new Size(6, 25);
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(0, 25);
            grid.Name = Module.bo<string>(3286819447u);
            grid.TabIndex = 1;
            grid.SelectionMode = GridSelectionMode.Row;
            grid.Size = new Size(655, 364);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(655, 389);
            Controls.Add(grid);
            Controls.Add(toolStrip);
            Icon = (Icon)resources.GetObject(Module.bq<string>(756775513u));
            Name = Module.bq<string>(623336754u);
            Text = Module.bo<string>(4010254155u);
            Load += new EventHandler(Form_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip;
        private SourceGrid.DataGrid grid;
        private ToolStripLabel label;
        private ToolStripButton standardButton;
        private ToolStripButton splinterButton;
        private ToolStripButton rebandedButton;
        private ToolStripButton australiaButton;
        private ToolStripButton redDeerButton;
        private ToolStripButton nineThirtyFiveButton;
        private ToolStripSeparator separator1;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator3;
        /// <summary>
        /// This is the only button that closes the form, and it does so with OK. All the other
        /// buttons only change the site.
        /// </summary>
        private ToolStripButton applyButton;
    }
}
