/*
 * Lets the user pick one icon from an EXE, DLL or CPL file and returns the choice as a string
 * index. A caller may preset TextIconFilePath and DefaultIndex before showing the form. On load,
 * ExternalIconHelper extracts the file's icons into IconsImageList, and a virtual ListView builds
 * its items on demand from IconListStrings. Every selection change goes through SelectionChanged,
 * which keeps SelectedIndex, the label and the OK button in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using static CRAP.NativeMethods;

namespace CRAP {
    public class ExternalIconDialog : Form {
        #region Variables
        private System.ComponentModel.IContainer components;
        private Label LabelIconFile;
        private ImageList IconsImageList;
        private Button ButtonCancel;
        private Button ButtonOK;
        public HRTextBox TextIconFilePath;
        private Button BrowseForIcon;
        private Label LabelInstructions;
        public ListView ListIconBrowser;
        /// <summary>
        /// Holds one string per extracted icon, or null after a failed load. RetrieveVirtualItem
        /// indexes into it, so it must stay in step with VirtualListSize.
        /// </summary>
        public List<string> IconListStrings = new List<string>();
        /// <summary>
        /// Holds the text of the selected item position, or "-1" when nothing is selected.
        /// </summary>
        public string SelectedIndex { get; private set; } = "0";
        /// <summary>
        /// Honoured on load only if it parses as an integer inside the loaded icon count; otherwise
        /// the first icon stays selected.
        /// </summary>
        public string DefaultIndex = "0";
        private Label LabelSelected;
        private CheckBox chkDisplayListCheckboard;
        #endregion
        #region Methods
        public ExternalIconDialog() {
            this.InitializeComponent();
            // Both calls only change appearance, so any exception is swallowed and the dialog
            // still opens.
            try { SetWindowTheme(ListIconBrowser.Handle, "explorer", null); } catch { }
            try { Functions.SetDoubleBuffered(ListIconBrowser); } catch { }
        }

        private void ExternalIconDialog_Load(object sender, EventArgs e) {
            // immediately show icons from default
            if (TextIconFilePath.Text.Length > 0) { LoadIconsIntoList(TextIconFilePath.Text); }
            // if input of index is valid
            if (IconListStrings != null && IconListStrings.Count > 0 && int.TryParse(DefaultIndex, out int Result) && Result >= 0 && Result < IconListStrings.Count) {
                // LoadIconsIntoList has already selected item 0, so with MultiSelect off this
                // moves the selection. For example, DefaultIndex "3" with 10 icons selects and
                // scrolls to the fourth item.
                ListIconBrowser.Items[Result].Selected = true;
                ListIconBrowser.EnsureVisible(Result);
                ListIconBrowser.Select();
                ListIconBrowser.Items[Result].Focused = true;
            }
        }

        private void ChkShowCheckboard_CheckedChanged(object sender, EventArgs e) {
            if (chkDisplayListCheckboard.CheckState == CheckState.Checked) {
                // DrawCheckboard returns a cached bitmap until the theme changes, so toggling does
                // not redraw it.
                ListIconBrowser.BackgroundImage = ExternalIconHelper.DrawCheckboard(this.BackColor, ControlPaint.Light(this.BackColor, .25f));
                ListIconBrowser.BackgroundImageTiled = true;
            } else {
                ListIconBrowser.BackgroundImage = null;
            }
        }

        private void SelectionChanged() {
            if (ListIconBrowser.SelectedIndices.Count > 0) {
                SelectedIndex = ListIconBrowser.SelectedIndices[0].ToString();
                LabelSelected.Text = string.Format("Selected: {0}", SelectedIndex);
                ButtonOK.Enabled = true;
            } else {
                // With no selection, including after an empty or failed load, the index reads "-1"
                // and OK is disabled.
                SelectedIndex = "-1";
                LabelSelected.Text = string.Format("Selected: {0}", SelectedIndex);
                ButtonOK.Enabled = false;
            }
        }

        private void ListIconBrowser_SelectedIndexChanged(object sender, EventArgs e) { SelectionChanged(); }

        private void ListIconBrowser_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            // The item index doubles as the image index because GetAllIcons adds one image per
            // list string in the same order.
            e.Item = new ListViewItem() { Text = IconListStrings[e.ItemIndex], ImageIndex = e.ItemIndex };
        }

        private void LoadIconsIntoList(string FileName) {
            // Replaces the list on every load; GetAllIcons returns null on a bad extension, a
            // missing file, zero icons or an exception.
            IconListStrings = ExternalIconHelper.GetAllIcons(this.Handle, FileName, ListIconBrowser, IconsImageList, false);
            if (IconListStrings != null) {
                if (IconListStrings.Count > 0) {
                    // Must be set before Items[0] is read, since virtual items exist only up to
                    // this size.
                    ListIconBrowser.VirtualListSize = IconListStrings.Count;
                    ListIconBrowser.Items[0].Selected = true;
                    SelectionChanged();
                    try {
                        // More than 20 icons get 53x53 spacing, and 20 or fewer get 56x53; a
                        // failure leaves the default spacing.
                        if (IconListStrings.Count > 20) { ExternalIconHelper.SetIconSpacing(ListIconBrowser, 53, 53); }
                        else { ExternalIconHelper.SetIconSpacing(ListIconBrowser, 56, 53); }
                    }
                    catch { }
                } else { ListIconBrowser.VirtualListSize = 0; SelectionChanged(); }
            } else { ListIconBrowser.VirtualListSize = 0; SelectionChanged(); }
        }

        private void BrowseForIcon_Click(object sender, EventArgs e) {
            var ChooseIconOpenFileDialog = new OpenFileDialog() { Filter = "EXE/DLL/CPL (*.exe;*.dll*.cpl)|*.exe;*.dll;*.cpl", Title = "Browsing for EXE/DLL/CPL file..." };
            if (ChooseIconOpenFileDialog.ShowDialog() == DialogResult.OK) {
                // Checks the lower-cased name against the helper's extension list, since a typed
                // file name can bypass the filter.
                if (!ExternalIconHelper.ExternalIconSource.Any(s => ChooseIconOpenFileDialog.FileName.ToLower().EndsWith(s))) {
                    MessageBox.Show("You did not choose a exe/dll/cpl file.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TextIconFilePath.Text = ChooseIconOpenFileDialog.FileName;
                LoadIconsIntoList(ChooseIconOpenFileDialog.FileName);
            }
        }

        /// <summary>
        /// Accepts only when an item is selected; the OK button's DialogResult then closes the
        /// form.
        /// </summary>
        private void ListviewIconBrowser_MouseDoubleClick(object sender, MouseEventArgs e) { if (ListIconBrowser.SelectedIndices.Count > 0) { ButtonOK.PerformClick(); } }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.LabelIconFile = new System.Windows.Forms.Label();
            this.TextIconFilePath = new HRTextBox();
            this.IconsImageList = new System.Windows.Forms.ImageList(this.components);
            this.ListIconBrowser = new System.Windows.Forms.ListView();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.BrowseForIcon = new System.Windows.Forms.Button();
            this.LabelInstructions = new System.Windows.Forms.Label();
            this.LabelSelected = new System.Windows.Forms.Label();
            this.chkDisplayListCheckboard = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // LabelIconFile
            // 
            this.LabelIconFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelIconFile.AutoSize = true;
            this.LabelIconFile.Location = new System.Drawing.Point(9, 9);
            this.LabelIconFile.Name = "LabelIconFile";
            this.LabelIconFile.Size = new System.Drawing.Size(123, 13);
            this.LabelIconFile.TabIndex = 0;
            this.LabelIconFile.Text = "EXE/DLL/CPL filename:";
            // 
            // TextIconFilePath
            // 
            this.TextIconFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextIconFilePath.Location = new System.Drawing.Point(12, 25);
            this.TextIconFilePath.Name = "TextIconFilePath";
            this.TextIconFilePath.ReadOnly = true;
            this.TextIconFilePath.Size = new System.Drawing.Size(288, 20);
            this.TextIconFilePath.TabIndex = 1;
            // 
            // IconsImageList
            // 
            this.IconsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.IconsImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.IconsImageList.TransparentColor = System.Drawing.Color.Empty;
            // 
            // ListIconBrowser
            // 
            this.ListIconBrowser.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.ListIconBrowser.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.ListIconBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ListIconBrowser.HideSelection = false;
            this.ListIconBrowser.Location = new System.Drawing.Point(12, 64);
            this.ListIconBrowser.MultiSelect = false;
            this.ListIconBrowser.Name = "ListIconBrowser";
            this.ListIconBrowser.ShowGroups = false;
            this.ListIconBrowser.Size = new System.Drawing.Size(288, 226);
            this.ListIconBrowser.TabIndex = 4;
            this.ListIconBrowser.UseCompatibleStateImageBehavior = false;
            this.ListIconBrowser.VirtualMode = true;
            this.ListIconBrowser.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.ListIconBrowser_RetrieveVirtualItem);
            this.ListIconBrowser.SelectedIndexChanged += new System.EventHandler(this.ListIconBrowser_SelectedIndexChanged);
            this.ListIconBrowser.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListviewIconBrowser_MouseDoubleClick);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(110, 319);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(92, 28);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "&Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Enabled = false;
            this.ButtonOK.Location = new System.Drawing.Point(12, 319);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(92, 28);
            this.ButtonOK.TabIndex = 7;
            this.ButtonOK.Text = "&OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            // 
            // BrowseForIcon
            // 
            this.BrowseForIcon.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BrowseForIcon.Location = new System.Drawing.Point(208, 319);
            this.BrowseForIcon.Name = "BrowseForIcon";
            this.BrowseForIcon.Size = new System.Drawing.Size(92, 28);
            this.BrowseForIcon.TabIndex = 6;
            this.BrowseForIcon.Text = "Browse...";
            this.BrowseForIcon.UseVisualStyleBackColor = true;
            this.BrowseForIcon.Click += new System.EventHandler(this.BrowseForIcon_Click);
            // 
            // LabelInstructions
            // 
            this.LabelInstructions.AutoSize = true;
            this.LabelInstructions.Location = new System.Drawing.Point(9, 48);
            this.LabelInstructions.Name = "LabelInstructions";
            this.LabelInstructions.Size = new System.Drawing.Size(172, 13);
            this.LabelInstructions.TabIndex = 2;
            this.LabelInstructions.Text = "Please choose an icon from below:";
            // 
            // LabelSelected
            // 
            this.LabelSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelSelected.AutoSize = true;
            this.LabelSelected.Location = new System.Drawing.Point(236, 48);
            this.LabelSelected.Name = "LabelSelected";
            this.LabelSelected.Size = new System.Drawing.Size(64, 13);
            this.LabelSelected.TabIndex = 3;
            this.LabelSelected.Text = "Selected: -1";
            this.LabelSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelSelected.Visible = false;
            // 
            // chkDisplayListCheckboard
            // 
            this.chkDisplayListCheckboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDisplayListCheckboard.AutoSize = true;
            this.chkDisplayListCheckboard.Location = new System.Drawing.Point(12, 296);
            this.chkDisplayListCheckboard.Name = "chkDisplayListCheckboard";
            this.chkDisplayListCheckboard.Size = new System.Drawing.Size(255, 17);
            this.chkDisplayListCheckboard.TabIndex = 5;
            this.chkDisplayListCheckboard.Text = "Display Checkboard (only for display with this list)";
            this.chkDisplayListCheckboard.UseVisualStyleBackColor = true;
            this.chkDisplayListCheckboard.CheckedChanged += new System.EventHandler(this.ChkShowCheckboard_CheckedChanged);
            // 
            // ExternalIconDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(312, 359);
            this.Controls.Add(this.LabelSelected);
            this.Controls.Add(this.LabelInstructions);
            this.Controls.Add(this.BrowseForIcon);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.TextIconFilePath);
            this.Controls.Add(this.LabelIconFile);
            this.Controls.Add(this.chkDisplayListCheckboard);
            this.Controls.Add(this.ListIconBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExternalIconDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Icon";
            this.Load += new System.EventHandler(this.ExternalIconDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
