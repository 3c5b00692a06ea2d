/*
 * Event handlers for the main window's menu commands: adding favorites, keeping the variable
 * history, opening the layout editor or layout statistics, editing global button properties,
 * toggling window options, switching color themes, and showing the About box. All of them read and
 * write the shared Functions.SettingsData, so menu changes persist there rather than in the
 * controls alone. The items of the cboVariable combo box are the variable history itself, and
 * AddHistoryItem and the history menu handlers keep them in step with history.dat through
 * SaveVariableHistory. Handlers that open a modal dialog turn TopMost off first and turn it back
 * on afterwards when ClosedState.WasTopMost is set, so the dialog is not hidden behind the main
 * window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CRAP
{
	public partial class MAIN : Form
	{
		/// <summary>
		/// Opens the add/edit dialog prefilled with the current target. On OK it appends a new
		/// FavoritesItem to Functions.FavoriteVariables and to the favorites menu. Cancel changes
		/// nothing.
		/// </summary>
		private void AddCurrentTargetToFavoriteList_Click(object sender, EventArgs e)
		{
			// Form focus pauses always on top mode...
			if (Functions.SettingsData.ClosedState.WasTopMost == true) { TopMost = false; }

			using (FavoriteAddEditDialog Frm = new FavoriteAddEditDialog())
			{
				// Locks the height and lets the dialog grow only in width: the minimum is the
				// designed size and the maximum height equals the designed height.
				Frm.MinimumSize = new System.Drawing.Size(Frm.Width, Frm.Height);
				Frm.MaximumSize = new System.Drawing.Size(Int32.MaxValue, Frm.Height);

				Frm.Text = "Add Favorite";
				Frm.TxtFavoriteName.Text = string.Empty;
				// The value field starts with whatever is typed in the variable bar, not with the
				// last history entry.
				Frm.TxtFavoriteValue.Text = cboVariable.Text;
				Frm.TxtFavoriteCategory.Text = string.Empty;
				Frm.BtnAddEdit.Text = "&Add";

				// Theme the add/modify favorite window...
				string Theme = ToolStripManager.Renderer.ToString().ToLower();
				// The renderer name is what SetFormStyle matches against, so the dialog follows
				// the currently selected color theme.
				Functions.SetFormStyle(Frm, Theme, pnlMainContent.BackColor);

				// Builds the category suggestions from every existing favorite, so typing a
				// category can reuse an existing one.
				AutoCompleteStringCollection Acsc = new AutoCompleteStringCollection();

				foreach (FavoritesItem Var in Functions.FavoriteVariables)
				{
					// Keeps each category once. IndexOf compares exact strings, so "Tools" and
					// "tools" are both kept.
					if (Acsc.IndexOf(Var.DisplayCategory) == -1)
					{
						Acsc.Add(Var.DisplayCategory);
					}
				}
				Frm.TxtFavoriteCategory.AutoCompleteCustomSource = Acsc;
				// Append mode completes the typed prefix inline with the first matching category
				// instead of showing a drop-down list.
				Frm.TxtFavoriteCategory.AutoCompleteMode = AutoCompleteMode.Append;
				Frm.TxtFavoriteCategory.AutoCompleteSource = AutoCompleteSource.CustomSource;

				Frm.ShowDialog();

				// DialogResult is read after ShowDialog returns but before the using block
				// disposes the form. The text boxes are still readable at that point.
				if (Frm.DialogResult == DialogResult.OK)
				{
					var NewItem = new FavoritesItem { DisplayTitle = Frm.TxtFavoriteName.Text, DisplayVariable = Frm.TxtFavoriteValue.Text, DisplayCategory = Frm.TxtFavoriteCategory.Text };

					// The item goes into the in-memory list here. Nothing in this handler writes
					// the favorites to disk.
					Functions.FavoriteVariables.Add(NewItem);
					AddFavoriteToMenu(NewItem);

					ssButtonInfo.Text = $"Added favorite: {NewItem.DisplayTitle}";
				}
			}
			// Form focus pauses always on top mode...
			if (Functions.SettingsData.ClosedState.WasTopMost == true) { TopMost = true; }
		}

		/// <summary>
		/// Moves HistoryText to the top of the combo box items, trims the list to the history
		/// limit, and writes it to history.dat. BeginUpdate and EndUpdate enclose the changes so
		/// the list redraws once, and every exit path calls EndUpdate, including the early return
		/// and the catch.
		/// </summary>
		private void AddHistoryItem(string HistoryText)
		{
			cboVariable.BeginUpdate();

			try
			{
				int Result;

				// Round-trips the limit through its string form. When parsing fails, the limit is
				// reset to 10 before the checks below.
				if (!int.TryParse(Functions.SettingsData.History.Limit.ToString(), out Result))
				{
					// If not a good value set it to the default of 10...
					Functions.SettingsData.History.Limit = 10;
				}

				// History is disabled if the history limit is zero...
				if (Functions.SettingsData.History.Limit == 0) { cboVariable.EndUpdate(); return; }

				// A limit above 100 skips all changes and saving. Only EndUpdate runs in that
				// case.
				if (Functions.SettingsData.History.Limit > 0 && Functions.SettingsData.History.Limit <= 100)
				{
					// If there are duplicates or capitalization changes, fix them...
					if (!cboVariable.Items.Contains(HistoryText))
					{
						// The insert depends on the combo box's own text being non-empty, not on
						// HistoryText. With an empty bar nothing is inserted, but the file is
						// still saved.
						if (cboVariable.Text.Length > 0)
						{
							// Insert the new history item at the beginning...
							cboVariable.Items.Insert(0, HistoryText);

							// Starts at 0 so this works...
							while (cboVariable.Items.Count > Functions.SettingsData.History.Limit)
							{
								// After the insert, the oldest entry sits at index Limit and is
								// removed. Example: with limit 10 and 11 items, RemoveAt(10) drops
								// the 11th, leaving indexes 0 to 9. The loop repeats if the limit
								// was lowered since the last call.
								cboVariable.Items.RemoveAt(Functions.SettingsData.History.Limit);
							}
						}
						SaveVariableHistory(Functions.ApplicationPath + "history.dat");
					}
					else
					{
						// The entry is already present (exact, case-sensitive match). It is
						// removed and inserted again at index 0, so a reused entry moves to the
						// top without creating a duplicate.
						if (cboVariable.Text.Length > 0)
						{
							if (cboVariable.Items.IndexOf(HistoryText) != -1)
							{
								cboVariable.Items.Remove(HistoryText);
							}
							// Resets the bar text to the history entry, because changing the items
							// can otherwise leave the typed text out of step with the moved entry.
							cboVariable.Text = HistoryText;
							cboVariable.Items.Insert(0, HistoryText);
						}
						SaveVariableHistory(Functions.ApplicationPath + "history.dat");
					}
				}
				cboVariable.EndUpdate();
			}
			catch (Exception ex)
			{
				MessageBox.Show($"History Error:{Environment.NewLine}{Environment.NewLine}{ex.Message}", "Error!",
										MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// The catch needs its own EndUpdate, because an exception skips the one at the end
				// of the try block.
				cboVariable.EndUpdate();
			}
		}

		/// <summary>
		/// Asks for a new history limit between 0 and 100. A positive value updates the setting and
		/// the menu caption. A value of 0, once confirmed, clears the history and deletes
		/// history.dat.
		/// </summary>
		private void SetVariableHistoryLimit_Click(object sender, EventArgs e)
		{
			try
			{
				string TempResult;
				int OldHistoryLimit;

				// Seeds the prompt with the current limit, or with 10 if the current value does
				// not parse.
				if (Int32.TryParse(Functions.SettingsData.History.Limit.ToString(), out OldHistoryLimit))
				{
					TempResult = OldHistoryLimit.ToString();
				}
				else
				{
					TempResult = "10";
				}

				// No validation is set on the base prompt, only on the user validation prompt...
				string Validation(string InputValue)
				{
					InputValue = InputValue.Trim();
					if (InputValue.Length == 0)
					{
						return "The limit cannot be left empty.";
					}

					if (Int32.TryParse(InputValue, out int Result))
					{
						if (Result >= 0 && Result <= 100)
						{
							return string.Empty;
						}
						else
						{
							return $"The value must be a valid integer greater than/equal to 0 or less than/equal to 100.{Environment.NewLine}{Environment.NewLine}You entered the value: {Result}";
						}
					}
					else
					{
						return "The value you entered was not a valid integer.";
					}
				}

				DialogResult RetVal = InputBoxForm.InputBox(pnlMainContent.BackColor, "History Limit", $"What should the limit of the history be? Current value: {Functions.SettingsData.History.Limit}{Environment.NewLine}{Environment.NewLine}Note: A setting of 0 disables adding to the history, the reading/saving of history, removes the current history and deletes the history.dat file if it exists.", ref TempResult, Validation);

				if (RetVal == DialogResult.OK)
				{
					// TempResult has passed the validator by this point, so it converts to an
					// integer from 0 to 100. Any exception from the conversion is caught by the
					// outer catch.
					switch (Convert.ToInt32(TempResult))
					{
						case 0:
							// The confirmation defaults to Yes (Button1). Answering No leaves the
							// limit and the history unchanged, even though 0 was entered.
							DialogResult MB = MessageBox.Show($"Disable the variable history?{Environment.NewLine}{Environment.NewLine}Please note that this action cannot be undone unless you have a backup yourself.", "Notice: Disable Variable History?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
							if (MB == DialogResult.Yes)
							{
								// Setting the limit to 0 is also what makes AddHistoryItem return
								// early from now on.
								Functions.SettingsData.History.Limit = 0;
								// The menu caption and the combo box items are reset, and
								// history.dat is deleted when it exists.
								VariableHistory.Text = "&Variable History (disabled)";
								cboVariable.Items.Clear();
								if (File.Exists(Functions.ApplicationPath + "history.dat"))
								{
									File.Delete(Functions.ApplicationPath + "history.dat");
								}
							}

							break;
						default:
							// A new positive limit does not trim the existing items here. Trimming
							// happens the next time AddHistoryItem inserts an entry.
							Functions.SettingsData.History.Limit = Convert.ToInt32(TempResult);
							VariableHistory.Text = $"&Variable History (limit: {Functions.SettingsData.History.Limit})";
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show($"History Error:{Environment.NewLine}{Environment.NewLine}{ex.Message}", "Error!",
										MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Empties the history after confirmation. The default button is No (Button2), so pressing
		/// Enter by accident keeps the history.
		/// </summary>
		private void ClearVariableHistory_Click(object sender, EventArgs e)
		{
			DialogResult MB = MessageBox.Show($"Clear the variable history data?{Environment.NewLine}{Environment.NewLine}Please note that this action cannot be undone unless you have a backup yourself.", "Notice: Clear Variable History?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if (MB == DialogResult.Yes)
			{
				cboVariable.Items.Clear();
				// Saves the now-empty list, which overwrites history.dat. It does not delete the
				// file the way a limit of 0 does.
				SaveVariableHistory(Functions.ApplicationPath + "history.dat");
				cboVariable.SelectionLength = 0;
				// Puts the caret at the end of the bar text with nothing selected.
				cboVariable.SelectionStart = cboVariable.Text.Length;
				// Reapplies the combo box style. The dark flag is true only for the Dark and
				// Legacy Black themes, the same test used elsewhere in this file.
				Functions.SetComboBoxStyle(cboVariable, (ThemeDarkColors.Checked || ThemeLegacyBlack.Checked) ? true : false);
			}
		}

		/// <summary>
		/// Opens the layout editor when the current layout file exists. Otherwise it offers to
		/// create a new layout, and declining does nothing.
		/// </summary>
		private void LayoutEditor_Click(object sender, EventArgs e)
		{
			// Try to launch the GUI Layout Editor...
			if (!File.Exists(Functions.SettingsData.ClosedState.LayoutFile))
			{
				DialogResult MB = MessageBox.Show($"The current layout does not exist.{Environment.NewLine}{Environment.NewLine}Do you want to create a new layout?", "Notice: The current layout does not exist, create new layout?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

				if (MB == DialogResult.Yes)
				{
					// The trailing arguments are the help button's caption and the help file that
					// the create-layout prompt can open.
					CreateNewLayout("Create New Layout", $"Note: All spaces will be converted to underscores.{Environment.NewLine}{Environment.NewLine}Enter a filename without the extension below:", "Help/More Info", "crap_help.chm");
				}
			}
			else
			{
				LaunchLayoutEditor();
			}
		}

		private void LayoutStats_Click(object sender, EventArgs e)
		{
			try
			{
				// Displayed objects are the total minus the hidden ones. Example: total 12 with 3
				// hidden shows 9. If hidden ever exceeds total, the raw total is shown instead, so
				// the figure never goes negative.
				int NewTotalButtons = (TotalCounterHidden <= TotalCounter) ? TotalCounter - TotalCounterHidden : TotalCounter;

				string Message = "Object Type: Hidden / Displayed" + Environment.NewLine +
								 "--" + Environment.NewLine +
								$"Button:\t\t{ButtonCounterHidden} / {ButtonCounter}" + Environment.NewLine +
								$"Separator:\t{SeparatorCounterHidden} / {SeparatorCounter}" + Environment.NewLine +
								$"Linebreak:\t{LineBreakCounterHidden} / {LineBreakCounter}" + Environment.NewLine +
								$"Layout Link:\t{LayoutLinkCounterHidden} / {LayoutLinkCounter}" + Environment.NewLine +
								$"--" + Environment.NewLine +
								$"Total Objects:\t{TotalCounterHidden} / {NewTotalButtons}" + Environment.NewLine;

				// The title shows only the file name of the layout path. Any exception while
				// building or showing the message is reported in a message box instead of being
				// thrown.
				MessageBox.Show(Message, $"Layout Statistics - {Path.GetFileName(Functions.SettingsData.ClosedState.LayoutFile)}", MessageBoxButtons.OK, MessageBoxIcon.None);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Edits the global button settings in a modal dialog. On OK it saves them to
		/// SettingsData.ButtonProperties and reloads the current layout so every button uses them.
		/// </summary>
		private void SetButtonProperties_Click(object sender, EventArgs e)
		{
			// Form focus pauses always on top mode...
			if (Functions.SettingsData.ClosedState.WasTopMost == true) { TopMost = false; }

			using (GlobalButtonProps Frm = new GlobalButtonProps())
			{
				Frm.Text = "Global Button Properties";
				Frm.chkUseCustom.Checked = Functions.SettingsData.ButtonProperties.ButtonUseCustomLayout;
				Frm.ComboTextImageRelation.Text = Functions.SettingsData.ButtonProperties.ButtonLayout;
				Frm.txtWidth.Text = Functions.SettingsData.ButtonProperties.ButtonWidth;
				Frm.txtHeight.Text = Functions.SettingsData.ButtonProperties.ButtonHeight;
				// The stored minimum image size is a string holding an index into the combo box.
				// It must convert to an integer that is a valid index for this assignment to work.
				Frm.ComboMininumImageSize.SelectedIndex = Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonMinimumImageSize);

				// Theme the global button properties window...
				string Theme = ToolStripManager.Renderer.ToString().ToLower();
				Functions.SetFormStyle(Frm, Theme, pnlMainContent.BackColor);
				// Both combo boxes get the same dark or light style as the main variable bar.
				Functions.SetComboBoxStyle(Frm.ComboTextImageRelation, (ThemeDarkColors.Checked || ThemeLegacyBlack.Checked) ? true : false);
				Functions.SetComboBoxStyle(Frm.ComboMininumImageSize, (ThemeDarkColors.Checked || ThemeLegacyBlack.Checked) ? true : false);

				Frm.ShowDialog();

				// This is to circumvent the error message when open and the user tries to just press OK...
				if (Frm.SizeOK)
				{
					// SizeOK from the dialog forces the result to OK, so a dialog closed through
					// its size validation still counts as accepted.
					Frm.DialogResult = DialogResult.OK;
				}

				if (Frm.DialogResult == DialogResult.OK)
				{
					// Set the Global Button Properties Menu...
					Functions.SettingsData.ButtonProperties.ButtonUseCustomLayout = Frm.chkUseCustom.Checked;
					Functions.SettingsData.ButtonProperties.ButtonLayout = Frm.ComboTextImageRelation.Text;
					Functions.SettingsData.ButtonProperties.ButtonWidth = Frm.txtWidth.Text;
					Functions.SettingsData.ButtonProperties.ButtonHeight = Frm.txtHeight.Text;
					Functions.SettingsData.ButtonProperties.ButtonMinimumImageSize = Frm.ComboMininumImageSize.SelectedIndex.ToString();

					// Update the Layout...
					LoadCustomLayout(CustomLayout);
				}
			}
			// Repaints the main panel whether or not settings changed, after the dialog has been
			// disposed.
			pnlMainContent.Invalidate();

			// Form focus pauses always on top mode...
			if (Functions.SettingsData.ClosedState.WasTopMost == true) { TopMost = true; }
		}

		private void UseAppAcronymForWinTitle_CheckedChanged(object sender, EventArgs e)
		{
			// The setting is stored first because SetMainWindowTitle builds the title from the
			// current layout path and presumably this flag.
			Functions.SettingsData.ClosedState.UseAppAcronymAsTitle = UseAppAcronymForWinTitle.Checked;
			SetMainWindowTitle(Functions.SettingsData.ClosedState.LayoutFile);
		}

		/// <summary>
		/// Flips the menu check and copies the new state into both the saved setting and the live
		/// tooltip, so the two always agree.
		/// </summary>
		private void UseBalloonToolTips_Click(object sender, EventArgs e)
		{
			// Toggle whether balloon tooltips are shown...
			UseBalloonToolTips.Checked = !UseBalloonToolTips.Checked;

			if (UseBalloonToolTips.Checked == true)
			{
				Functions.SettingsData.ButtonProperties.ButtonUseBalloonToolTips = true;
				ttMain.IsBalloon = true;
			}
			else if (UseBalloonToolTips.Checked == false)
			{
				Functions.SettingsData.ButtonProperties.ButtonUseBalloonToolTips = false;
				ttMain.IsBalloon = false;
			}
		}

		/// <summary>
		/// WasTopMost tracks the user's choice. The dialog handlers read it to decide whether to
		/// restore TopMost after a modal dialog closes.
		/// </summary>
		private void AlwaysOnTop_Click(object sender, EventArgs e)
		{
			TopMost = AlwaysOnTop.Checked;
			Functions.SettingsData.ClosedState.WasTopMost = AlwaysOnTop.Checked;
		}

		/// <summary>
		/// Switches the application's color theme. It unchecks the previous theme item, checks and
		/// bolds the clicked one, swaps the global ToolStripManager renderer, and then recolors the
		/// main window's panels, bars, tooltip, buttons and menu icons to match. SuspendLayout
		/// comes after the early return, so it is always paired with the ResumeLayout near the end.
		/// </summary>
		private void ColorThemesDropDownItems_Click(object sender, EventArgs e)
		{
			// Clicking the theme that is already checked does nothing.
			if ((sender as ToolStripMenuItem).Checked) { return; }
			flpMain.SuspendLayout();
			
			// Once selected, uncheck the previously selected color theme to reset it (set it to check by default) and
			// check off the new selection XD...
			bool Break = false;

			// Actually set the tag string now instead of just the text since I decided I wanted spaces...
			if ((sender as ToolStripMenuItem).Tag != null)
			{
				// The stored theme key comes from the Tag, or from the Text if there is no Tag. It
				// is lowercased and then has its spaces removed. Example: "Light Cyan Blue"
				// becomes "lightcyanblue", which matches a case below.
				Functions.SettingsData.ClosedState.Theme = (sender as ToolStripMenuItem).Tag.ToString().ToLower();
			}
			else
			{
				// Just in case, using text for the theme as a failsafe...
				Functions.SettingsData.ClosedState.Theme = (sender as ToolStripMenuItem).Text.ToLower();
			}
			// Just in case the Tag shows spaces, remove them so parsing won't fail so miserably...
			Functions.SettingsData.ClosedState.Theme = Functions.SettingsData.ClosedState.Theme.Replace(" ", "");

			// Searches top-level theme items and one level of submenus for the checked item, and
			// clears its check and bold font. Break stops the outer loop once a checked submenu
			// item is found. A top-level match exits directly.
			foreach (ToolStripMenuItem Item in Themes.DropDown.Items.OfType<ToolStripMenuItem>())
			{
				if (Item.HasDropDownItems)
				{
					foreach (ToolStripMenuItem SubItem in Item.DropDown.Items.OfType<ToolStripMenuItem>())
					{
						if (SubItem.Checked)
						{
							SubItem.Checked = false;
							SubItem.Font = new System.Drawing.Font(SubItem.Font.Name, SubItem.Font.Size, System.Drawing.FontStyle.Regular);
							Break = true;
							break;
						}
					}
					if (Break) 
					{ 
						break; 
					}
				}
				else
				{
					if (Item.Checked)
					{
						Item.Checked = false;
						Item.Font = new System.Drawing.Font(Item.Font.Name, Item.Font.Size, System.Drawing.FontStyle.Regular);
						break;
					}
				}
			}
			// Check the new selection...
			(sender as ToolStripMenuItem).Font = new System.Drawing.Font((sender as ToolStripMenuItem).Font.Name, (sender as ToolStripMenuItem).Font.Size, System.Drawing.FontStyle.Bold);
			(sender as ToolStripMenuItem).Checked = true;

			// Set the theme...
			switch (Functions.SettingsData.ClosedState.Theme.ToLower())
			{
				case "crap":
					{ ToolStripManager.Renderer = new CRAPColors(); break; }
				case "dark":
					{ ToolStripManager.Renderer = new DarkStyle(); break; }
				case "light":
					{ ToolStripManager.Renderer = new LightStyle(); break; }
				case "legacyblack":
					{ ToolStripManager.Renderer = new LegacyBlack(); break; }
				case "cucumbergreen":
					{ ToolStripManager.Renderer = new CucumberGreenColors(); break; }
				case "lightbrown":
					{ ToolStripManager.Renderer = new LightBrownColors(); break; }
				case "lightcyanblue":
					{ ToolStripManager.Renderer = new LightCyanBlueColors(); break; }
				case "mintgreen":
					{ ToolStripManager.Renderer = new MintGreenColors(); break; }
				case "olivegreen":
					{ ToolStripManager.Renderer = new OliveGreenColors(); break; }
				case "orange":
					{ ToolStripManager.Renderer = new OrangeColors(); break; }
				case "pink":
					{ ToolStripManager.Renderer = new PinkColors(); break; }
				case "purple":
					{ ToolStripManager.Renderer = new PurpleColors(); break; }
				case "system":
					{ ToolStripManager.Renderer = new SystemStyle(); break; }
				case "professional":
					{ ToolStripManager.Renderer = new ProfessionalStyle(); break; }
				case "officeclassic":
					{ ToolStripManager.Renderer = new OfficeClassic(); break; }
				case "officexp":
					{ ToolStripManager.Renderer = new OfficeXP(); break; }
				case "office2003blue":
					{ ToolStripManager.Renderer = new Office2003Blue(); break; }
				case "office2003silver":
					{ ToolStripManager.Renderer = new Office2003Silver(); break; }
				case "office2003olive":
					{ ToolStripManager.Renderer = new Office2003Olive(); break; }
				case "office2007azure":
					{ ToolStripManager.Renderer = new Office2007Azure(); break; }
				case "vb2005":
					{ ToolStripManager.Renderer = new VisualBasic2005(); break; }
				case "vs2010":
					{ ToolStripManager.Renderer = new VisualStudio2010(); break; }
				// An unknown key falls back to the default renderer and moves the check mark to
				// ThemeDefault. The stored theme string is left as it was.
				default:
					{
						ToolStripManager.Renderer = new CRAPColors();
						(sender as ToolStripMenuItem).Checked = false;
						ThemeDefault.Checked = true;
						break;
					}
			}

			// Fix the statusbar padding now before theming...
			ssMain.Padding = new Padding(ssMain.Padding.Left, ssMain.Padding.Top, ssMain.Padding.Left, ssMain.Padding.Bottom);

			// Turns off rounded corners on professional-style renderers.
			if (ToolStripManager.Renderer is ToolStripProfessionalRenderer Renderer2)
			{
				Renderer2.RoundedEdges = false;
			}

			// Theme matching below is by substring of the lowercased ToString of the renderer. For
			// a class that does not override ToString, this is its full type name.
			string Renderer = ToolStripManager.Renderer.ToString().ToLower();

			pnlMainContent.Invalidate();
			// These casts require every renderer chosen above to derive from
			// ToolStripProfessionalRenderer. A different renderer would throw InvalidCastException
			// here.
			flpMain.BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground;
			pnlMainContent.BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground;

			// Theme tool tip and variable bar according to the selected color theme...
			if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
			{
				tlpVariableBar.BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientBegin;
				ttMain.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground, .75);
			}
			else
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected, 1.2);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}

			// Note: MenuItemSelected, ToolStripGradientBegin, and ToolStripGradientEnd have more complex
			// color schemes...
			if (Renderer.Contains("2003"))
			// Office 2003 themes (Blue, Silver, and Olive Green)...
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientEnd, 1.25);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}
			else if (Renderer.Contains("visual"))
			// Visual Studio 2010 and Visual Basic 2005...
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientEnd, 1.0);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}
			else if (Renderer.Contains("orange"))
			// Orange Colors...
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientBegin, 1.15);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}
			else if (Renderer.Contains("olivegreen"))
			// Olive Green Colors...
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientBegin, 1.25);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}
			else if (Renderer.Contains("office"))
			// Rest of Office themes (OfficeClassic and OfficeXP)...
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientBegin, 1.0);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}
			else if (Renderer.Contains("system"))
			// System theme...
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground, 1.0);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}
			else if (Renderer.Contains("professional"))
			// Professional theme...
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder, 1.8);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}
			else if (Renderer.Contains("crapcolors"))
			// CRAP color theme...
			{
				tlpVariableBar.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected, 1.1);
				ttMain.BackColor = tlpVariableBar.BackColor;
			}

			// Keep label text color consistent across themes...
			lblVariable.BackColor = System.Drawing.Color.Transparent;
			// ContrastColor picks the label's text color from the final bar color, so the label
			// stays readable on whichever theme color was chosen.
			lblVariable.ForeColor = Functions.ContrastColor(tlpVariableBar.BackColor);

			// Set the style in the statusbar and toolbar...
			ssMain.BackColor = tlpVariableBar.BackColor;
			tsMain.BackColor = tlpVariableBar.BackColor;
			
			// Set button styles to match the current color theme...
			Functions.SetLaunchButtonStyle(flpMain);
			// Favorite icons are chosen from the same renderer string used for matching above.
			Functions.SetToolStripFavoriteIcons(Renderer, FavoritesDropDownButton);

			// Destroy and recreate the menubar icons after a renderer switch...
			AddButton.Image?.Dispose();
			AddSeparator.Image?.Dispose();
			AddLinebreak.Image?.Dispose();
			AddLayoutLink.Image?.Dispose();

			// Create the menubar icons for the new background color...
			AddButton.Image = Functions.CreateIcon("Button", pnlMainContent.BackColor);
			AddSeparator.Image = Functions.CreateIcon("Separator", pnlMainContent.BackColor);
			AddLinebreak.Image = Functions.CreateIcon("Linebreak", pnlMainContent.BackColor);
			AddLayoutLink.Image = Functions.CreateIcon("LayoutLink", pnlMainContent.BackColor);
			flpMain.ResumeLayout();
			// Applies the dark or light window treatment after layout resumes. The flag is true
			// only for the Dark and Legacy Black themes.
			Functions.UpdateDarkMode(this, (ThemeDarkColors.Checked || ThemeLegacyBlack.Checked) ? true : false);
			Functions.SetComboBoxStyle(cboVariable, (ThemeDarkColors.Checked || ThemeLegacyBlack.Checked) ? true : false);
			GC.Collect();
		}

		/// <summary>
		/// Shows the About dialog styled to the current theme, with a centered OK button that fades
		/// in over two seconds. Any exception is shown in a message box.
		/// </summary>
		private void About_Click(object sender, EventArgs e)
		{
			try
			{
				// Form focus pauses always on top mode...
				if (Functions.SettingsData.ClosedState.WasTopMost == true) { TopMost = false; }

				using (FrmAbout Frm = new FrmAbout())
				{
					// Theme the about CRAP window...
					string Theme = ToolStripManager.Renderer.ToString().ToLower();
					// Themes bottom area more...
					Functions.SetFormStyle(Frm, Theme, Functions.ChangeColor(pnlMainContent.BackColor, 0.9));

					// Themes up top...
					Frm.Background.BackColor = pnlMainContent.BackColor;

					// Adjust the button to sit centered below...
					Frm.okButton.Left = (Frm.Width - Frm.okButton.Width) / 2;
					// Centers the button horizontally and places it just below the top area,
					// offset by a third of its height. Example: a 400-wide form with an 80-wide
					// button gives Left = 160.
					Frm.okButton.Top = Frm.Background.Height + (Frm.okButton.Height / 3);

					// Darken the mouseover border color on light themes so the border stays visible...
					if (!Theme.Contains("darkstyle") && !Theme.Contains("legacyblack"))
					{
						Frm.okButton.FlatAppearance.BorderColor = Functions.ChangeColor(Frm.okButton.FlatAppearance.BorderColor, .5);
					}
					// Make the OK button fade over a span of 2 seconds and make sure users can click it
					// without waiting for the animation to complete...
					Functions.SoftBlink(Frm.okButton, Frm.okButton.BackColor, Frm.okButton.FlatAppearance.MouseDownBackColor, 2000, true);
					// Gives initial focus to the second OK button rather than the fading one.
					Frm.okButton2.Select();

					Frm.ShowDialog();
				}
				GC.Collect();

				// Form focus pauses always on top mode...
				if (Functions.SettingsData.ClosedState.WasTopMost == true) { TopMost = true; }
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Closes the application through Application.Exit, which ends the message loop.
		/// </summary>
		private void ExitCRAP_Click(object sender, EventArgs e)
		{
			// Exit the program...
			Application.Exit();
		}
	}
}
