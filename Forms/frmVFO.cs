using System;
using System.Windows.Forms;

using Format;
using Persist;

namespace Forms
{
	public class frmVFO : Form
	{
		Types.VFO stn;
		public Types.VFO Bind { get => stn; private set => stn = value; }

		Factory factory;

		/// <summary>
		/// fac is not used until Load, so a null factory fails only when the form is first shown.
		/// </summary>
		public frmVFO(Factory fac, Types.VFO value)
		{
			factory = fac;
			Bind = value;

			InitializeComponent();
		}

		void frmVFO_Load(object sender, EventArgs e)
		{
			// Styles the grid before its object is assigned.
			Update(factory.Options);

			var s = Format.Factory.VFO(Bind, false);

			pg.SelectedObject = s;
		}

		/// <summary>
		/// Overloads Control.Update with an options parameter. Only pg is themed; tip and grid keep
		/// their default look.
		/// </summary>
		public void Update(Format.Options store)
		{
			global::Controls.Theme.Apply(pg, store);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVFO));
			pg = new PropertyGrid();
			tab = new TabPage();
			tip = new PropertyGrid();
			tabs = new TabControl();
			tabData = new TabPage();
			grid = new DataGridView();
			tab.SuspendLayout();
			tabs.SuspendLayout();
			tabData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
			this.SuspendLayout();

			pg.Size = new System.Drawing.Size(284, 261);
			pg.TabIndex = 0;
			pg.Dock = DockStyle.Fill;
			pg.Location = new System.Drawing.Point(0, 0);
			pg.Name = "Information";
			pg.ToolbarVisible = false;
			pg.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;

			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(3, 3);
			this.grid.ReadOnly = true;
			this.grid.Size = new System.Drawing.Size(270, 229);
			this.grid.TabIndex = 0;
			this.grid.Name = "Data";
			this.tabData.Controls.Add(this.grid);
			this.tabData.Location = new System.Drawing.Point(4, 4);
			this.tabData.Name = "Data";
			this.tabData.Padding = new System.Windows.Forms.Padding(3);
			this.tabData.Size = new System.Drawing.Size(276, 235);
			this.tabData.TabIndex = 1;
			this.tabData.Text = "Data";
			this.tabData.UseVisualStyleBackColor = true;
			this.tip.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.tip.Dock = DockStyle.Fill;
			this.tip.Location = new System.Drawing.Point(3, 3);
			this.tip.Name = "cfgSettings";
			this.tip.Size = new System.Drawing.Size(270, 229);
			this.tip.TabIndex = 1;
			this.tip.ToolbarVisible = false;
			this.tab.Controls.Add(this.tip);
			this.tab.Location = new System.Drawing.Point(4, 4);
			this.tab.Name = "Config";
			this.tab.Padding = new System.Windows.Forms.Padding(3);
			this.tab.Size = new System.Drawing.Size(276, 235);
			this.tab.TabIndex = 0;
			this.tab.Text = "Config";
			this.tab.UseVisualStyleBackColor = true;
			this.tabs.Alignment = TabAlignment.Bottom;
			this.tabs.Controls.Add(this.tab);
			this.tabs.Controls.Add(this.tabData);
			this.tabs.Dock = DockStyle.Fill;
			this.tabs.Location = new System.Drawing.Point(0, 0);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tabs.Size = new System.Drawing.Size(284, 261);
			this.tabs.TabIndex = 3;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(284, 261);
			this.Controls.Add(tabs);
			this.Controls.Add(pg);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmVFO";
			this.Text = "Variable Frequency Oscillator";
			this.Load += new System.EventHandler(this.frmVFO_Load);
			tab.ResumeLayout(false);
			this.tabs.ResumeLayout(false);
			tabData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
		}

		PropertyGrid pg;
		TabPage tab;
		PropertyGrid tip;
		TabControl tabs;
		TabPage tabData;
		DataGridView grid;
		System.ComponentModel.IContainer components;
	}
}
