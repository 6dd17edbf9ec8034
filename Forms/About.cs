/*
 * A fixed dialog that fills its two labels from the running assembly's name and version when it
 * loads. OK closes it, and License opens a nested dialog.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();

            nameLabel.Text = name.Name;
            versionLabel.Text = string.Format("Version {0}", name.Version.ToString(4));
        }

        private void licenseButton_Click(object sender, EventArgs e)
        {
            // The License dialog is shown modally over this one and disposed when it closes.
            using (License license = new License())
                license.ShowDialog(this);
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
            nameLabel = new Label();
            versionLabel = new Label();
            okButton = new Button();
            licenseButton = new Button();
            SuspendLayout();
            nameLabel.AutoSize = true;
            nameLabel.Font = new System.Drawing.Font(Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            nameLabel.Location = new System.Drawing.Point(12, 12);
            nameLabel.Name = "nameLabel";
            versionLabel.AutoSize = true;
            versionLabel.Location = new System.Drawing.Point(12, 42);
            versionLabel.Name = "versionLabel";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point(165, 72);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            licenseButton.Location = new System.Drawing.Point(84, 72);
            licenseButton.Name = "licenseButton";
            licenseButton.Size = new System.Drawing.Size(75, 23);
            licenseButton.TabIndex = 1;
            licenseButton.Text = "License";
            licenseButton.UseVisualStyleBackColor = true;
            licenseButton.Click += new EventHandler(licenseButton_Click);
            AcceptButton = okButton;
            CancelButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(252, 105);
            Controls.Add(okButton);
            Controls.Add(licenseButton);
            Controls.Add(versionLabel);
            Controls.Add(nameLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            Load += new EventHandler(About_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private Label nameLabel;
        private Label versionLabel;
        private Button okButton;
        private Button licenseButton;
    }
}
