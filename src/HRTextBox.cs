/*
 * Wraps a borderless TextBox, docked to fill the padded area, in a UserControl that paints its own
 * border around it. Most properties and editing methods pass straight through to the inner
 * TextBox, while the border properties live in fields here and call Invalidate so OnPaint redraws.
 * Events from the inner box are relayed outward: TextChanged is re-raised as this control's own
 * event, and Click, MouseEnter, MouseLeave and KeyPress go through the base On methods. Enter and
 * Leave toggle isFocused, which picks the border colour. ProcessCmdKey handles clipboard and undo
 * shortcuts while the inner box has focus, and FixTextBoxHeight sizes the control to the font on
 * load and during design-time resizes and font changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
   [DefaultEvent("TextChanged")]
   public partial class HRTextBox : UserControl
   {
      #region -- Designer --

      /// <summary>
      /// Chooses what OnPaint draws: Normal draws a full rectangle around the control, and
      /// Underline draws only a line along its bottom edge.
      /// </summary>
      public enum BorderStyles
      {
         [Description("Normal")]
         Normal,
         [Description("Underline")]
         Underline
      }

      /// <summary>
      /// Hides the inherited event with new. It is raised only from HRText_TextChanged, so
      /// subscribers hear about edits made in the inner TextBox, with this control as sender.
      /// </summary>
      [Browsable(true),
      EditorBrowsable(EditorBrowsableState.Always)]
      public new event EventHandler TextChanged;

      #endregion

      #region -- Variables --

      /// <summary>
      /// Not initialised explicitly, so it starts as Normal, the first enum member, which matches
      /// DefaultValue(0) on BorderStyle.
      /// </summary>
      BorderStyles borderStyles;
      Color borderColor = SystemColors.ControlDark;
      /// <summary>
      /// Used by OnPaint in place of borderColor while isFocused is true.
      /// </summary>
      Color borderFocusColor = SystemColors.Highlight;
      /// <summary>
      /// Pen width in pixels; the BorderSize setter keeps it between 1 and 3.
      /// </summary>
      int borderSize = 1;
      /// <summary>
      /// Tracks focus of the inner TextBox, not of this control, through HRText_Enter and
      /// HRText_Leave; only OnPaint reads it.
      /// </summary>
      bool isFocused;

      #endregion

      #region -- Public Properties --

      [Category("HRTextBox - Looks"),
      DefaultValue(typeof(Color), "Window"),
      Description("The background color of the component.")]
      public override Color BackColor
      {
         get { return base.BackColor; }
         // Copies the colour to the inner TextBox so the padding strip and the text area match,
         // then repaints both.
         set
         {
            base.BackColor = value;
            HRText.BackColor = value;

            Invalidate();
            HRText.Invalidate();
         }
      }

      [Category("HRTextBox - Looks"),
      DefaultValue(typeof(Color), "WindowText"),
      Description("The foreground color of this component, which is used to display text.")]
      public override Color ForeColor
      {
         get { return base.ForeColor; }
         // Only forwarded, with no repaint, because the border is drawn with the border colours
         // rather than ForeColor.
         set
         {
            base.ForeColor = value;
            HRText.ForeColor = value;
         }
      }

      [Category("HRTextBox - Looks"),
      DefaultValue(typeof(Color), "ControlDark"),
      Description("Indicates the border color of this component when not focused.")]
      public Color BorderColor
      {
         get
         {
            return borderColor;
         }
         set
         {
            borderColor = value;
            Invalidate();
         }
      }

      [Category("HRTextBox - Looks"),
      DefaultValue(typeof(Color), "Highlight"),
      Description("Indicates the border color of this component when focused.")]
      public Color BorderFocusColor
      {
         get
         {
            return borderFocusColor;
         }
         // No Invalidate here, so a new colour shows at the next repaint, such as the one
         // triggered when the inner box gains focus.
         set
         {
            borderFocusColor = value;
         }
      }

      [Category("HRTextBox - Looks"),
      DefaultValue(1),
      Description("Indicates the border size of this component.")]
      public int BorderSize
      {
         get
         {
            return borderSize;
         }
         set
         {
            // Clamps the width to 1..3, so 0 becomes 1, 5 becomes 3 and 2 stays 2.
            borderSize = value > 3 ? 3 : (value < 1) ? 1 : value;
            Invalidate();
         }
      }

      [Category("HRTextBox - Looks"),
      Description("Indicates the border this component should display."),
      DefaultValue(0)]
      public BorderStyles BorderStyle
      {
         get { return borderStyles; }
         set
         {
            borderStyles = value;
            Invalidate();
         }
      }

      [Category("HRTextBox - Looks"),
      Description("The font used to display text in the control.")]
      public override Font Font
      {
         get { return base.Font; }
         // The font goes to the inner TextBox too. The height is refitted here only in design
         // mode; at run time OnLoad does it.
         set
         {
            base.Font = value;
            HRText.Font = value;

            if (DesignMode)
            {
               FixTextBoxHeight();
            }
         }
      }

      /// <summary>
      /// The three auto-complete properties read and write the inner TextBox's settings directly
      /// and keep no state of their own.
      /// </summary>
      [Category("HRTextBox - Miscellaneous"),
      Description("Auto complete mode."),
      DefaultValue(true)]
      public AutoCompleteMode AutoCompleteMode
      {
         get
         {
            return HRText.AutoCompleteMode;
         }

         set
         {
            HRText.AutoCompleteMode = value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Auto complete source."),
      DefaultValue(true)]
      public AutoCompleteSource AutoCompleteSource
      {
         get
         {
            return HRText.AutoCompleteSource;
         }

         set
         {
            HRText.AutoCompleteSource = value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Auto complete string collection."),
      DefaultValue(true)]
      public AutoCompleteStringCollection AutoCompleteCustomSource
      {
         get
         {
            return HRText.AutoCompleteCustomSource;
         }

         set
         {
            HRText.AutoCompleteCustomSource = value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Indicates if all characters should be left alone or converted to uppercase or lowercase."),
      DefaultValue(CharacterCasing.Normal)]
      public CharacterCasing CharacterCasing
      {
         get
         {
            return HRText.CharacterCasing;
         }

         set
         {
            HRText.CharacterCasing = value;
         }
      }

      /// <summary>
      /// Hides the base property. The menu is set on the inner TextBox, so right-clicking in the
      /// text area shows it, while this control's own menu stays unset.
      /// </summary>
      [Category("HRTextBox - Miscellaneous"),
      Description("The shortcut menu to display when the user right-clicks the control."),
      DefaultValue(null)]
      public new ContextMenuStrip ContextMenuStrip
      {
         get
         {
            return HRText.ContextMenuStrip;
         }

         set
         {
            HRText.ContextMenuStrip = value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Indicates whether the control is enabled."),
      DefaultValue(true)]
      public new Boolean Enabled
      {
         get
         {
            return base.Enabled;
         }

         set
         {
            base.Enabled = value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Indicates that the selection should be hidden when the edit control loses focus."),
      DefaultValue(true)]
      public Boolean HideSelection
      {
         get
         {
            return HRText.HideSelection;
         }

         set
         {
            HRText.HideSelection = value;
         }
      }

      /// <summary>
      /// Despite its name, this is a bool that turns the system password character on or off
      /// through UseSystemPasswordChar.
      /// </summary>
      [Category("HRTextBox - Miscellaneous"),
      Description("Indicates if the text in the edit control should appear as the default password character."),
      DefaultValue(false)]
      public Boolean PasswordChar
      {
         get
         {
            return HRText.UseSystemPasswordChar;
         }

         set
         {
            HRText.UseSystemPasswordChar = value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Controls whether the text of the edit control can span more than one line."),
      DefaultValue(false)]
      public Boolean Multiline
      {
         get
         {
            return HRText.Multiline;
         }

         set
         {
            HRText.Multiline = value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Specifies the max number of characters that can be entered into the edit control."),
      DefaultValue(32767),
      Bindable(true),
      Browsable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      EditorBrowsable(EditorBrowsableState.Always)]
      public Int32 MaxLength
      {
         get
         {
            return HRText.MaxLength;
         }
         set
         {
            // Clamps to 0..32767, so 40000 becomes 32767 and -5 becomes 0.
            HRText.MaxLength = value > 32767 ? 32767 : value < 0 ? 0 : value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Controls whether the text in the edit control can be changed or not."),
      DefaultValue(false),
      Bindable(true),
      Browsable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      EditorBrowsable(EditorBrowsableState.Always)]
      public Boolean ReadOnly
      {
         get
         {
            return HRText.ReadOnly;
         }

         set
         {
            HRText.ReadOnly = value;
         }
      }

      [Category("HRTextBox - Miscellaneous"),
      Description("Indicates whether shortcuts defined for the control are enabled."),
      DefaultValue(true),
      Bindable(true),
      Browsable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      EditorBrowsable(EditorBrowsableState.Always)]
      public Boolean ShortcutsEnabled
      {
         get
         {
            return HRText.ShortcutsEnabled;
         }

         set
         {
            HRText.ShortcutsEnabled = value;
         }
      }

      /// <summary>
      /// Text is read from and written to the inner TextBox, not to base.Text. Changes are
      /// therefore reported through the new TextChanged event, not through OnTextChanged.
      /// </summary>
      [Category("HRTextBox - Miscellaneous"),
      Description("The text associated with this control."),
      DefaultValue(""),
      Bindable(true),
      Browsable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      EditorBrowsable(EditorBrowsableState.Always)]
      public override string Text
      {
         get
         {
            return HRText.Text;
         }
         set
         {
            HRText.Text = value;
         }
      }

      // Clear() removes all text from the text box.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void Clear()
      {
         HRText.Clear();
      }

      // ClearUndo() removes any information in the undo buffer.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void ClearUndo()
      {
         HRText.ClearUndo();
      }
      /// Calling Cut() removes the current selection and copies it to the clipboard so that text 
      /// strings can be pasted elsewhere in the TextBox or in external applications.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void Cut()
      {
         HRText.Cut();
      }

      /// Copy() copies the current selection in the text box to the Clipboard.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void Copy()
      {
         HRText.Copy();
      }

      // DeselectAll() deselects any characters selected in the text box.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void DeselectAll()
      {
         HRText.DeselectAll();
      }

      // Paste() replaces the current selection in the text box with the contents of 
      // the Clipboard.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void Paste()
      {
         HRText.Paste();
      }

      // Select(start, length) selects characters between the start and the end 
      // of the selection.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void Select(int start, int length)
      {
         HRText.Select(start, length);
      }

      /// <summary>
      /// The selection members act on the inner TextBox's selection. They are hidden from the
      /// designer and not serialized, so they matter only at run time.
      /// </summary>
      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public int SelectionLength
      {
         get { return HRText.SelectionLength; }
         set { HRText.SelectionLength = value; }
      }

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public int SelectionStart
      {
         get { return HRText.SelectionStart; }
         set { HRText.SelectionStart = value; }
      }

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public string SelectedText
      {
         get { return HRText.SelectedText; }
         set { HRText.SelectedText = value; }
      }

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void SelectAll()
      {
         HRText.SelectAll();
      }

      /// CanUndo returns true if the last operation can be undone.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool CanUndo
      {
         get { return HRText.CanUndo; }
      }

      // Undo() reverses the last editing opration on the text box.

      [Bindable(true),
      Browsable(false),
      EditorBrowsable(EditorBrowsableState.Never),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public void Undo()
      {
         HRText.Undo();
      }
      #endregion

      public HRTextBox()
      {
         // Must run before any property that touches HRText, because the designer code creates the
         // inner TextBox.
         InitializeComponent();

         // Double buffering keeps the border from flickering when Enter, Leave and property
         // setters call Invalidate.
         SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      }

      /// <summary>
      /// Preprocesses keyboard or input messages within the message loop before they are dispatched.
      /// </summary>
      /// <param name="msg">A <see cref="Message"/>, passed by reference, that represents the message to process. The possible values are WM_KEYDOWN, WM_SYSKEYDOWN, WM_CHAR, and WM_SYSCHAR.</param>
      /// <param name="keyData">One of the <see cref="Keys"/> values that represents the key to process.</param>
      /// <returns>true if the keystroke was processed and consumed by the control; otherwise, false to allow further processing.</returns>
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
         // Each handled shortcut acts only when the inner TextBox has focus and its condition
         // holds. It then returns true to consume the key, so the TextBox does not act on it a
         // second time. Otherwise the key goes to base, where the form or its menus can still
         // handle it.
         switch (keyData)
         {
            case Keys.Control | Keys.X:
               // Ctrl+X with nothing selected, or with the box unfocused, falls through to base.
               // Any exception from Cut is swallowed, and the key still counts as handled.
               if (HRText.Focused == true && HRText.SelectionLength > 0)
               {
                  try
                  {
                     HRText.Cut();
                  }
                  catch
                  { }

                  return true;
               }
               else
                  return base.ProcessCmdKey(ref msg, keyData);

            // Ctrl+C follows the same rule as Ctrl+X: it needs focus and a non-empty selection.
            case Keys.Control | Keys.C:
               if (HRText.Focused == true && HRText.SelectionLength > 0)
               {
                  try
                  {
                     HRText.Copy();
                  }
                  catch
                  { }

                  return true;
               }
               else
                  return base.ProcessCmdKey(ref msg, keyData);

            case Keys.Control | Keys.V:
               if (HRText.Focused == true)
               {
                  try
                  {
                     // Pastes only when the clipboard holds text, but the key is consumed either
                     // way, so Ctrl+V with, say, an image on the clipboard does nothing.
                     if (Clipboard.ContainsText().Equals(true))
                     {
                        HRText.Paste();
                     }
                  }
                  catch
                  { }

                  return true;
               }
               else
                  return base.ProcessCmdKey(ref msg, keyData);

            case Keys.Control | Keys.A:
               // On an empty box, Ctrl+A is not consumed and goes to base.
               if (HRText.Focused == true && HRText.Text.Length > 0)
               {
                  try
                  {
                     HRText.SelectAll();
                  }
                  catch
                  { }

                  return true;
               }
               else
                  return base.ProcessCmdKey(ref msg, keyData);

            case Keys.Control | Keys.Z:
               // Ctrl+Z is consumed only when the inner box reports something to undo.
               if (HRText.Focused == true && HRText.CanUndo == true)
               {
                  try
                  {
                     HRText.Undo();
                  }
                  catch
                  { }

                  return true;
               }
               else
                  return base.ProcessCmdKey(ref msg, keyData);

            case Keys.Shift | Keys.Insert:
               // Unlike Ctrl+V, Shift+Insert pastes without first checking Clipboard.ContainsText.
               if (HRText.Focused == true)
               {
                  try
                  {
                     HRText.Paste();
                  }
                  catch
                  { }

                  return true;
               }
               else
                  return base.ProcessCmdKey(ref msg, keyData);

            default:
               // Any other combination, such as Ctrl+Y or Delete, gets the default processing.
               return base.ProcessCmdKey(ref msg, keyData);
         }
      }

      #region -- Events --

      // Raise this control's TextChanged event from the nested TextBox
      private void HRText_TextChanged(object sender, EventArgs e)
      {
         // Replaces the sender with this control, so handlers receive the HRTextBox and not the
         // inner TextBox.
         TextChanged?.Invoke(this, e);
      }

      private void HRText_Click(object sender, EventArgs e)
      {
         // Raises this control's Click, so a click inside the text area reaches handlers attached
         // to the HRTextBox.
         base.OnClick(e);
      }

      private void HRText_MouseEnter(object sender, EventArgs e)
      {
         base.OnMouseEnter(e);
      }

      private void HRText_MouseLeave(object sender, EventArgs e)
      {
         base.OnMouseLeave(e);
      }

      private void HRText_KeyPress(object sender, KeyPressEventArgs e)
      {
         // Passes on the same KeyPressEventArgs, so a handler on this control that sets Handled
         // also affects the inner TextBox's handling of the character.
         base.OnKeyPress(e);
      }

      private void HRText_Enter(object sender, EventArgs e)
      {
         // The repaint lets OnPaint switch the border to borderFocusColor.
         isFocused = true;
         Invalidate();
      }

      private void HRText_Leave(object sender, EventArgs e)
      {
         isFocused = false;
         Invalidate();
      }

      #endregion

      #region -- General Events --

      // Render the control
      protected override void OnPaint(PaintEventArgs e)
      {
         // The base paint runs first, and the border is drawn over it.
         base.OnPaint(e);

         using (Pen borderPen = new Pen(isFocused ? borderFocusColor : borderColor, borderSize))
         {
            // Inset keeps the rectangle's stroke inside the bounds, so a 3-pixel border grows
            // inward instead of being cut off at the edges.
            borderPen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;

            switch (BorderStyle)
            {
               case BorderStyles.Normal:
                  // For a 100 x 30 control, the rectangle runs from 0 to 99.5 across and from 0 to
                  // 29.5 down.
                  e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 0.5F, Height - 0.5F);
                  break;

               case BorderStyles.Underline:
                  // Draws along the last pixel row, y = 29 for a 30-pixel-high control. The
                  // 3-pixel bottom padding keeps the text clear of it.
                  e.Graphics.DrawLine(borderPen, 0, Height - 1, Width, Height - 1);
                  break;
            }
         }
      }

      // Fix textbox height when component is loaded
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // At run time this is where the height is fitted to the font, so the height set in the
         // designer is replaced once the control loads.
         FixTextBoxHeight();
      }

      // Fix textbox height according to component height when the latter is resized
      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);

         // Outside design mode, resizing does not refit the inner box height.
         if (DesignMode)
         {
            FixTextBoxHeight();
         }
      }

      #endregion

      #region -- Private Methods --

      // adjust the textbox height when in single line mode to fit the font
      private void FixTextBoxHeight()
      {
         // A multiline box is left alone, because it can fill whatever height the docking gives
         // it.
         if (!HRText.Multiline)
         {
            // return to original size then change to multiline mode
            int height = TextRenderer.MeasureText("Sample Text", Font).Height + 1;

            HRText.Multiline = true;

            HRText.MinimumSize = new Size(0, height);
            // The code switches to multiline before applying MinimumSize and restores single-line
            // afterward, so the box ends up single-line either way. The control height then
            // becomes the inner height plus the top and bottom padding, for example 14 + 3 + 3 =
            // 20. In design mode, setting Height re-enters through OnResize; that second pass
            // computes the same height, so no further resize follows.
            HRText.Multiline = false;

            // make component resizable (but adjust to inner textbox height)
            Height = HRText.Height + Padding.Top + Padding.Bottom;
         }
      }

      /// <summary>
      /// Only calls base. It raises the inherited TextChanged, which the new event hides, so
      /// subscribers to HRTextBox.TextChanged are not notified from here.
      /// </summary>
      protected override void OnTextChanged(EventArgs e)
      {
         base.OnTextChanged(e);
      }

      /// <summary>
      /// Mouse presses over the inner TextBox go to the TextBox itself, so this override and
      /// OnMouseClick run only for presses on the padding strip around it.
      /// </summary>
      protected override void OnMouseDown(MouseEventArgs e)
      {
         base.OnMouseDown(e);
      }

      protected override void OnMouseClick(MouseEventArgs e)
      {
         base.OnMouseClick(e);
      }

      #endregion
   }
}
