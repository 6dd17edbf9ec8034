/*
 * Shows a list of matched site pairs one at a time, with the left site and the right site side by
 * side in two property grids, and lets the user settle each pair. Reject deletes the right site
 * from its system. Keep first copies the right site's label, color and notes onto the left site
 * and then deletes the right site. Both actions fire a change on the left site. While Shift is
 * held, the navigation buttons jump to the first or last pair and the action buttons apply to
 * every pair. Shift is tracked both by a 125 ms polling timer and by key messages. The static
 * Differences helper merges a pair's fields ahead of time and reports whether label or notes
 * disagree.
 */
using Controls;
using Extensions;
using Format;

using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Types;
using Pair = Types.Site.Pair;
using Theme = Controls.Theme;

namespace Forms
{
    public class MergeSite : Form
    {
        private Types.System sys;

        /// <summary>
        /// The pairs still waiting for a decision; settled pairs are removed, and the form closes
        /// once this list is empty.
        /// </summary>
        private List<Pair> matches;

        /// <summary>
        /// Position of the shown pair; starts at 0 and is kept within 0..Count-1 while pairs
        /// remain.
        /// </summary>
        private int index;

        private Factory factory;

        private Origins origin;

        private Timer timer;

        /// <summary>
        /// Backing field for Shift; it starts false, so the designer's button texts stay until
        /// Shift is first pressed.
        /// </summary>
        private bool shift;

        #region Designer Generated
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel mainLayout;

        private System.Windows.Forms.Button previousButton;

        private System.Windows.Forms.Button nextButton;

        private System.Windows.Forms.Button keepButton;

        private System.Windows.Forms.Button rejectButton;

        private System.Windows.Forms.TableLayoutPanel bodyLayout;

        private System.Windows.Forms.PropertyGrid rightGrid;

        private System.Windows.Forms.PropertyGrid leftGrid;

        private System.Windows.Forms.TableLayoutPanel bttonLayout;

        private System.Windows.Forms.Label stateLabel;

        #endregion Designer Generated

        private bool Shift
        {
            get { return shift; }
            // Button texts are rewritten only when the state actually flips, so the timer's
            // repeated assignments every tick cost nothing.
            set
            {
                if (shift != value)
                {
                    shift = value;

                    if (value)
                    {
                        previousButton.Text = Resources.Template.MergeSite.Shift.First;
                        nextButton.Text = Resources.Template.MergeSite.Shift.Second;
                        keepButton.Text = Resources.Template.MergeSite.Shift.Third;
                        rejectButton.Text = Resources.Template.MergeSite.Shift.Fourth;
                    }
                    else
                    {
                        previousButton.Text = Resources.Template.MergeSite.Normal.First;
                        nextButton.Text = Resources.Template.MergeSite.Normal.Second;
                        keepButton.Text = Resources.Template.MergeSite.Normal.Third;
                        rejectButton.Text = Resources.Template.MergeSite.Normal.Fourth;
                    }
                }
            }
        }

        /// <summary>
        /// The list must hold at least one pair, because sys is read from the first pair's left
        /// site.
        /// </summary>
        public MergeSite(Factory factory, List<Pair> matches, Origins origin)
        {
            this.factory = factory;

            this.sys = matches.First().Left.System;

            this.matches = matches;

            this.origin = origin;

            InitializeComponent();
        }

        /// <summary>
        /// The loop runs at most once because of the break, so it works as a bounds check: an index
        /// outside the list leaves the grids and label as they were.
        /// </summary>
        private void ShowPair()
        {
            if (index >= 0)
            {
                while (index < matches.Count)
                {
                    Pair pair = matches[index];

                    leftGrid.SelectedObject = Format.Factory.Site(pair.Left, false, false);

                    rightGrid.SelectedObject = Format.Factory.Site(pair.Right, false, false);

                    // The label shows a 1-based position, so index 0 of 3 reads as 1 of 3.
                    stateLabel.Text = string.Format(Resources.Template.MergeSite.State, index + 1, matches.Count);

                    break;
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            Apply(factory);

            if (matches.Count == 0)
            {
                Close();
            }
            else
            {
                // Reads the live modifier state at load, because a Shift key that was already held
                // down sends no key-down message to this form.
                Shift = (ModifierKeys & Keys.Shift) != 0;

                ShowPair();

                timer = new Timer();

                timer.Interval = 125;

                timer.Tick += new EventHandler(
                    delegate
                    {
                        Shift = (ModifierKeys & Keys.Shift) != 0;
                    }
                );

                timer.Start();
            }
        }

        /// <summary>
        /// Does nothing on the first pair; with Shift held it jumps straight to index 0.
        /// </summary>
        private void previousButton_Click(object sender, EventArgs e)
        {
            if (index > 0)
            {
                if (Shift)
                {
                    index = 0;
                }
                else
                {
                    index--;
                }

                ShowPair();
            }
        }

        /// <summary>
        /// Does nothing on the last pair; with Shift held it jumps to the last index, for example
        /// from 1 to 4 when there are 5 pairs.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            if (index + 1 < matches.Count)
            {
                if (Shift)
                {
                    index = matches.Count - 1;
                }
                else
                {
                    index++;
                }

                ShowPair();
            }
        }

        /// <summary>
        /// Removes the right site from its system, and for RRSOAP origins also marks the left site
        /// as ignored; Shift applies this to every remaining pair.
        /// </summary>
        private void rejectButton_Click(object sender, EventArgs e)
        {
            if (Shift)
            {
                foreach (Pair pair in matches)
                {
                    if (origin == Origins.RRSOAP)
                    {
                        pair.Left.Ignore = true;
                    }

                    pair.Left.fireChanged(Resources.Action.MergeSite);

                    pair.Right.System.Sites.Remove(pair.Right.ID, pair.Right);
                }

                matches.Clear();
            }
            else if (index >= 0 && index < matches.Count)
            {
                Pair match = matches[index];

                // The pair is dropped from the list before the index is adjusted, so that the
                // later check compares against the new count.
                matches.Remove(match);

                if (origin == Origins.RRSOAP)
                {
                    match.Left.Ignore = true;
                }

                match.Left.fireChanged(Resources.Action.MergeSite);

                match.Right.System.Sites.Remove(match.Right.ID, match.Right);

                // If the last pair was removed, the index steps back; for example, index 2 of 3
                // becomes 1 of 2. When the final pair goes, the index stays at 0 and the form
                // closes below.
                if (index == matches.Count && index > 0)
                {
                    index--;
                }
            }

            if (matches.Count > 0)
            {
                ShowPair();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Overwrites the left site's label, color and notes with the right site's values, then
        /// removes the right site; Shift applies this to every remaining pair.
        /// </summary>
        private void keepButton_Click(object sender, EventArgs e)
        {
            if (Shift)
            {
                foreach (Pair pair in matches)
                {
                    pair.Left.Label = pair.Right.Label;
                    pair.Left.Color = pair.Right.Color;
                    pair.Left.Notes = pair.Right.Notes;

                    pair.Left.fireChanged(Resources.Action.MergeSite);

                    pair.Right.System.Sites.Remove(pair.Right.ID, pair.Right);
                }

                matches.Clear();
            }
            else if (index >= 0 && index < matches.Count)
            {
                Pair match = matches[index];

                matches.Remove(match);

                match.Left.Label = match.Right.Label;
                match.Left.Color = match.Right.Color;
                match.Left.Notes = match.Right.Notes;

                match.Left.fireChanged(Resources.Action.MergeSite);

                match.Right.System.Sites.Remove(match.Right.ID, match.Right);

                if (index == matches.Count && index > 0)
                {
                    index--;
                }
            }

            if (matches.Count > 0)
            {
                ShowPair();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Applies the configured font, caption colors and per-control theme to the form, both
        /// grids, all four buttons and the state label.
        /// </summary>
        private void Apply(Factory factory)
        {
            Font = factory.Options.Font;
            ForeColor = factory.Options.CaptionFore;
            BackColor = factory.Options.CaptionBack;
            Theme.Apply(leftGrid, factory.Options);
            Theme.Apply(rightGrid, factory.Options);
            Theme.Apply(rejectButton, factory.Options);
            Theme.Apply(keepButton, factory.Options);
            Theme.Apply(previousButton, factory.Options);
            Theme.Apply(nextButton, factory.Options);
            Theme.Apply(stateLabel, factory.Options);
        }

        /// <summary>
        /// Returns left, unless left is empty and right is not, in which case it returns right.
        /// differ is true only when right is non-empty and the returned value still differs from
        /// it. Examples: ("", "A") gives "A" with differ false; ("A", "B") gives "A" with differ
        /// true; ("A", null) gives "A" with differ false.
        /// </summary>
        private static string MergeName(string left, string right, out bool differ)
        {
            differ = false;

            while (string.IsNullOrEmpty(right) == false)
            {
                while (string.IsNullOrEmpty(left))
                {
                    left = right;

                    break;
                }

                differ = left != right;

                break;
            }

            return left;
        }

        /// <summary>
        /// Changes pair.Left in place, filling an empty label or notes from the right site, and
        /// returns whether either field conflicts. Color is not compared.
        /// </summary>
        public static bool Differences(Pair pair, Origins origin)
        {
            bool differences = false;

            bool differ;

            pair.Left.Label = MergeName(pair.Left.Label, pair.Right.Label, out differ);

            differences |= differ;

            pair.Left.Notes = MergeName(pair.Left.Notes, pair.Right.Notes, out differ);

            differences |= differ;

            if (origin == Origins.RRSOAP)
            {
                // Takes the earlier first date, ignoring DateTime.MinValue on either side; a left
                // MinValue is replaced whenever the right side has a real date.
                if ((pair.Right.First < pair.Left.First || pair.Left.First == DateTime.MinValue) && pair.Right.First != DateTime.MinValue)
                {
                    pair.Left.First = pair.Right.First;
                }
                if (pair.Right.Last > pair.Left.Last)
                {
                    pair.Left.Last = pair.Right.Last;
                }
                // If neither side had a first date, the last date is used for it, so First is set
                // whenever Last is.
                if (pair.Left.First == DateTime.MinValue)
                {
                    pair.Left.First = pair.Left.Last;
                }
                if (pair.Right.Hits > pair.Left.Hits)
                {
                    pair.Left.Hits = pair.Right.Hits;
                }
            }
            else if (origin == Origins.RRSOAP)
            {
                if (pair.Left.Ignore)
                {
                    return false;
                }
            }

            return differences;
        }

        /// <summary>
        /// The Shift key sent alone arrives as Keys.Shift; 0x100 and 0x101 are the Windows key-down
        /// and key-up messages, which set and clear the shift state immediately without waiting for
        /// the timer.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Shift)
            {
                if (msg.Msg == 0x101)
                {
                    Shift = false;
                }
                else if (msg.Msg == 0x100)
                {
                    Shift = true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Disposes the timer created in OnLoad, which stops the Shift polling once the form
        /// closes.
        /// </summary>
        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            timer.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the state label on top, the two grids in equal halves, and the four buttons
        /// below, then wires the button, Load and FormClosed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.bodyLayout = new System.Windows.Forms.TableLayoutPanel();
            this.leftGrid = new System.Windows.Forms.PropertyGrid();
            this.rightGrid = new System.Windows.Forms.PropertyGrid();
            this.bttonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.previousButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.keepButton = new System.Windows.Forms.Button();
            this.rejectButton = new System.Windows.Forms.Button();
            this.stateLabel = new System.Windows.Forms.Label();
            this.mainLayout.SuspendLayout();
            this.bodyLayout.SuspendLayout();
            this.bttonLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 1;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainLayout.Controls.Add(this.bodyLayout, 0, 1);
            this.mainLayout.Controls.Add(this.bttonLayout, 0, 2);
            this.mainLayout.Controls.Add(this.stateLabel, 0, 0);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Name = "mainLayout";
            this.mainLayout.RowCount = 3;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.831533F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.16846F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.mainLayout.Size = new System.Drawing.Size(592, 490);
            this.mainLayout.TabIndex = 0;
            // 
            // bodyLayout
            // 
            this.bodyLayout.ColumnCount = 2;
            this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bodyLayout.Controls.Add(this.leftGrid, 0, 0);
            this.bodyLayout.Controls.Add(this.rightGrid, 1, 0);
            this.bodyLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyLayout.Location = new System.Drawing.Point(3, 29);
            this.bodyLayout.Name = "bodyLayout";
            this.bodyLayout.RowCount = 1;
            this.bodyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bodyLayout.Size = new System.Drawing.Size(586, 418);
            this.bodyLayout.TabIndex = 0;
            // 
            // leftGrid
            // 
            this.leftGrid.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.leftGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftGrid.Location = new System.Drawing.Point(3, 3);
            this.leftGrid.Name = "leftGrid";
            this.leftGrid.Size = new System.Drawing.Size(287, 412);
            this.leftGrid.TabIndex = 0;
            this.leftGrid.ToolbarVisible = false;
            // 
            // rightGrid
            // 
            this.rightGrid.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.rightGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightGrid.Location = new System.Drawing.Point(296, 3);
            this.rightGrid.Name = "rightGrid";
            this.rightGrid.Size = new System.Drawing.Size(287, 412);
            this.rightGrid.TabIndex = 1;
            this.rightGrid.ToolbarVisible = false;
            // 
            // bttonLayout
            // 
            this.bttonLayout.ColumnCount = 4;
            this.bttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.31973F));
            this.bttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.68027F));
            this.bttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.bttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.bttonLayout.Controls.Add(this.previousButton, 0, 0);
            this.bttonLayout.Controls.Add(this.rejectButton, 1, 0);
            this.bttonLayout.Controls.Add(this.keepButton, 2, 0);
            this.bttonLayout.Controls.Add(this.nextButton, 3, 0);
            this.bttonLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bttonLayout.Location = new System.Drawing.Point(3, 453);
            this.bttonLayout.Name = "bttonLayout";
            this.bttonLayout.RowCount = 1;
            this.bttonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bttonLayout.Size = new System.Drawing.Size(586, 34);
            this.bttonLayout.TabIndex = 1;
            // 
            // previousButton
            // 
            this.previousButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previousButton.Location = new System.Drawing.Point(3, 3);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(138, 28);
            this.previousButton.TabIndex = 0;
            this.previousButton.Text = "Merge Previous Site";
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nextButton.Location = new System.Drawing.Point(448, 3);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(135, 28);
            this.nextButton.TabIndex = 3;
            this.nextButton.Text = "Merge Next Site";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // keepButton
            // 
            this.keepButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keepButton.Location = new System.Drawing.Point(295, 3);
            this.keepButton.Name = "keepButton";
            this.keepButton.Size = new System.Drawing.Size(147, 28);
            this.keepButton.TabIndex = 2;
            this.keepButton.Text = "Merge & Remove Both";
            this.keepButton.UseVisualStyleBackColor = true;
            this.keepButton.Click += new System.EventHandler(this.keepButton_Click);
            // 
            // rejectButton
            // 
            this.rejectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rejectButton.Location = new System.Drawing.Point(147, 3);
            this.rejectButton.Name = "rejectButton";
            this.rejectButton.Size = new System.Drawing.Size(142, 28);
            this.rejectButton.TabIndex = 1;
            this.rejectButton.Text = "Remove Both";
            this.rejectButton.UseVisualStyleBackColor = true;
            this.rejectButton.Click += new System.EventHandler(this.rejectButton_Click);
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateLabel.Location = new System.Drawing.Point(3, 0);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(586, 26);
            this.stateLabel.TabIndex = 2;
            this.stateLabel.Text = "stateLabel";
            this.stateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MergeSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 490);
            this.Controls.Add(this.mainLayout);
            this.Name = "MergeSite";
            this.Text = "Comparing Sites";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
            this.Load += new System.EventHandler(this.OnLoad);
            this.mainLayout.ResumeLayout(false);
            this.mainLayout.PerformLayout();
            this.bodyLayout.ResumeLayout(false);
            this.bttonLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
