/*
 * Starts the rebuild as soon as the window loads, handing Past.Reindex two callbacks: Motion for
 * each progress message and Complete at the end. Messages pile up in the list while the bar runs
 * as a marquee. Complete then fills the bar and enables Close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// Rebuilds a system's history views through Past.Reindex and shows its progress; Close is
    /// enabled once the rebuild completes.
    /// </summary>
    public class Reindex : Form
    {
        private Types.System system;

        public Reindex(Types.System system)
        {
            this.system = system;
            InitializeComponent();
        }

        private void Reindex_Load(object sender, EventArgs e)
        {
            // The title names the system through SystemItem, formatted for the system's own
            // protocol.
            Text = string.Format("Reindex {0}", new SystemItem(Format.Factory.Format(system.Protocol, system.Store), system));

            system.Store.Past.Reindex(system, Motion, Complete);
        }

        /// <summary>
        /// Posted through the store's context; a window already closed ignores it.
        /// </summary>
        private void Motion(string text)
        {
            if (IsDisposed)
                return;

            statusLabel.Text = text;
            progressList.Items.Add(text);
            // Setting TopIndex to the last item scrolls the list so the newest message stays in
            // view.
            progressList.TopIndex = progressList.Items.Count - 1;
        }

        private void Complete(Types.System done)
        {
            if (IsDisposed)
                return;

            // The marquee style ignores Value, so the style switches to Continuous before the bar
            // is filled to its Maximum.
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Value = progressBar.Maximum;
            closeButton.Enabled = true;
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
            statusLabel = new Label();
            progressBar = new ProgressBar();
            progressList = new ListBox();
            closeButton = new Button();
            SuspendLayout();
            statusLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            statusLabel.Location = new System.Drawing.Point(12, 9);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new System.Drawing.Size(376, 20);
            progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar.Location = new System.Drawing.Point(12, 32);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(376, 16);
            progressBar.Style = ProgressBarStyle.Marquee;
            progressList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            progressList.Location = new System.Drawing.Point(12, 56);
            progressList.Name = "progressList";
            progressList.Size = new System.Drawing.Size(376, 160);
            progressList.TabIndex = 0;
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.Enabled = false;
            closeButton.Location = new System.Drawing.Point(313, 224);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.TabIndex = 1;
            closeButton.Text = "&Close";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler((sender, e) => Close());
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(400, 259);
            Controls.Add(closeButton);
            Controls.Add(progressList);
            Controls.Add(progressBar);
            Controls.Add(statusLabel);
            Name = "Reindex";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Reindex";
            Load += new EventHandler(Reindex_Load);
            ResumeLayout(false);
        }

        private Label statusLabel;
        private ProgressBar progressBar;
        private ListBox progressList;
        private Button closeButton;
    }
}
