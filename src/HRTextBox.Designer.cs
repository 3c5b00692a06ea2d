using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
   public partial class HRTextBox
   {
      #region -- Components --

      private IContainer components = null;
      private TextBox HRText;

      // Clean up any resources being used.
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region -- Designer generated code --

      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      private void InitializeComponent()
      {
         this.HRText = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // HRText
         // 
         this.HRText.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.HRText.Dock = System.Windows.Forms.DockStyle.Fill;
         this.HRText.Location = new System.Drawing.Point(3, 3);
         this.HRText.Name = "HRText";
         this.HRText.Size = new System.Drawing.Size(94, 13);
         this.HRText.TabIndex = 0;
         this.HRText.Click += new System.EventHandler(this.HRText_Click);
         this.HRText.TextChanged += new System.EventHandler(this.HRText_TextChanged);
         this.HRText.Enter += new System.EventHandler(this.HRText_Enter);
         this.HRText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HRText_KeyPress);
         this.HRText.Leave += new System.EventHandler(this.HRText_Leave);
         this.HRText.MouseEnter += new System.EventHandler(this.HRText_MouseEnter);
         this.HRText.MouseLeave += new System.EventHandler(this.HRText_MouseLeave);
         // 
         // HRTextBox
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.HRText);
         this.ForeColor = System.Drawing.SystemColors.WindowText;
         this.Name = "HRTextBox";
         this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
         this.Size = new System.Drawing.Size(100, 30);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }
}
