/*
 * Shows each color set from the store reached through Factory as a tab with a read-only grid of
 * its words, and shows the selected set in a property panel above. Toolbar buttons create, remove
 * and duplicate sets, and add, delete and copy words. Each button acts on the set taken from the
 * selected tab's Tag and, for the word buttons that read rows, on that set's grid found in the
 * grids dictionary. Load, New and Duplicate all build their tabs through ColorSet_Add, which also
 * records the grid. Changing the tab refills the property panel and relocks the grid, and Update
 * re-applies the theme from Options to the fixed controls and to every recorded grid and tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Table;
using Types;
using DataGrid = SourceGrid.DataGrid;

namespace Forms
{
	public class ColorWords : Form
	{
		/// <summary>
		/// Update walks these values, so it restyles only grids that ColorSet_Add has already
		/// created.
		/// </summary>
		private Dictionary<ColorSet, DataGrid> grids = new Dictionary<ColorSet, DataGrid>();

		/// <summary>
		/// Supplies the store through Container and the Options used for theming.
		/// </summary>
		private Factory Factory;

		private System.ComponentModel.IContainer components;

		private ToolStrip ToolStrip;

		private TabControl TabControl;

		private TabPage TabPage_Sets;

		private TabPage TabPage_Settings;

		private PropertyGrid PropertyGrid;

		private ToolStripLabel ToolStripLabel1;

		private ToolStripButton ToolStripButton_New;

		private ToolStripButton ToolStripButton_Remove;

		private ToolStripButton ToolStripButton_Duplicate;

		private ToolStripLabel ToolStripLabel2;

		private ToolStripButton ToolStripButton_Add;

		private ToolStripButton ToolStripButton_Delete;

		private ToolStripButton ToolStripButton_Copy;

		private ToolStripButton ToolStripButton_Match;

		/// <summary>
		/// Read through Factory on every access, so the form always works on the store the
		/// container holds at that moment.
		/// </summary>
		private Store Store
		{
			get
			{
				return this.Factory.Container.Store;
			}
		}

		/// <summary>
		/// Only the designer controls are built here, and the tabs for stored sets are added in
		/// ColorWords_Load. Until the form loads, the grids dictionary is empty.
		/// </summary>
		public ColorWords(Factory factory)
		{
			this.Factory = factory;
			this.InitializeComponent();
		}

		/// <summary>
		/// The Words object wraps the set as the grid's data source. The tab's Tag carries the set
		/// back to SelectedColorSet and the selection handler. A new grid starts read-only, which
		/// matches the Locked image set in the designer.
		/// </summary>
		private TabPage ColorSet_Add(ColorSet set)
		{
			Words words = new Words(set);
			TabPage tabPage = new TabPage(set.Label);
			DataGrid dataGrid = new DataGrid();
			dataGrid.Dock = DockStyle.Fill;
			dataGrid.ReadOnly = true;
			dataGrid.DataSource = words;
			tabPage.Controls.Add(dataGrid);
			tabPage.Tag = set;
			this.TabControl.TabPages.Add(tabPage);
			// One grid per set; Delete, Copy and Match look the grid up here, so a set without an
			// entry ignores those buttons.
			grids.Add(set, dataGrid);
			global::Controls.Theme.Apply(dataGrid, Factory.Options);
			global::Controls.Theme.Apply(tabPage, Factory.Options);
			return tabPage;
		}

		/// <summary>
		/// When the store holds any set, this returns true with the set tagged on the selected tab.
		/// When the store is empty, it returns false and null, so every button handler does
		/// nothing.
		/// </summary>
		private bool SelectedColorSet(out ColorSet result)
		{
			if (Store.Sets.Count > 0)
			{
				// Assumes the selected tab's Tag is a ColorSet; Store.Sets.Count only guards the
				// empty case, so a tab without a ColorSet tag yields a null set while still
				// returning true.
				result = (this.TabControl.SelectedTab.Tag as ColorSet);
				return true;
			}
			result = null;
			return false;
		}

		private void ToolStripButton_New_Click(object sender, EventArgs e)
		{
			TabPage page = null;
			// A new set starts labelled "Untitled", with Color 0 and no words, and is added to the
			// store before its tab is built.
			ColorSet set = new ColorSet(this.Store);
			set.Label = "Untitled";
			set.Color = 0;
			this.Store.Sets.Add(set);
			page = this.ColorSet_Add(set);
			this.TabControl.SelectTab(page);
			if (this.TabControl.TabPages.Count == 1)
			{
				// Selecting the first tab added to an empty control may not change SelectedIndex,
				// so the handler is called directly to fill the property panel and reset the lock
				// state.
				this.TabControl_SelectedIndexChanged(this.TabControl, new EventArgs());
			}
		}

		private void ToolStripButton_Remove_Click(object sender, EventArgs e)
		{
			TabPage page = null;
			ColorSet set = null;
			if (this.SelectedColorSet(out set))
			{
				page = this.TabControl.SelectedTab;
				// The tab is removed before the set, which may change the selection and refresh
				// the panel, but the grid entry for the set stays in the dictionary.
				this.TabControl.TabPages.Remove(page);
				this.Store.Sets.Remove(set);
				if (this.TabControl.TabPages.Count == 0)
				{
					// With no tabs left, no change event fills the panel, so it is cleared here to
					// stop it showing the removed set.
					this.PropertyGrid.SelectedObject = null;
				}
			}
		}

		private void ToolStripButton_Duplicate_Click(object sender, EventArgs e)
		{
			TabPage page = null;
			ColorSet sel = null;
			if (this.SelectedColorSet(out sel))
			{
				// The copy gets the label with " Copy" appended, so "Warm" becomes "Warm Copy".
				// Its words are copied before the set enters the store, and unlike Copy, no
				// WordAdded call is made for them.
				ColorSet set = new ColorSet(this.Store);
				set.Label = sel.Label + " Copy";
				set.Color = sel.Color;
				foreach (ColorWord word in sel.Words)
				{
					// Each word is copied into the new set, as Copy does.
					ColorWord out_word = new ColorWord(set);
					out_word.CaseMatch = word.CaseMatch;
					out_word.Word = word.Word;
					set.Words.Add(out_word);
				}
				this.Store.Sets.Add(set);
				page = this.ColorSet_Add(set);
				this.TabControl.SelectTab(page);
			}
		}

		private void ToolStripButton_Add_Click(object sender, EventArgs e)
		{
			ColorSet set = null;
			if (this.SelectedColorSet(out set))
			{
				// A new word gets the text "Word" with case matching off. The form calls WordAdded
				// itself, passing "Add", and leaves the grid alone.
				ColorWord word = new ColorWord(set);
				word.CaseMatch = false;
				word.Word = "Word";
				set.Words.Add(word);
				if (set.WordAdded != null)
				{
					set.WordAdded(word, "Add");
				}
			}
		}

		private void ToolStripButton_Delete_Click(object sender, EventArgs e)
		{
			ColorSet set = null;
			DataGrid grid = null;
			if (this.SelectedColorSet(out set) && this.grids.TryGetValue(set, out grid))
			{
				if (grid.SelectedDataRows.Length == 0)
				{
					return;
				}

				// The chosen words are gathered first because removing a word may change the
				// grid's selection and row list while it is being walked.
				List<ColorWord> words = new List<ColorWord>();
				object[] rows = grid.SelectedDataRows;

				for (int i = 0; i < rows.Length; i++)
				{
					// Each selected row is a Format.ColorWord wrapper whose Bind returns the
					// stored word. A row of any other type throws an InvalidCastException at this
					// cast.
					Format.ColorWord selected = (Format.ColorWord)rows[i];
					words.Add(selected.Bind);
				}

				foreach (ColorWord word in words)
				{
					// Words leave their set through their own Remove call, and the form never
					// edits set.Words or the grid directly. For example, three selected rows yield
					// three Remove calls.
					word.Remove("Auto");
				}
			}
		}

		private void ToolStripButton_Copy_Click(object sender, EventArgs e)
		{
			ColorSet set = null;
			DataGrid grid = null;
			if (this.SelectedColorSet(out set) && this.grids.TryGetValue(set, out grid))
			{
				List<ColorWord> words = new List<ColorWord>();
				if (grid.SelectedDataRows.Length == 0)
				{
					return;
				}

				object[] rows = grid.SelectedDataRows;
				for (int i = 0; i < rows.Length; i++)
				{
					Format.ColorWord selected = (Format.ColorWord)rows[i];
					words.Add(selected.Bind);
				}

				// For example, with rows "red" and "blue" selected, the set ends with both
				// originals plus two new words of the same text, and WordAdded fires once for each
				// copy.
				foreach (ColorWord word in words)
				{
					// Copies make new words in the same set, keeping only the text and the
					// case-match flag.
					ColorWord out_word = new ColorWord(set);
					out_word.CaseMatch = word.CaseMatch;
					out_word.Word = word.Word;
					set.Words.Add(out_word);
					if (set.WordAdded != null)
					{
						set.WordAdded(out_word, "Add");
					}
				}
			}
		}

		private void ToolStripButton_Match_Click(object sender, EventArgs e)
		{
			ColorSet set = null;
			DataGrid grid = null;
			if (this.SelectedColorSet(out set) && this.grids.TryGetValue(set, out grid))
			{
				// Toggles editing of the current set's grid; the icon shows Locked while the grid
				// is read-only.
				grid.ReadOnly = !grid.ReadOnly;
				this.ToolStripButton_Match.Image = grid.ReadOnly ? Images.Locked : Images.Unlocked;
			}
		}

		private void ColorWords_Load(object sender, EventArgs e)
		{
			TabPage page = null;
			// Clears the designer's placeholder pages so that only one tab per stored set remains.
			this.TabControl.TabPages.Clear();
			// Only the fixed controls are styled at this point, because no grids exist yet. Each
			// ColorSet_Add call below themes its own grid and tab.
			this.Update(this.Factory.Options);

			// After this loop, page is the last set's tab, so the last set ends up selected. With
			// no sets, nothing is selected and the property panel stays empty.
			foreach (ColorSet set in this.Store.Sets)
			{
				page = this.ColorSet_Add(set);
			}

			if (page != null)
			{
				this.TabControl.SelectTab(page);
				if (this.TabControl.TabPages.Count == 1)
				{
					// Same reason as in New: with a single tab, SelectTab raises no change event,
					// so the property panel is filled by a direct call.
					this.TabControl_SelectedIndexChanged(this.TabControl, new EventArgs());
				}
			}
		}

		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.TabControl.SelectedTab != null)
			{
				ColorSet tag = this.TabControl.SelectedTab.Tag as ColorSet;
				// The property panel edits a Format.ColorSet wrapper built around the set, and a
				// new wrapper is made on every selection.
				this.PropertyGrid.SelectedObject = new Format.ColorSet(tag);
				DataGrid grid = null;
				if (this.grids.TryGetValue(tag, out grid))
				{
					// Every tab switch puts the newly shown grid back into read-only mode, so an
					// unlock lasts only while its set stays selected.
					grid.ReadOnly = true;
					this.ToolStripButton_Match.Image = grid.ReadOnly ? Images.Locked : Images.Unlocked;
				}
			}
		}

		/// <summary>
		/// Public so that callers can re-theme the open form when options change. Load calls it
		/// with the factory's Options.
		/// </summary>
		public void Update(Format.Options options)
		{
			global::Controls.Theme.Apply(TabControl, options);
			global::Controls.Theme.Apply(PropertyGrid, options);

			foreach (DataGrid grid in grids.Values)
				global::Controls.Theme.Apply(grid, options);

			foreach (TabPage tab in TabControl.TabPages)
				global::Controls.Theme.Apply(tab, options);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the toolbar, the property panel at the top and the tab control with its tabs at
		/// the bottom, and wires every handler. The two designer pages are placeholders that Load
		/// clears.
		/// </summary>
		private void InitializeComponent()
		{
			this.ToolStrip = new System.Windows.Forms.ToolStrip();
			this.ToolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.ToolStripButton_New = new System.Windows.Forms.ToolStripButton();
			this.ToolStripButton_Remove = new System.Windows.Forms.ToolStripButton();
			this.ToolStripButton_Duplicate = new System.Windows.Forms.ToolStripButton();
			this.ToolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.ToolStripButton_Add = new System.Windows.Forms.ToolStripButton();
			this.ToolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
			this.ToolStripButton_Copy = new System.Windows.Forms.ToolStripButton();
			this.ToolStripButton_Match = new System.Windows.Forms.ToolStripButton();
			this.TabControl = new System.Windows.Forms.TabControl();
			this.TabPage_Sets = new System.Windows.Forms.TabPage();
			this.TabPage_Settings = new System.Windows.Forms.TabPage();
			this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.ToolStrip.SuspendLayout();
			this.TabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolStrip
			// 
			this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripLabel1,
			this.ToolStripButton_New,
			this.ToolStripButton_Remove,
			this.ToolStripButton_Duplicate,
			this.ToolStripLabel2,
			this.ToolStripButton_Add,
			this.ToolStripButton_Delete,
			this.ToolStripButton_Copy,
			this.ToolStripButton_Match});
			this.ToolStrip.Location = new System.Drawing.Point(0, 0);
			this.ToolStrip.Name = "ToolStrip";
			this.ToolStrip.Size = new System.Drawing.Size(361, 25);
			this.ToolStrip.TabIndex = 0;
			this.ToolStrip.Text = "toolStrip1";
			// 
			// ToolStripLabel1
			// 
			this.ToolStripLabel1.Name = "ToolStripLabel1";
			this.ToolStripLabel1.Size = new System.Drawing.Size(23, 22);
			this.ToolStripLabel1.Text = "Set";
			// 
			// ToolStripButton_New
			// 
			this.ToolStripButton_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_New.Image = ((System.Drawing.Image)(Images.New));
			this.ToolStripButton_New.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_New.Name = "ToolStripButton_New";
			this.ToolStripButton_New.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_New.Text = "New";
			this.ToolStripButton_New.Click += new System.EventHandler(ToolStripButton_New_Click);
			// 
			// ToolStripButton_Remove
			// 
			this.ToolStripButton_Remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_Remove.Image = ((System.Drawing.Image)(Images.Delete));
			this.ToolStripButton_Remove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_Remove.Name = "ToolStripButton_Remove";
			this.ToolStripButton_Remove.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_Remove.Text = "Remove";
			this.ToolStripButton_Remove.Click += new System.EventHandler(ToolStripButton_Remove_Click);
			// 
			// ToolStripButton_Duplicate
			// 
			this.ToolStripButton_Duplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_Duplicate.Image = ((System.Drawing.Image)(Images.Copy));
			this.ToolStripButton_Duplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_Duplicate.Name = "ToolStripButton_Duplicate";
			this.ToolStripButton_Duplicate.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_Duplicate.Text = "Duplicate";
			this.ToolStripButton_Duplicate.Click += new System.EventHandler(ToolStripButton_Duplicate_Click);
			// 
			// ToolStripLabel2
			// 
			this.ToolStripLabel2.Name = "ToolStripLabel2";
			this.ToolStripLabel2.Size = new System.Drawing.Size(41, 22);
			this.ToolStripLabel2.Text = "Words";
			// 
			// ToolStripButton_Add
			// 
			this.ToolStripButton_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_Add.Image = ((System.Drawing.Image)(Images.New));
			this.ToolStripButton_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_Add.Name = "ToolStripButton_Add";
			this.ToolStripButton_Add.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_Add.Text = "Add";
			this.ToolStripButton_Add.Click += new System.EventHandler(ToolStripButton_Add_Click);
			// 
			// ToolStripButton_Delete
			// 
			this.ToolStripButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_Delete.Image = ((System.Drawing.Image)(Images.Delete));
			this.ToolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_Delete.Name = "ToolStripButton_Delete";
			this.ToolStripButton_Delete.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_Delete.Text = "Delete";
			this.ToolStripButton_Delete.Click += new System.EventHandler(ToolStripButton_Delete_Click);
			// 
			// ToolStripButton_Copy
			// 
			this.ToolStripButton_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_Copy.Image = ((System.Drawing.Image)(Images.Copy));
			this.ToolStripButton_Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_Copy.Name = "ToolStripButton_Copy";
			this.ToolStripButton_Copy.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_Copy.Text = "Copy";
			this.ToolStripButton_Copy.Click += new System.EventHandler(ToolStripButton_Copy_Click);
			// 
			// ToolStripButton_Match
			// 
			this.ToolStripButton_Match.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripButton_Match.Image = ((System.Drawing.Image)(Images.Locked));
			this.ToolStripButton_Match.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton_Match.Name = "ToolStripButton_Match";
			this.ToolStripButton_Match.Size = new System.Drawing.Size(23, 22);
			this.ToolStripButton_Match.Text = "Match";
			this.ToolStripButton_Match.Click += new System.EventHandler(ToolStripButton_Match_Click);
			// 
			// TabControl
			// 
			this.TabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.TabControl.Controls.Add(this.TabPage_Sets);
			this.TabControl.Controls.Add(this.TabPage_Settings);
			this.TabControl.Location = new System.Drawing.Point(12, 163);
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedIndex = 0;
			this.TabControl.Size = new System.Drawing.Size(337, 319);
			this.TabControl.TabIndex = 2;
			this.TabControl.SelectedIndexChanged += new System.EventHandler(TabControl_SelectedIndexChanged);
			// 
			// TabPage_Sets
			// 
			this.TabPage_Sets.Location = new System.Drawing.Point(4, 4);
			this.TabPage_Sets.Name = "TabPage_Sets";
			this.TabPage_Sets.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage_Sets.Size = new System.Drawing.Size(329, 293);
			this.TabPage_Sets.TabIndex = 0;
			this.TabPage_Sets.Text = "Word Sets";
			this.TabPage_Sets.UseVisualStyleBackColor = true;
			// 
			// TabPage_Settings
			// 
			this.TabPage_Settings.Location = new System.Drawing.Point(4, 4);
			this.TabPage_Settings.Name = "TabPage_Settings";
			this.TabPage_Settings.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage_Settings.Size = new System.Drawing.Size(329, 293);
			this.TabPage_Settings.TabIndex = 1;
			this.TabPage_Settings.Text = "Settings";
			this.TabPage_Settings.UseVisualStyleBackColor = true;
			// 
			// PropertyGrid
			// 
			this.PropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.PropertyGrid.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.PropertyGrid.Location = new System.Drawing.Point(12, 28);
			this.PropertyGrid.Name = "PropertyGrid";
			this.PropertyGrid.Size = new System.Drawing.Size(333, 129);
			this.PropertyGrid.TabIndex = 3;
			this.PropertyGrid.ToolbarVisible = false;
			// 
			// ColorWords
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(361, 494);
			this.Controls.Add(this.PropertyGrid);
			this.Controls.Add(this.TabControl);
			this.Controls.Add(this.ToolStrip);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorWords";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Color Words";
			this.Load += new System.EventHandler(ColorWords_Load);
			this.ToolStrip.ResumeLayout(false);
			this.ToolStrip.PerformLayout();
			this.TabControl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
