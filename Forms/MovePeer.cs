/*
 * Offers a modal choice of where to move a peer link. The constructor stores a site. Load lists
 * that site's duplicates with the same ID, plus the site itself, in a drop-down. OK stores the
 * picked site in Choice and closes with DialogResult.OK. Each entry's text comes from an IFormat
 * that the factory returns for the current site's protocol and store. Discard, or closing the
 * form, gives Cancel and leaves Choice null.
 */
using Format;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Types;
using Site = Types.Site;
using IContainer = System.ComponentModel.IContainer;

namespace Forms {
	public class MovePeer : Form {
		/// <summary>
		/// Combo item wrapping a Site. ToString gives the text the ComboBox shows, using the
		/// IFormat picked for the site's protocol and store.
		/// </summary>
		private class SiteItem {
			private IFormat format;

			public Site Site {
				get;
				private set;
			}

			public SiteItem(IFormat format, Site Site) {
				this.format = format;
				this.Site = Site;
			}

			public override string ToString() => string.Format("{0} - {1} {2} : {3} ({4})", Site.System.Protocol, format.System(Site.System.ID), Site.System.Label, format.Site(Site.ID), Site.Label);
		}

		private Site choice;

		private Site site;

		private IContainer components;

		private Button DISCARD_button;

		private Button OK_button;

		private Label label;

		private ComboBox options;

		/// <summary>
		/// Stays null until OK is clicked with an item selected.
		/// </summary>
		public Site Choice {
			get {
				return this.choice;
			}
			private set {
				this.choice = value;
			}
		}

		public MovePeer(Site site) {
			this.site = site;
			InitializeComponent();
		}

		private void MovePeer_Load(object sender, EventArgs e) {
			// Built once from the current site's system and reused for every listed item, so all
			// entries are formatted by the same rules.
			IFormat format = Format.Factory.Format(this.site.System.Protocol, this.site.System.Store);

			this.Text = string.Format("Promote the site : {0} ({1})", format.Site(this.site.ID), this.site.Label);

			// Only duplicates whose ID equals the current site's ID are listed.
			foreach (Site site in this.site.Duplicates) {
				if (site.ID == this.site.ID) {
					this.options.Items.Add(new SiteItem(format, site));
				}
			}

			// The current site is added last and preselected, so the list always has at least one
			// item and opens with a selection.
			SiteItem current = new SiteItem(format, this.site);

			this.options.Items.Add(current);
			this.options.SelectedItem = current;

			// DropDownList blocks free text, so OK_button_Click only ever sees one of the SiteItem
			// entries added above.
			this.options.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		private void DISCARD_button_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

		private void OK_button_Click(object sender, EventArgs e) {
			// An empty selection leaves Choice unset; callers should read Choice only after
			// DialogResult.OK.
			if (this.options.SelectedItem != null) {
				SiteItem selectedItem = this.options.SelectedItem as SiteItem;

				this.Choice = selectedItem.Site;
				// Setting DialogResult on a modal form closes it, and OK_button has no
				// DialogResult of its own, so only this line closes the form.
				this.DialogResult = DialogResult.OK;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.DISCARD_button = new Button();
			this.OK_button = new Button();
			this.label = new Label();
			this.options = new ComboBox();
			base.SuspendLayout();

			this.DISCARD_button.DialogResult = DialogResult.Cancel;
			this.DISCARD_button.Location = new System.Drawing.Point(369, 65);
			this.DISCARD_button.Name = "DISCARD_button";
			this.DISCARD_button.Size = new System.Drawing.Size(75, 23);
			this.DISCARD_button.TabIndex = 8;
			this.DISCARD_button.Text = "Discard";
			this.DISCARD_button.UseVisualStyleBackColor = true;
			this.DISCARD_button.Click += new EventHandler(DISCARD_button_Click);

			this.OK_button.Location = new System.Drawing.Point(288, 65);
			this.OK_button.Name = "OK_button";
			this.OK_button.Size = new System.Drawing.Size(75, 23);
			this.OK_button.TabIndex = 7;
			this.OK_button.Text = "OK";
			this.OK_button.UseVisualStyleBackColor = true;
			this.OK_button.Click += new EventHandler(OK_button_Click);

			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(8, 10);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(232, 13);
			this.label.TabIndex = 6;
			this.label.Text = "Move peer link 'label' from one site to another :";

			this.options.FormattingEnabled = true;
			this.options.Location = new System.Drawing.Point(8, 26);
			this.options.Name = "comboBox";
			this.options.Size = new System.Drawing.Size(436, 21);
			this.options.TabIndex = 5;

			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Controls.Add(this.DISCARD_button);
			this.Controls.Add(this.OK_button);
			this.Controls.Add(this.label);
			this.Controls.Add(this.options);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new System.Drawing.Size(458, 98);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "MovePeer";
			this.Text = "GEAR Promote";

			this.Load += new EventHandler(MovePeer_Load);

			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
