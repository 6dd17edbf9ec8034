/*
 * Steps through a list of user pairs one at a time, showing the left user in one property grid and
 * the right user in the other, with a position label above them. Continue copies Label, Color,
 * Notes, Tag and Use from right to left, while DiscardChanges leaves the left user's fields alone.
 * Both then remove the right user from its system's Users collection, fire a change notice on the
 * left user, and drop the pair from the list. While Shift is held, the navigation buttons jump to
 * the first or last pair and the resolve buttons act on every remaining pair. The static
 * Differences method merges a pair without the form and reports whether any field conflicted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Types;
using Format;
using Extensions;
using Controls;
using Theme = Controls.Theme;

namespace Forms
{
    /// <summary>
    /// Invariant: while List is non-empty, Index stays a valid position, because the resolve
    /// handlers step it back when the removed pair was the last one.
    /// </summary>
    public class MergeUser : Form
    {
        // left is the one we're keeping, right is removed whether it is merged or ignored
        private const int WM_KEYDOWN = 0x100;
        /// <summary>
        /// Windows message codes that ProcessCmdKey compares against to tell a Shift press from a
        /// release.
        /// </summary>
        private const int WM_KEYUP = 0x101;

        /// <summary>
        /// Taken from the first pair in the constructor, so the list must hold at least one pair on
        /// construction or First() throws.
        /// </summary>
        private Types.System Source;
        private List<Types.User.Pair> List;
        /// <summary>
        /// Zero-based position of the pair on screen, starting at 0.
        /// </summary>
        private int Index;
        /// <summary>
        /// When this is RRSOAP, discarding a pair also sets Ignore on the left user.
        /// </summary>
        private Origins Origin;
        private Timer ticker;
        private Factory factory;
        private bool shift;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The setter only acts on a real change, so polling every tick does not rewrite the
        /// captions each time; a change swaps all four button captions between their normal and
        /// Shift sets.
        /// </summary>
        private bool Shift
        {
            get => shift;
            set
            {
                if (shift != value)
                {
                    shift = value;
                    if (shift)
                    {
                        this.DiscardChanges.Text = Module.bo<string>(1814770651u);
                        this.Continue.Text = Module.bm<string>(581198477u);
                        this.FindPrevious.Text = Module.bm<string>(3796507305u);
                        this.FindNext.Text = Module.bp<string>(3157826731u);
                    }
                    else
                    {
                        this.DiscardChanges.Text = Module.bo<string>(3985074775u);
                        this.Continue.Text = Module.bo<string>(51824833u);
                        this.FindPrevious.Text = Module.bo<string>(232683510u);
                        this.FindNext.Text = Module.bm<string>(1853855190u);
                    }
                }
            }
        }

        /// <summary>
        /// The caller's list is kept by reference, so pairs resolved here are also removed from the
        /// caller's list.
        /// </summary>
        public MergeUser(Factory factory, List<Types.User.Pair> UsersSource, Origins fromOrigin)
        {
            InitializeComponent();
            this.factory = factory;
            Source = UsersSource.First().Left.System;
            List = UsersSource;
            Origin = fromOrigin;
        }

        /// <summary>
        /// Out of range (for example after the list empties) nothing is updated and the grids keep
        /// the last pair. The label is 1-based: Index 0 of 3 pairs shows 1 and 3.
        /// </summary>
        private void ShowPair()
        {
            Types.User.Pair Pair = default(Types.User.Pair);
            if (Index >= 0 && Index < List.Count)
            {
                Pair = List[Index];
                this.Side1.SelectedObject = Format.Factory.User(Pair.Left, false, false);
                this.Side2.SelectedObject = Format.Factory.User(Pair.Right, false, false);
                this.countLabel.Text = string.Format(Module.bm<string>(2381851136u), Index + 1, List.Count);
            }
        }

        private void MergeUser_Load(object sender, EventArgs e)
        {
            ApplyOptions(factory);

            if (List.Count == 0)
                this.Close();

            // Read once before the first pair is shown, so the captions match a Shift key that is
            // already held when the form opens.
            this.Shift = (Control.ModifierKeys & Keys.Shift) != 0;
            ShowPair();

            // Polling every 125 ms keeps Shift in step with the keyboard even when no key message
            // reaches ProcessCmdKey.
            this.ticker = new Timer();
            this.ticker.Interval = 125;
            this.ticker.Tick += HandleShift;

            this.ticker.Start();
        }

        void HandleShift(object sender, EventArgs e) { this.Shift = (Control.ModifierKeys & Keys.Shift) != 0; }

        /// <summary>
        /// Does nothing on the first pair; with Shift it jumps straight to pair 0.
        /// </summary>
        private void FindPrevious_Click(object sender, EventArgs e)
        {
            if (Index > 0)
            {
                if (Shift) Index = 0;
                else Index--;
                
                ShowPair();
            }
        }

        /// <summary>
        /// Does nothing on the last pair; with Shift it jumps straight to the last pair.
        /// </summary>
        private void FindNext_Click(object sender, EventArgs e)
        {
            if (Index + 1 < List.Count)
            {
                if (Shift) Index = List.Count - 1;
                else Index++;
                
                ShowPair();
            }
        }

        /// <summary>
        /// With Shift, every remaining pair is dropped without copying fields; otherwise only the
        /// pair on screen is dropped.
        /// </summary>
        private void DiscardChanges_Click(object sender, EventArgs e)
        {
            Types.User.Pair Changing;
            // discard the changes
            if (Shift)
            {
                foreach (Types.User.Pair Pair in List)
                {
                    Pair.Right.System.Users.Remove(Pair.Right.ID, Pair.Right);
                    if (Origin == Origins.RRSOAP)
                        Pair.Left.Ignore = true;

                    Pair.Left.fireChanged(Module.bp<string>(1950151096u));
                }

                List.Clear();
            }
            else if (Index >= 0 && Index < List.Count)
            {
                Changing = List[Index];
                List.Remove(Changing);

                Changing.Right.System.Users.Remove(Changing.Right.ID, Changing.Right);
                if (Origin == Origins.RRSOAP)
                    Changing.Left.Ignore = true;

                Changing.Left.fireChanged(Module.bq<string>(3055105782u));

                // Example: with 3 pairs and Index 2, the removal leaves Count 2, so Index moves
                // back to 1. With Index 0, the next pair slides into slot 0 and Index stays.
                if (Index > 0 && Index == List.Count)
                    Index--;

                ShowPair();
            }

            // The form closes itself once no pairs remain, whichever branch ran.
            if (List.Count > 0)
                return;

            this.Close();
        }

        /// <summary>
        /// With Shift, all remaining pairs take the right user's five fields; otherwise only the
        /// pair on screen does. Index is then adjusted as in DiscardChanges_Click.
        /// </summary>
        void Continue_Click(object sender, EventArgs e)
        {
            Types.User.Pair Changing;

            if (Shift) // accept all changes
            {
                foreach (Types.User.Pair Pair in List)
                {
                    Pair.Left.Tag = Pair.Right.Tag;
                    Pair.Left.Use = Pair.Right.Use;
                    Pair.Left.Label = Pair.Right.Label;
                    Pair.Left.Color = Pair.Right.Color;
                    Pair.Left.Notes = Pair.Right.Notes;

                    Pair.Left.fireChanged(Module.bm<string>(1877521766u));
                    Pair.Right.System.Users.Remove(Pair.Right.ID, Pair.Right);
                }

                List.Clear();
            }
            else if (Index >= 0 && Index < List.Count) // accept the next change
            {
                Changing = List[Index];
                List.Remove(Changing);

                Changing.Left.Label = Changing.Right.Label;
                Changing.Left.Color = Changing.Right.Color;
                Changing.Left.Notes = Changing.Right.Notes;
                Changing.Left.Tag = Changing.Right.Tag;
                Changing.Left.Use = Changing.Right.Use;

                Changing.Left.fireChanged(Module.bm<string>(1877521766u));
                Changing.Right.System.Users.Remove(Changing.Right.ID, Changing.Right);

                if (Index > 0 && Index == List.Count)
                    Index--;

                ShowPair();
            }

            if (List.Count > 0)
                return;

            this.Close();
        }

        /// <summary>
        /// Takes the font and caption colours from the factory options and themes each child
        /// control.
        /// </summary>
        private void ApplyOptions(Factory factory) { this.Font = factory.Options.Font; this.ForeColor = factory.Options.CaptionFore; this.BackColor = factory.Options.CaptionBack; Theme.Apply(this.Side1, factory.Options); Theme.Apply(this.Side2, factory.Options); Theme.Apply(this.Continue, factory.Options); Theme.Apply(this.DiscardChanges, factory.Options); Theme.Apply(this.countLabel, factory.Options); Theme.Apply(this.FindPrevious, factory.Options); Theme.Apply(this.FindNext, factory.Options); }

        /// <summary>
        /// Returns right only when left is empty. conflict is true only when both are non-empty and
        /// unequal. Examples: ("A", "") gives "A" with no conflict; ("", "B") gives "B"; ("A", "B")
        /// gives "A" with conflict.
        /// </summary>
        private static string Prefer(string left, string right, out bool conflict) { conflict = false; if (!string.IsNullOrEmpty(right)) { if (string.IsNullOrEmpty(left)) return right; conflict = left != right; } return left; }

        /// <summary>
        /// Fills the left user's empty string fields from the right user. It returns true only for
        /// a conflicting string field or differing colours. Color is never copied here, and filling
        /// an empty field does not count as a change.
        /// </summary>
        public static bool Differences(Types.User.Pair pair, Types.Origins origin) { bool Change = default(bool); bool NewChange = false;

            pair.Left.Label = Prefer(pair.Left.Label, pair.Right.Label, out NewChange); 
            Change = NewChange;

            pair.Left.Tag = Prefer(pair.Left.Tag, pair.Right.Tag, out NewChange);
            Change |= NewChange;

            pair.Left.Use = Prefer(pair.Left.Use, pair.Right.Use, out NewChange);
            Change |= NewChange;

            pair.Left.Notes = Prefer(pair.Left.Notes, pair.Right.Notes, out NewChange);
            Change |= NewChange;

            if (pair.Left.Color != pair.Right.Color)
                Change = true;

            if (origin == Origins.Import)
            {
                // MinValue marks an unset date. Left's First moves earlier to right's First, or is
                // filled in when unset, but never from an unset right date.
                if ((pair.Right.First < pair.Left.First || pair.Left.First == System.DateTime.MinValue) && pair.Right.First != System.DateTime.MinValue)
                    pair.Left.First = pair.Right.First;

                if (pair.Right.Last > pair.Left.Last)
                    pair.Left.Last = pair.Right.Last;

                // If neither side had a First date, it falls back to Last.
                if (pair.Left.First == System.DateTime.MinValue)
                    pair.Left.First = pair.Left.Last;

                // Hits keeps the larger count of the two users.
                if (pair.Right.Hits > pair.Left.Hits)
                    pair.Left.Hits = pair.Right.Hits;
            }
            return Change; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only a keyData equal to Keys.Shift is examined. Every message is still handed on to
            // the base class.
            if (keyData == Keys.Shift)
            {
                if (msg.Msg == WM_KEYDOWN)
                    this.Shift = true;
                else if (msg.Msg == WM_KEYUP)
                    this.Shift = false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Disposing the timer on close stops the Shift polling.
        /// </summary>
        private void MergeUser_FormClosed(object sender, FormClosedEventArgs e) { this.ticker.Dispose(); }

        protected override void Dispose(bool disposing) { if (disposing && (this.components != null)) { this.components.Dispose(); } base.Dispose(disposing); }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Side1 = new System.Windows.Forms.PropertyGrid();
            this.Side2 = new System.Windows.Forms.PropertyGrid();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.FindPrevious = new System.Windows.Forms.Button();
            this.DiscardChanges = new System.Windows.Forms.Button();
            this.Continue = new System.Windows.Forms.Button();
            this.FindNext = new System.Windows.Forms.Button();
            this.countLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.countLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = Module.bo<string>(4211574404u);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.831533F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.16846F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(592, 490);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.Side1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Side2, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 29);
            this.tableLayoutPanel2.Name = Module.bp<string>(2627223420u);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(586, 418);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // Side1
            // 
            this.Side1.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.Side1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Side1.Location = new System.Drawing.Point(3, 3);
            this.Side1.Name = Module.bm<string>(652198205u);
            this.Side1.Size = new System.Drawing.Size(287, 412);
            this.Side1.TabIndex = 0;
            this.Side1.ToolbarVisible = false;
            // 
            // Side2
            // 
            this.Side2.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.Side2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Side2.Location = new System.Drawing.Point(296, 3);
            this.Side2.Name = Module.bn<string>(2670373053u);
            this.Side2.Size = new System.Drawing.Size(287, 412);
            this.Side2.TabIndex = 1;
            this.Side2.ToolbarVisible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.31973F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.68027F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.Controls.Add(this.FindPrevious, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.DiscardChanges, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.Continue, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.FindNext, 3, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 453);
            this.tableLayoutPanel4.Name = Module.bo<string>(2039565149u);
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(586, 34);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // Continue
            // 
            this.Continue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Continue.Location = new System.Drawing.Point(295, 3);
            this.Continue.Name = Module.bn<string>(3992960944u);
            this.Continue.Size = new System.Drawing.Size(147, 28);
            this.Continue.TabIndex = 2;
            this.Continue.Text = Module.bp<string>(520205975u);
            this.Continue.UseVisualStyleBackColor = true;
            this.Continue.Click += new System.EventHandler(this.Continue_Click);
            // 
            // DiscardChanges
            // 
            this.DiscardChanges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DiscardChanges.Location = new System.Drawing.Point(147, 3);
            this.DiscardChanges.Name = Module.bo<string>(3667293242u);
            this.DiscardChanges.Size = new System.Drawing.Size(142, 28);
            this.DiscardChanges.TabIndex = 1;
            this.DiscardChanges.Text = Module.bo<string>(3985074775u);
            this.DiscardChanges.UseVisualStyleBackColor = true;
            this.DiscardChanges.Click += new System.EventHandler(this.DiscardChanges_Click);
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.countLabel.Location = new System.Drawing.Point(3, 0);
            this.countLabel.Name = Module.bo<string>(3675818897u);
            this.countLabel.Size = new System.Drawing.Size(586, 26);
            this.countLabel.TabIndex = 2;
            this.countLabel.Text = Module.bq<string>(850317633u);
            this.countLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FindPrevious
            // 
            this.FindPrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FindPrevious.Location = new System.Drawing.Point(3, 3);
            this.FindPrevious.Name = Module.bo<string>(3124717211u);
            this.FindPrevious.Size = new System.Drawing.Size(138, 28);
            this.FindPrevious.TabIndex = 0;
            this.FindPrevious.Text = Module.bq<string>(1167018566u);
            this.FindPrevious.UseVisualStyleBackColor = true;
            this.FindPrevious.Click += new System.EventHandler(this.FindPrevious_Click);
            // 
            // FindNext
            // 
            this.FindNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FindNext.Location = new System.Drawing.Point(448, 3);
            this.FindNext.Name = Module.bq<string>(2748938290u);
            this.FindNext.Size = new System.Drawing.Size(135, 28);
            this.FindNext.TabIndex = 3;
            this.FindNext.Text = Module.bn<string>(3582832347u);
            this.FindNext.UseVisualStyleBackColor = true;
            this.FindNext.Click += new System.EventHandler(this.FindNext_Click);
            // 
            // MergeUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 490);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = Module.bq<string>(3380429123u);
            this.Text = Module.bp<string>(60271204u);
            this.Load += new System.EventHandler(this.MergeUser_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MergeUser_FormClosed);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Side1 shows the left user and Side2 the right, as set by ShowPair.
        /// </summary>
        private System.Windows.Forms.PropertyGrid Side1;
        private System.Windows.Forms.PropertyGrid Side2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button Continue;
        private System.Windows.Forms.Button DiscardChanges;
        private System.Windows.Forms.Button FindPrevious;
        private System.Windows.Forms.Button FindNext;
        private System.Windows.Forms.Label countLabel;
    }
}
