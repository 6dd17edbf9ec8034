/*
 * Shows a fixed-size dialog holding one rich text box, which is filled from License.rtf when the
 * form loads.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Forms {
	public class License : Form {
		private System.ComponentModel.IContainer components;
		private RichTextBox textBox;

		public License() {
			InitializeComponent();
		}

		/// <summary>
		/// Runs once when the form first loads. LoadFile throws if the file is missing or not valid
		/// rich text, and nothing here catches it.
		/// </summary>
		private void License_Load(object sender, EventArgs e) {
			// Builds the path from the executable's folder, not the working directory, so the
			// launch location does not matter.
			string path = Path.Combine(new FileInfo(Application.ExecutablePath).Directory.FullName, "License.rtf");
			FileInfo file = new FileInfo(path);

			textBox.LoadFile(file.FullName);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.textBox = new RichTextBox();
			base.SuspendLayout();

			this.textBox.Dock = DockStyle.Fill;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(369, 344);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "";

			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Controls.Add(this.textBox);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.MinimizeBox = false;
			this.ClientSize = new System.Drawing.Size(369, 344);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "License";
			this.Text = "GEAR Branch License";

			this.Load += new EventHandler(License_Load);

			base.ResumeLayout(false);
		}
	}
}
