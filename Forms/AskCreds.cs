/*
 * Shows a fresh credentials object, built on the container's store, in a property grid styled by
 * the factory's options. Cancel and Esc close with DialogResult Cancel, while OK sets its result
 * itself. However the window closes, the grid lets go of the object and the object is dissolved.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// Asks for the web-service credentials on the store's credential sheet; OK closes only once
    /// a user name is given.
    /// </summary>
    public class AskCreds : Form
    {
        private Factory factory;
        private Format.Credentials credentials;

        public AskCreds(Factory factory)
        {
            this.factory = factory;
            credentials = new Format.Credentials(factory.Container.Store);
            InitializeComponent();
        }

        private void AskCreds_Load(object sender, EventArgs e)
        {
            property.SelectedObject = credentials;
            global::Controls.Theme.Apply(property, factory.Options);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // With no user name the dialog stays open.
            if (string.IsNullOrEmpty(credentials.UserName))
                return;

            // Setting DialogResult closes a modal form. Enter reaches this handler too, because
            // okButton is the AcceptButton.
            DialogResult = DialogResult.OK;
        }

        private void AskCreds_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The grid is detached before Dissolve, so it no longer holds the object being
            // dissolved.
            property.SelectedObject = null;
            credentials.Dissolve();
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
            property = new PropertyGrid();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            property.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            property.Location = new System.Drawing.Point(0, 0);
            property.Name = "property";
            property.Size = new System.Drawing.Size(344, 190);
            property.TabIndex = 0;
            property.ToolbarVisible = false;
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new System.Drawing.Point(176, 200);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(257, 200);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "&Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(344, 233);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(property);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AskCreds";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Credentials";
            Load += new EventHandler(AskCreds_Load);
            FormClosed += new FormClosedEventHandler(AskCreds_FormClosed);
            ResumeLayout(false);
        }

        private PropertyGrid property;
        private Button okButton;
        private Button cancelButton;
    }
}
