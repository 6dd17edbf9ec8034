/*
 * Dialog for picking another system of the same protocol and store to consolidate with the given
 * system. Loading fills the combo box with SystemItem entries that share one format. OK stores the
 * pick in Choice and the checkbox state in Backup, and the caller then runs Execute. While open,
 * the dialog listens to the system's Removed event and cancels itself, and closing unsubscribes.
 */
using System;
using System.Linq;
using System.Threading;

using System.Windows.Forms;

namespace Forms
{
    public class frmConsolidate : Form
    {
        public Types.System Choice { get; private set; }
        public bool Backup { get; private set; }

        public frmConsolidate(Types.System system)
        {
            this.system = system;
            system.Removed += this.System_Removed; 
            this.InitializeComponent(); 
        }

        /// <summary>
        /// Only systems in the store's bucket for this protocol are offered, and the edited system
        /// itself is left out. With none left, OK is disabled, so Choice stays unset.
        /// </summary>
        private void frmConsolidate_Load(object sender, EventArgs e) 
        {
            Types.System[] systems;
            int index = default;
            Types.System candidate;

            var protocol = this.system.Protocol;
            var store = this.system.Store;

            var format = Format.Factory.Format(protocol, store);
            var current = new SystemItem(format, this.system);

            System.Collections.Concurrent.ConcurrentDictionary<uint, Types.System> bucket = null; 

            this.Text = string.Format("Consolidate {0}", current);

            if (store.Systems.TryGetValue(protocol, out bucket))            
            {
                systems = bucket.Values.ToArray();

                for(; index < systems.Length; index++)
                {
                    candidate = systems[index]; 
                    if (candidate != this.system) 
                        this.cmbSystems.Items.Add(new SystemItem(format, candidate)); 
                }
            }

            // Backup starts checked on every load, so Backup reads true even if the user never
            // touches the box.
            this.chkBackup.Checked = Backup = true; 

            if(this.cmbSystems.Items.Count == 0 )
            {
                this.cmbSystems.Enabled = false;
                this.btnOK.Enabled = false; 
                this.cmbSystems.Text = string.Format("No system to consolidate with {0}", current);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SystemItem selected; 
            // With no selection the click does nothing and the dialog stays open.
            if (this.cmbSystems.SelectedItem != null && this.cmbSystems.SelectedItem is SystemItem)            
            { 
                selected = this.cmbSystems.SelectedItem as SystemItem;
                this.Choice = selected.Bind;
                this.Backup = this.chkBackup.Checked; 
                this.DialogResult = DialogResult.OK;
            }
        }

        private void System_Removed(Types.System removed, string reason)
        {
            // Setting DialogResult closes a modal dialog, so removing the system while the user is
            // choosing ends the dialog as cancelled.
            DialogResult = DialogResult.Cancel;
        }
        
        private void frmConsolidate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dropping the handler stops the system's event from keeping this form alive after it
            // closes.
            this.system.Removed -= this.System_Removed; 
        }
 
        /// <summary>
        /// Both factory hooks run first, even when a later backup fails. Without a backup,
        /// consolidation runs at once. With a backup, Execute returns before consolidation, which
        /// happens later.
        /// </summary>
        public void Execute() 
        {
            var choice = this.Choice;

            this.system.Store.Container.Factory.PreDelegate(this.system);
            this.system.Store.Container.Factory.PreConsolidate(this.system);

            if (this.Backup)
            {
                // A null save task counts as already finished.
                System.Threading.Tasks.Task saving = this.system.Store.Container.SaveFolder(this.system.Store) ?? System.Threading.Tasks.Task.CompletedTask;
                // The caller's context is captured so the wait blocks a pool thread and the
                // consolidation is posted back to that context.
                var context = System.Threading.SynchronizationContext.Current;

                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        saving.Wait();
                    }
                    catch (AggregateException)
                    {
                        // A failed backup leaves both systems as they are.
                        return;
                    }
                    context.Post(state =>
                    {
                        choice.Consolidate(this.system);
                    }, default);
                });
                return;
            }

            choice.Consolidate(this.system);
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
           this.chkBackup = new CheckBox();
           this.SuspendLayout();
           //  
           //  cmbSystems 
           //  
           this.cmbSystems.FormattingEnabled = true; this.cmbSystems.Location = new System.Drawing.Point(12, 45); this.cmbSystems.Name = "cmbSystems";this.cmbSystems.Size = new System.Drawing.Size(436, 21); this.cmbSystems.TabIndex = 0;            
            //  lblSystems            
            this.lblSystems.AutoSize = true; this.lblSystems.Location = new System.Drawing.Point(12, 29);this.lblSystems.Name = "lblSystems"; this.lblSystems.Size = new System.Drawing.Size(342, 13); this.lblSystems.TabIndex = 1; this.lblSystems.Text = "Managed Consolidate";
            //  btnOK            
            this.btnOK.Location = new System.Drawing.Point(292, 84); this.btnOK.Name = "btnOK";this.btnOK.Size = new System.Drawing.Size(75, 23); this.btnOK.TabIndex = 2; this.btnOK.Text = "OK";this.btnOK.UseVisualStyleBackColor = true;this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //  chkBackup            
            this.chkBackup.AutoSize = true; this.chkBackup.Location = new System.Drawing.Point(12, 84); this.chkBackup.Name = "chkBackup"; this.chkBackup.Size = new System.Drawing.Size(63, 17); this.chkBackup.TabIndex = 4; this.chkBackup.Text = "&Backup"; this.chkBackup.UseVisualStyleBackColor = true;
            //  btnCancel            
            this.btnCancel = new Button(); this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel; this.btnCancel.Location = new System.Drawing.Point(373, 84); this.btnCancel.Name = "btnCancel"; this.btnCancel.Size = new System.Drawing.Size(75, 23); this.btnCancel.TabIndex = 3; this.btnCancel.Text = "&Cancel"; this.btnCancel.UseVisualStyleBackColor = true;
            //  frmConsolidate            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;this.ClientSize = new System.Drawing.Size(460, 117); this.Controls.Add(this.btnCancel);this.Controls.Add(this.chkBackup); this.Controls.Add(this.btnOK); this.Controls.Add(this.lblSystems); this.Controls.Add(this.cmbSystems);this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow; this.MaximizeBox = false;this.MinimizeBox = false;this.Name = "frmConsolidate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;this.Text = "frmConsolidate";this.Load += new System.EventHandler(this.frmConsolidate_Load);this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConsolidate_FormClosed);this.ResumeLayout(false); this.PerformLayout();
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
