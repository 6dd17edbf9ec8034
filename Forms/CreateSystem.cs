/*
 * Lists every protocol except Nothing in a drop-down and reads the typed id through that
 * protocol's format. If the id parses, it asks the store to make the system. OK sets DialogResult
 * itself, and only after a readable id; Cancel and Esc close without touching the store.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// Asks for a protocol and a system id and creates that system in the store.
    /// </summary>
    public class CreateSystem : Form
    {
        private Types.Store store;

        public CreateSystem(Types.Store store)
        {
            this.store = store;
            InitializeComponent();
        }

        private void CreateSystem_Load(object sender, EventArgs e)
        {
            // Protocol Nothing makes a detached system that the store never keeps.
            foreach (Types.Protocols protocol in Enum.GetValues(typeof(Types.Protocols)))
                if (protocol != Types.Protocols.Nothing)
                    protocolBox.Items.Add(protocol);

            // Starting on the first protocol keeps SelectedItem from being null when OK is
            // pressed, since the drop-down list style allows no typed entry.
            protocolBox.SelectedIndex = 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            uint id;
            // The items are boxed Protocols values, so the selected item casts straight back.
            Types.Protocols protocol = (Types.Protocols)protocolBox.SelectedItem;

            // The id is read as the protocol shows it; text it cannot read keeps the dialog open.
            if (!Format.Factory.Format(protocol, store).System(idBox.Text.Trim(), out id))
                return;

            store.system(protocol, id, true);

            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private IContainer components = null;

        private void InitializeComponent()
        {
            protocolLabel = new Label();
            protocolBox = new ComboBox();
            idLabel = new Label();
            idBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            protocolLabel.AutoSize = true;
            protocolLabel.Location = new System.Drawing.Point(12, 15);
            protocolLabel.Name = "protocolLabel";
            protocolLabel.Text = "Protocol";
            protocolBox.DropDownStyle = ComboBoxStyle.DropDownList;
            protocolBox.Location = new System.Drawing.Point(80, 12);
            protocolBox.Name = "protocolBox";
            protocolBox.Size = new System.Drawing.Size(160, 21);
            protocolBox.TabIndex = 0;
            idLabel.AutoSize = true;
            idLabel.Location = new System.Drawing.Point(12, 42);
            idLabel.Name = "idLabel";
            idLabel.Text = "ID";
            idBox.Location = new System.Drawing.Point(80, 39);
            idBox.Name = "idBox";
            idBox.Size = new System.Drawing.Size(160, 20);
            idBox.TabIndex = 1;
            okButton.Location = new System.Drawing.Point(84, 72);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(165, 72);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "&Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(252, 105);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(idBox);
            Controls.Add(idLabel);
            Controls.Add(protocolBox);
            Controls.Add(protocolLabel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CreateSystem";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Create System";
            Load += new EventHandler(CreateSystem_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private Label protocolLabel;
        private ComboBox protocolBox;
        private Label idLabel;
        private TextBox idBox;
        private Button okButton;
        private Button cancelButton;
    }
}
