/*
 * Lists every system in the store whose protocol differs from the given system's, each formatted
 * for its own protocol. On OK it keeps an action bound to the selected system in Choice and the
 * checkbox state in Backup. As in frmDelegate, removal of the given system cancels the dialog, and
 * that subscription is dropped in FormClosed.
 */
using System;
using System.Linq;

using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// Dialog that picks a system of another protocol to link with the given one (SmartX): the
    /// given system becomes a zone of the chosen one. The caller applies Choice to the system and
    /// reads Backup after OK.
    /// </summary>
    public class frmSmartX : Form
    {
        /// <summary>
        /// Null until OK is pressed with a selection; the action takes the system that becomes the
        /// zone.
        /// </summary>
        public Action<Types.System> Choice { get; private set; }
        /// <summary>
        /// False unless OK is pressed; it then holds the checkbox state.
        /// </summary>
        public bool Backup { get; private set; }

        public frmSmartX(Types.System system)
        {
            this.system = system;
            system.Removed += this.System_Removed;
            this.InitializeComponent();
        }

        private void frmSmartX_Load(object sender, EventArgs e)
        {
            var store = this.system.Store;
            var current = new SystemItem(Format.Factory.Format(this.system.Protocol, store), this.system);

            this.Text = string.Format("SmartX {0}", current);

            // Each bucket holds one protocol's systems; the given system's own protocol is
            // skipped.
            foreach (var bucket in store.Systems)
            {
                if (bucket.Key == this.system.Protocol)
                    continue;

                // One format per bucket, so each system in the list is shown in its own protocol's
                // form.
                var format = Format.Factory.Format(bucket.Key, store);

                foreach (Types.System candidate in bucket.Value.Values.ToArray())
                    this.cmbSystems.Items.Add(new SystemItem(format, candidate));
            }

            // The backup option starts out checked.
            this.chkBackup.Checked = true;

            if (this.cmbSystems.Items.Count == 0)
            {
                this.cmbSystems.Enabled = false;
                this.btnOK.Enabled = false;
                this.cmbSystems.Text = string.Format("No system to link with {0}", current);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing chosen the dialog stays open.
            if (this.cmbSystems.SelectedItem is SystemItem selected)
            {
                // Captured by the lambda, so the action keeps the chosen system after the dialog
                // is gone.
                Types.System target = selected.Bind;

                // As frmDelegate: the group and user windows of the old delegate close first.
                this.Choice = zone =>
                {
                    zone.Store.Container.Factory.PreDelegate(zone);
                    target.Delegation(zone);
                };
                this.Backup = this.chkBackup.Checked;
                DialogResult = DialogResult.OK;
            }
        }

        private void System_Removed(Types.System removed, string reason)
        {
            // Cancelling leaves Choice null and Backup false.
            DialogResult = DialogResult.Cancel;
        }

        private void frmSmartX_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the handler taken in the constructor, however the dialog ended.
            this.system.Removed -= this.System_Removed;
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
            this.chkBackup = new CheckBox();
            this.SuspendLayout();
            //  cmbSystems
            this.cmbSystems.FormattingEnabled = true; this.cmbSystems.Location = new System.Drawing.Point(12, 45); this.cmbSystems.Name = "cmbSystems"; this.cmbSystems.Size = new System.Drawing.Size(436, 21); this.cmbSystems.TabIndex = 0;
            //  lblSystems
            this.lblSystems.AutoSize = true; this.lblSystems.Location = new System.Drawing.Point(12, 29); this.lblSystems.Name = "lblSystems"; this.lblSystems.TabIndex = 1; this.lblSystems.Text = "SmartX";
            //  btnOK
            this.btnOK.Location = new System.Drawing.Point(292, 84); this.btnOK.Name = "btnOK"; this.btnOK.Size = new System.Drawing.Size(75, 23); this.btnOK.TabIndex = 2; this.btnOK.Text = "OK"; this.btnOK.UseVisualStyleBackColor = true; this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //  chkBackup
            this.chkBackup.AutoSize = true; this.chkBackup.Location = new System.Drawing.Point(12, 84); this.chkBackup.Name = "chkBackup"; this.chkBackup.TabIndex = 4; this.chkBackup.Text = "&Backup"; this.chkBackup.UseVisualStyleBackColor = true;
            //  btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel; this.btnCancel.Location = new System.Drawing.Point(373, 84); this.btnCancel.Name = "btnCancel"; this.btnCancel.Size = new System.Drawing.Size(75, 23); this.btnCancel.TabIndex = 3; this.btnCancel.Text = "&Cancel"; this.btnCancel.UseVisualStyleBackColor = true;
            //  frmSmartX
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font; this.ClientSize = new System.Drawing.Size(460, 117); this.Controls.Add(this.btnCancel); this.Controls.Add(this.chkBackup); this.Controls.Add(this.btnOK); this.Controls.Add(this.lblSystems); this.Controls.Add(this.cmbSystems); this.FormBorderStyle = FormBorderStyle.FixedToolWindow; this.MaximizeBox = false; this.MinimizeBox = false; this.Name = "frmSmartX";
            this.StartPosition = FormStartPosition.CenterScreen; this.Text = "frmSmartX"; this.Load += new System.EventHandler(this.frmSmartX_Load); this.FormClosed += new FormClosedEventHandler(this.frmSmartX_FormClosed); this.ResumeLayout(false); this.PerformLayout();
        }
        private Types.System system;
        private System.ComponentModel.IContainer components;
        private ComboBox cmbSystems;
        private Label lblSystems;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox chkBackup;
    }
}
