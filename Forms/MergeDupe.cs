/*
 * A modal dialog for picking which duplicate of a site to merge with. On load it collects the
 * entries of the given site's Duplicates that share its ID but are different objects, and lists
 * them in a combo box as SiteItem wrappers. OK stores the chosen site in Choice and closes with
 * DialogResult.OK. Cancel, or closing the dialog, leaves Choice null.
 */
namespace Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class MergeDupe : Form
    {
        private Types.Site site;
        /// <summary>
        /// Assigned only by OkButton_Click, so it stays null unless the user confirmed a selection.
        /// </summary>
        private Types.Site choice;

        private IContainer components;
        private Button cancelButton;

        private Button okButton;

        private Label promptLabel;

        private ComboBox siteComboBox;

        /// <summary>
        /// Gets the chosen option (will be <see langword="null" /> if cancel).
        /// </summary>
        public Types.Site Choice
        {
            get
            {
                return this.choice;
            }

            private set
            {
                this.choice = value;
            }
        }

        /// <summary>
        /// Generates the dialog.
        /// </summary>
        /// <param name="site">The focus point.</param>
        public MergeDupe(Types.Site site)
        {
            this.site = site;
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is shown. It builds the caption and fills the combo box, so the
        /// site passed to the constructor must already have its System and Duplicates populated.
        /// </summary>
        private void MergeDupe_Load(object sender, EventArgs e)
        {
            var format = Format.Factory.Format(this.site.System.Protocol, this.site.System.Store);
            this.Text = string.Format(Module.bn<string>(1794737683u), format.Site(this.site.ID), this.site.Label);
            foreach (Types.Site duplicate in this.site.Duplicates)
            {
                // The Duplicates collection may contain the site itself, and this skips it by
                // reference so it cannot be offered as its own merge target.
                if (object.ReferenceEquals(duplicate, this.site))
                {
                    continue;
                }

                // Only duplicates with the same ID qualify. A duplicate whose ID differs is left
                // out even though it sits in the collection.
                if (duplicate.ID != this.site.ID)
                {
                    continue;
                }

                this.siteComboBox.Items.Add(new SiteItem(format, duplicate));
            }

            // With no candidates the user can only cancel, and the combo text shows a message
            // built from the formatted site ID.
            if (this.siteComboBox.Items.Count == 0)
            {
                this.siteComboBox.Enabled = false;
                this.okButton.Enabled = false;
                this.siteComboBox.Text = string.Format(Module.bp<string>(70535070u), format.Site(this.site.ID));
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// If nothing is selected, DialogResult stays unset and the dialog remains open.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (this.siteComboBox.SelectedItem != null)
            {
                SiteItem item = this.siteComboBox.SelectedItem as SiteItem;
                if (item != null)
                {
                    this.Choice = item.Site;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.promptLabel = new Label();
            this.siteComboBox = new ComboBox();
            this.SuspendLayout();
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(369, 65);
            this.cancelButton.Name = Module.bm<string>(1187525425u);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = Module.bn<string>(3614875418u);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += this.CancelButton_Click;
            this.okButton.Name = Module.bn<string>(1448979808u);
            this.okButton.Location = new System.Drawing.Point(288, 65);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = Module.bp<string>(3962018858u);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += this.OkButton_Click;
            this.promptLabel.AutoSize = true;
            this.promptLabel.Location = new System.Drawing.Point(8, 10);
            this.promptLabel.Name = Module.bo<string>(3675818897u);
            this.promptLabel.Size = new System.Drawing.Size(195, 13);
            this.promptLabel.TabIndex = 6;
            this.promptLabel.Text = Module.bp<string>(1050809286u);
            this.siteComboBox.FormattingEnabled = true;
            this.siteComboBox.Location = new System.Drawing.Point(8, 26);
            this.siteComboBox.Name = Module.bm<string>(1680857884u);
            this.siteComboBox.Size = new System.Drawing.Size(436, 21);
            this.siteComboBox.TabIndex = 5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 98);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.promptLabel);
            this.Controls.Add(this.siteComboBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Module.bq<string>(3680211332u);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Module.bm<string>(2716848837u);
            this.Load += this.MergeDupe_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private class SiteItem
        {
            private Types.Site site;
            private Format.IFormat format;

            public Types.Site Site
            {
                get
                {
                    return this.site;
                }

                private set
                {
                    this.site = value;
                }
            }

            public SiteItem(Format.IFormat format, Types.Site val)
            {
                this.format = format;
                this.Site = val;
            }

            /// <summary>
            /// The display text passes the protocol, the formatted system ID, the system label, the
            /// formatted site ID and the site label, in that order, into one format string.
            /// </summary>
            public override string ToString()
            {
                uint num = this.Site.System.ID;
                Types.Protocols protocol = this.Site.System.Protocol;
                return string.Format(Module.bm<string>(2665850048u), protocol, this.format.System(num), this.Site.System.Label, this.format.Site(this.Site.ID), this.Site.Label);
            }
        }
    }
}
