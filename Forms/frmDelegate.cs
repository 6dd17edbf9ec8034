/*
 * Lists the other systems of the same protocol in the store, lets the user choose one, and keeps
 * it in choice when OK is pressed. Execute acts on that choice, so it is only meaningful after OK
 * set it. The given system's Removed event cancels the dialog, and that subscription is dropped in
 * FormClosed.
 */
using System;
using System.Linq;

using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// Dialog that picks another system of the same protocol to become the delegate of the given
    /// one, which then stands as its zone; the caller calls Execute after OK.
    /// </summary>
    public class frmDelegate : Form
    {
        /// <summary>
        /// Stays null unless OK is pressed with a selection; Execute dereferences it.
        /// </summary>
        private Types.System choice;

        public frmDelegate(Types.System system)
        {
            this.system = system;
            system.Removed += this.System_Removed;
            this.InitializeComponent();
        }

        private void frmDelegate_Load(object sender, EventArgs e)
        {
            var protocol = this.system.Protocol;
            var store = this.system.Store;

            var format = Format.Factory.Format(protocol, store);
            var current = new SystemItem(format, this.system);

            // The store's systems of one protocol, keyed by a uint.
            System.Collections.Concurrent.ConcurrentDictionary<uint, Types.System> bucket = null;

            this.Text = string.Format("Delegate {0}", current);

            // When the store holds no bucket for this protocol, the list stays empty and the
            // branch below disables the dialog.
            if (store.Systems.TryGetValue(protocol, out bucket))
            {
                // ToArray copies the values first, so the loop runs over a fixed snapshot of the
                // concurrent dictionary.
                foreach (Types.System candidate in bucket.Values.ToArray())
                {
                    // A reference comparison that keeps the given system out of its own list.
                    if (candidate != this.system)
                        this.cmbSystems.Items.Add(new SystemItem(format, candidate));
                }
            }

            // Leaves Cancel as the only way out and uses the combo's text as the message.
            if (this.cmbSystems.Items.Count == 0)
            {
                this.cmbSystems.Enabled = false;
                this.btnOK.Enabled = false;
                this.cmbSystems.Text = string.Format("No system to delegate {0} to", current);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing chosen the dialog stays open.
            if (this.cmbSystems.SelectedItem is SystemItem selected)
            {
                this.choice = selected.Bind;
                // Setting DialogResult ends a modal ShowDialog with OK.
                DialogResult = DialogResult.OK;
            }
        }

        private void System_Removed(Types.System removed, string reason)
        {
            // Ends the dialog as cancelled, so the caller does not go on to Execute for a system
            // that is gone.
            DialogResult = DialogResult.Cancel;
        }

        private void frmDelegate_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.system.Removed -= this.System_Removed;
        }

        public void Execute()
        {
            // The group and user windows of the old delegate close before the system moves.
            this.system.Store.Container.Factory.PreDelegate(this.system);

            // The chosen system receives the given one through Delegation.
            this.choice.Delegation(this.system);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbSystems = new ComboBox();
            this.lblSystems = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //  cmbSystems
            this.cmbSystems.FormattingEnabled = true; this.cmbSystems.Location = new System.Drawing.Point(12, 45); this.cmbSystems.Name = "cmbSystems"; this.cmbSystems.Size = new System.Drawing.Size(436, 21); this.cmbSystems.TabIndex = 0;
            //  lblSystems
            this.lblSystems.AutoSize = true; this.lblSystems.Location = new System.Drawing.Point(12, 29); this.lblSystems.Name = "lblSystems"; this.lblSystems.TabIndex = 1; this.lblSystems.Text = "Delegate";
            //  btnOK
            this.btnOK.Location = new System.Drawing.Point(292, 84); this.btnOK.Name = "btnOK"; this.btnOK.Size = new System.Drawing.Size(75, 23); this.btnOK.TabIndex = 2; this.btnOK.Text = "OK"; this.btnOK.UseVisualStyleBackColor = true; this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //  btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel; this.btnCancel.Location = new System.Drawing.Point(373, 84); this.btnCancel.Name = "btnCancel"; this.btnCancel.Size = new System.Drawing.Size(75, 23); this.btnCancel.TabIndex = 3; this.btnCancel.Text = "&Cancel"; this.btnCancel.UseVisualStyleBackColor = true;
            //  frmDelegate
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font; this.ClientSize = new System.Drawing.Size(460, 117); this.Controls.Add(this.btnCancel); this.Controls.Add(this.btnOK); this.Controls.Add(this.lblSystems); this.Controls.Add(this.cmbSystems); this.FormBorderStyle = FormBorderStyle.FixedToolWindow; this.MaximizeBox = false; this.MinimizeBox = false; this.Name = "frmDelegate";
            this.StartPosition = FormStartPosition.CenterScreen; this.Text = "frmDelegate"; this.Load += new System.EventHandler(this.frmDelegate_Load); this.FormClosed += new FormClosedEventHandler(this.frmDelegate_FormClosed); this.ResumeLayout(false); this.PerformLayout();
        }
        private Types.System system;
        private System.ComponentModel.IContainer components;
        private ComboBox cmbSystems;
        private Label lblSystems;
        private Button btnOK;
        private Button btnCancel;
    }
}
