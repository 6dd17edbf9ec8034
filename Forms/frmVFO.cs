/*
 * Shows one VFO value in a window. The constructor stores the factory and the value, and Load
 * themes pg from the factory's options, then hands pg a formatted view of the value.
 */
using System;
using System.Windows.Forms;

using Format;
using Persist;

namespace Forms
{
	public class frmVFO : Form
	{
		Types.VFO bind;
		/// <summary>
		/// The setter is private and only the constructor calls it, so the shown value cannot be
		/// swapped after construction.
		/// </summary>
		public Types.VFO Bind { get => bind; private set => bind = value; }

		Factory factory;

		/// <summary>
		/// factory is not used until Load, so a null factory fails only when the form is first shown.
		/// </summary>
		public frmVFO(Factory factory, Types.VFO value)
		{
			this.factory = factory;
			Bind = value;

			InitializeComponent();
		}

		void frmVFO_Load(object sender, EventArgs e)
		{
			// Styles the grid before its object is assigned.
			Update(factory.Options);

			pg.SelectedObject = Format.Factory.VFO(Bind, false);
		}

		/// <summary>
		/// Overloads Control.Update with an options parameter. Only pg is themed; configGrid and grid keep
		/// their default look.
		/// </summary>
		public void Update(Format.Options options)
		{
			global::Controls.Theme.Apply(pg, options);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			// Base disposal also disposes pg and tabs, because they were added to the form's
			// Controls.
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVFO));
			pg = new PropertyGrid();
			tabConfig = new TabPage();
			configGrid = new PropertyGrid();
			tabs = new TabControl();
			tabData = new TabPage();
			grid = new DataGridView();
			tabConfig.SuspendLayout();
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
			this.configGrid.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.configGrid.Dock = DockStyle.Fill;
			this.configGrid.Location = new System.Drawing.Point(3, 3);
			this.configGrid.Name = "cfgSettings";
			this.configGrid.Size = new System.Drawing.Size(270, 229);
			this.configGrid.TabIndex = 1;
			this.configGrid.ToolbarVisible = false;
			this.tabConfig.Controls.Add(this.configGrid);
			this.tabConfig.Location = new System.Drawing.Point(4, 4);
			this.tabConfig.Name = "Config";
			this.tabConfig.Padding = new System.Windows.Forms.Padding(3);
			this.tabConfig.Size = new System.Drawing.Size(276, 235);
			this.tabConfig.TabIndex = 0;
			this.tabConfig.Text = "Config";
			this.tabConfig.UseVisualStyleBackColor = true;
			this.tabs.Alignment = TabAlignment.Bottom;
			this.tabs.Controls.Add(this.tabConfig);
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
			this.Controls.Add(pg);
			this.Controls.Add(tabs);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmVFO";
			this.Text = "Variable Frequency Oscillator";
			this.Load += new System.EventHandler(this.frmVFO_Load);
			tabConfig.ResumeLayout(false);
			this.tabs.ResumeLayout(false);
			tabData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
		}

		PropertyGrid pg;
		TabPage tabConfig;
		PropertyGrid configGrid;
		TabControl tabs;
		TabPage tabData;
		DataGridView grid;
		System.ComponentModel.IContainer components;
	}
}
