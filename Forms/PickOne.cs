/*
 * A modal dialog for picking one Types.System from a list. The constructor wraps each supplied
 * system in an Item. Load applies the factory's options to the form and its controls, then fills
 * the list. Set copies the selected item's value into Choice and closes with OK. Cancel, or Set
 * with nothing selected, closes with Cancel and leaves Choice as it was, so callers should read
 * Choice only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Forms
{
    public class PickOne : Form
    {
        private List<Item> items;
        private Types.System choice = null;
        private Factory factory;

        public Types.System Choice
        {
            get
            {
                return choice;
            }
        }

        public PickOne(Factory factory, List<Types.System> systems)
        {
            this.factory = factory;
            // The wrappers are built here but added to the list box only on Load, after the theme
            // has been applied.
            items = new List<Item>();
            foreach (var s in systems)
                items.Add(new Item(s));
            InitializeComponent();
        }

        private void PickOne_Load(object sender, EventArgs e)
        {
            ApplyOptions(factory);

            foreach (var c in items)
                listBox.Items.Add(c);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void setButton_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no row is selected, so the type test also routes an empty
            // selection to Cancel.
            if (listBox.SelectedItem is Item)
            {
                choice = ((Item)listBox.SelectedItem).value;
                // Setting DialogResult on a form shown modally closes it.
                DialogResult = DialogResult.OK;
            }
            else
                DialogResult = DialogResult.Cancel;
        }

        private void ApplyOptions(Factory source)
        {
            Font = source.Options.Font;
            ForeColor = source.Options.CaptionFore;
            BackColor = source.Options.CaptionBack;
            global::Controls.Theme.Apply(listBox, source.Options);
            global::Controls.Theme.Apply(setButton, source.Options);
            global::Controls.Theme.Apply(cancelButton, source.Options);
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
            listBox = new ListBox();
            setButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            ClientSize = new Size(501, 341);
            Controls.Add(cancelButton);
            Controls.Add(setButton);
            Controls.Add(listBox);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Load += new EventHandler(PickOne_Load);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PickOne";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Pick One";
            listBox.Location = new Point(0, 0);
            listBox.Name = "listBox";
            listBox.Size = new Size(498, 290);
            listBox.FormattingEnabled = true;
            listBox.TabIndex = 0;
            listBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            setButton.Location = new Point(231, 308);
            setButton.Name = "setButton";
            setButton.Size = new Size(75, 23);
            setButton.TabIndex = 1;
            setButton.Text = "Set";
            setButton.UseVisualStyleBackColor = true;
            setButton.Click += new EventHandler(setButton_Click);
            cancelButton.Location = new Point(423, 308);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ResumeLayout(false);
        }

        private ListBox listBox;
        private Button setButton;
        private Button cancelButton;

        private class Item
        {
            public Types.System value;

            public override string ToString()
            {
                // The ListBox shows this text for each row: protocol, ID and label joined by
                // single spaces.
                return string.Format("{0} {1} {2}", value.Protocol, value.ID, value.Label);
            }

            public Item(Types.System system)
            {
                value = system;
            }
        }
    }
}
