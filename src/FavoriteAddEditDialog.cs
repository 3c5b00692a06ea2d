/*
 * Three stacked label-and-box pairs fill a resizable window; the boxes anchor left and right so
 * they widen with it, and the buttons anchor to the bottom corners. Enter presses Add/Edit and
 * closes with OK, Escape presses Cancel and closes with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// Title, variable and category of one favourite. The callers fill the fields, set the
    /// caption of BtnAddEdit ("&amp;Add" or "&amp;Edit") and read the fields back on OK.
    /// </summary>
    public class FavoriteAddEditDialog : Form
    {
        // Controls
        public HRTextBox TxtFavoriteName;
        public HRTextBox TxtFavoriteValue;
        public HRTextBox TxtFavoriteCategory;
        public ButtonCustomFocusCues BtnAddEdit;
        public ButtonCustomFocusCues BtnCancel;
        private Label lblFavoriteName;
        private Label lblFavoriteValue;
        private Label lblFavoriteCategory;

        // Constructor
        public FavoriteAddEditDialog()
        {
            InitializeComponent();
        }

        // Designer generated code
        private void InitializeComponent()
        {
            TxtFavoriteName = new HRTextBox();
            TxtFavoriteValue = new HRTextBox();
            TxtFavoriteCategory = new HRTextBox();
            BtnAddEdit = new ButtonCustomFocusCues();
            BtnCancel = new ButtonCustomFocusCues();
            lblFavoriteName = new Label();
            lblFavoriteValue = new Label();
            lblFavoriteCategory = new Label();
            SuspendLayout();
            // 
            // lblFavoriteName
            // 
            lblFavoriteName.AutoSize = true;
            lblFavoriteName.Location = new Point(9, 9);
            lblFavoriteName.Name = "lblFavoriteName";
            lblFavoriteName.TabIndex = 0;
            lblFavoriteName.Text = "Title:";
            // 
            // TxtFavoriteName
            // 
            TxtFavoriteName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TxtFavoriteName.Location = new Point(12, 25);
            TxtFavoriteName.Name = "TxtFavoriteName";
            TxtFavoriteName.Padding = new Padding(3);
            TxtFavoriteName.Size = new Size(330, 20);
            TxtFavoriteName.TabIndex = 1;
            // 
            // lblFavoriteValue
            // 
            lblFavoriteValue.AutoSize = true;
            lblFavoriteValue.Location = new Point(9, 53);
            lblFavoriteValue.Name = "lblFavoriteValue";
            lblFavoriteValue.TabIndex = 2;
            lblFavoriteValue.Text = "Variable:";
            // 
            // TxtFavoriteValue
            // 
            TxtFavoriteValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TxtFavoriteValue.Location = new Point(12, 69);
            TxtFavoriteValue.Name = "TxtFavoriteValue";
            TxtFavoriteValue.Padding = new Padding(3);
            TxtFavoriteValue.Size = new Size(330, 20);
            TxtFavoriteValue.TabIndex = 3;
            // 
            // lblFavoriteCategory
            // 
            lblFavoriteCategory.AutoSize = true;
            lblFavoriteCategory.Location = new Point(9, 97);
            lblFavoriteCategory.Name = "lblFavoriteCategory";
            lblFavoriteCategory.TabIndex = 4;
            lblFavoriteCategory.Text = "Category:";
            // 
            // TxtFavoriteCategory
            // 
            TxtFavoriteCategory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TxtFavoriteCategory.Location = new Point(12, 113);
            TxtFavoriteCategory.Name = "TxtFavoriteCategory";
            TxtFavoriteCategory.Padding = new Padding(3);
            TxtFavoriteCategory.Size = new Size(330, 20);
            TxtFavoriteCategory.TabIndex = 5;
            // 
            // BtnAddEdit
            // 
            BtnAddEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnAddEdit.DialogResult = DialogResult.OK;
            BtnAddEdit.DisplayFocusCues = true;
            BtnAddEdit.Location = new Point(12, 145);
            BtnAddEdit.Name = "BtnAddEdit";
            BtnAddEdit.Size = new Size(102, 28);
            BtnAddEdit.TabIndex = 6;
            BtnAddEdit.Text = "&Add";
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.DisplayFocusCues = true;
            BtnCancel.Location = new Point(240, 145);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new Size(102, 28);
            BtnCancel.TabIndex = 7;
            BtnCancel.Text = "&Cancel";
            // 
            // FavoriteAddEditDialog
            // 
            AcceptButton = BtnAddEdit;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new Size(354, 185);
            Controls.Add(lblFavoriteName);
            Controls.Add(TxtFavoriteName);
            Controls.Add(lblFavoriteValue);
            Controls.Add(TxtFavoriteValue);
            Controls.Add(lblFavoriteCategory);
            Controls.Add(TxtFavoriteCategory);
            Controls.Add(BtnAddEdit);
            Controls.Add(BtnCancel);
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FavoriteAddEditDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Favorite";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
