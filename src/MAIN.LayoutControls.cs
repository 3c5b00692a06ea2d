/*
 * Builds the main window's flow panel from a list of layout entries, turning each one into a thin
 * separator panel, a zero-size line-break label, or a flat button that either runs a command or
 * opens another layout file. LoadCustomLayout takes its list from an XML layout file or from the
 * layout editor. It resets the per-type and hidden counters, resets the panel, and then walks the
 * list in order. Each visible entry is handed to CreateCRAPControl, and each hidden entry gets a
 * disabled, invisible placeholder button. Buttons keep a value in Tag that CustomButtonLink_Click
 * later maps back to its entry in CustomLayout, and failures in each method are shown in a message
 * box instead of being thrown.
 */
using CRAP.Properties;
using Extensions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CRAP
{
	public partial class MAIN : Form
	{

		#region Process Link Methods

		private void CustomButtonLink_Click(object sender, EventArgs e)
		{
			// Only clicks from ButtonCustomFocusCues senders are handled; any other sender is
			// ignored without a message.
			if (sender.GetType() == typeof(ButtonCustomFocusCues))
			{
				try
				{
					// Tag holds the value set when the button was built, and
					// RetrieveLayoutControlIndex turns it back into a position in CustomLayout.
					// LinkTo may contain a variable, which GetFilePathFromVariable resolves to a
					// real path. Any exception from these steps or from the load is reported by
					// the catch below.
					int LayoutControlIndex = Functions.RetrieveLayoutControlIndex(((ButtonCustomFocusCues)sender).Tag.ToString(), CustomLayout);
					string LinkToLayoutPath = Functions.GetFilePathFromVariable(CustomLayout[LayoutControlIndex].LinkTo);

					if (File.Exists(LinkToLayoutPath))
					{
						// The three layout menus are updated only after the load, which is the
						// point where the linked file is recorded as the current layout file.
						LoadCustomLayout(LinkToLayoutPath);
						Functions.SetToolStripActiveLayoutItem(OpenLayoutMenuItem);
						Functions.SetToolStripActiveLayoutItem(MoveToLayout);
						Functions.SetToolStripActiveLayoutItem(CopyToLayout);
					}
					else
					{
						// A missing target file leaves the current layout and panel exactly as
						// they were.
						MessageBox.Show(@"The layout file '" + Path.GetFileName(LinkToLayoutPath) + @"' for this layout link does not exist.", @"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(@"Error while launching layout link." + Environment.NewLine + Environment.NewLine + ex.Message, @"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion

		#region CreateCRAPControl Method

		/// <summary>
		/// Appends at most one control for the given entry to flpMain. ControlType is lower-cased
		/// first, so "Button" and "button" match the same case. An unrecognised type matches no
		/// case and adds nothing.
		/// </summary>
		private void CreateCRAPControl(CustomToolButton CRAPButton)
		{
			try
			{
				// Any image already cached on the entry is released before the control is built;
				// both LoadCustomLayout overloads dispose it again after this call returns.
				CRAPButton.DisplayImage?.Dispose();

				string ControlType = CRAPButton.ControlType.ToLower();
				string CRAPControlID = CRAPButton.GetID();
				
				switch (ControlType)
				{
					case "separator":
						// The separator is a 2-pixel-wide bar in the renderer's menu border
						// colour. With the custom layout its height is ButtonHeight minus 4, so a
						// height of 40 gives 36. Otherwise it is 60, which is 4 less than the
						// fixed 64-pixel default button height.
						Panel SeparatorPanel = new()
						{
							BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder,
							AutoSize = false,
							ContextMenuStrip = cmMain,
							Tag = CRAPButton.GetID(),
							Margin = new Padding(0, 3, 0, 0),
							Height = Functions.SettingsData.ButtonProperties.ButtonUseCustomLayout ? Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonHeight) - 4 : 60,
							Width = 2,
							TabStop = false,
							Enabled = CRAPButton.Visible.IsTrueFalse() ? true : false,
							Visible = CRAPButton.Visible.IsTrueFalse() ? true : false,
							Name = string.Format("Separator_{0}", SeparatorCounter++)
						};

						// Shift plus left mouse starts a drag with the separator panel itself as
						// the data, so it can be moved to another place in flpMain.
						SeparatorPanel.MouseDown += new MouseEventHandler((sndr, evnt) =>
						{
							if (ModifierKeys == Keys.Shift && evnt.Button == MouseButtons.Left)
							{
								flpMain.DoDragDrop(sndr, DragDropEffects.Copy);
								return;
							}
						});
						
						// Holding Shift while the pointer enters highlights the bar in a colour
						// that contrasts with the content background, showing that it can be
						// dragged.
						SeparatorPanel.MouseEnter += new EventHandler((sndr, evnt) =>
						{
							if (ModifierKeys == Keys.Shift)
							{
								(sndr as Panel).BackColor = Functions.ContrastColor(pnlMainContent.BackColor);
								return;
							}
						});

						// The normal border colour comes back on leave unless SeparatorClicked is
						// set, in which case the highlight stays.
						SeparatorPanel.MouseLeave += new EventHandler((sndr, evnt) =>
						{
							if (SeparatorClicked == false)
							{
								(sndr as Panel).BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder;
								return;
							}
						});
						
						TotalCounter++;
						flpMain.Controls.Add(SeparatorPanel);

						break;

					case "linebreak":

						// A line break is an invisible 0x0 label. Marking it as a flow break makes
						// flpMain start a new row after it.
						Label LineBreakLabel = new()
						{
							AutoSize = false,
							Height = 0,
							Width = 0,
							ContextMenuStrip = cmMain,
							Margin = new Padding(0, 0, 0, 0),
							Tag = CRAPButton.GetID(),
							Enabled = CRAPButton.Visible.IsTrueFalse() ? true : false,
							Visible = CRAPButton.Visible.IsTrueFalse() ? true : false,
							Name = string.Format("Linebreak_{0}", LineBreakCounter++)
						};

						TotalCounter++;
						flpMain.Controls.Add(LineBreakLabel);
						flpMain.SetFlowBreak(LineBreakLabel, true);

						break;

					case "button":
					case "layoutlink":

						// "button" and "layoutlink" share this construction; only the Click
						// handler, the fallback resource image and the name prefix differ.
						ButtonCustomFocusCues CustomButton = new()
						{
							Tag = CRAPButton.GetID(),
							ContextMenuStrip = cmMain,
							DisplayFocusCues = false,
							UseVisualStyleBackColor = false,
							FlatStyle = FlatStyle.Flat
						};

						// When the variable bar is hidden the top margin drops to 0, so the first
						// row sits directly under the panel edge.
						CustomButton.Margin = tlpVariableBar.Visible ? new Padding(1) : new Padding(1, 0, 1, 1);
						CustomButton.FlatAppearance.BorderSize = 1;
						// The border colour matches the background, so the border stays invisible
						// until the button gets focus.
						CustomButton.FlatAppearance.BorderColor = pnlMainContent.BackColor;
						CustomButton.BackColor = pnlMainContent.BackColor;
						CustomButton.FlatAppearance.MouseOverBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
						CustomButton.FlatAppearance.MouseDownBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
						CustomButton.ForeColor = Functions.ContrastColor(CustomButton.BackColor);

						if (ControlType == "button")
						{
							CustomButton.Click += CustomButton_Click;
						}
						else
						{
							CustomButton.Click += CustomButtonLink_Click;
						}
						
						CustomButton.MouseEnter += CustomButton_MouseEnter;
						CustomButton.MouseLeave += CustomButton_MouseLeave;
						CustomButton.MouseMove += CustomButton_MouseMove;

						// On focus the border takes the menu border colour and
						// GetButtonInformation is called for this button. On losing focus, the
						// handler below restores the parent's colours and resets the status text.
						CustomButton.GotFocus += new EventHandler((sndr, evnt) =>
						{
							CustomButton.UseVisualStyleBackColor = false;
							CustomButton.FlatStyle = FlatStyle.Flat;
							CustomButton.FlatAppearance.BorderSize = 1;
							CustomButton.FlatAppearance.BorderColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder;
							CustomButton.FlatAppearance.MouseOverBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
							CustomButton.FlatAppearance.MouseDownBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
							CustomButton.ForeColor = Functions.ContrastColor(CustomButton.BackColor);
							GetButtonInformation(CustomButton);
						});

						CustomButton.LostFocus += new EventHandler((sndr, evnt) =>
						{
							// A reload of the panel removes a focused button before it loses focus.
							if (CustomButton.Parent == null) return;
							CustomButton.UseVisualStyleBackColor = false;
							CustomButton.FlatStyle = FlatStyle.Flat;
							CustomButton.FlatAppearance.BorderSize = 1;
							CustomButton.FlatAppearance.BorderColor = CustomButton.Parent.BackColor;
							CustomButton.FlatAppearance.MouseOverBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
							CustomButton.FlatAppearance.MouseDownBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
							CustomButton.BackColor = CustomButton.Parent.BackColor;
							CustomButton.ForeColor = Functions.ContrastColor(CustomButton.BackColor);
							ssButtonInfo.Text = "Ready.";
						});

						CustomButton.MouseDown += new MouseEventHandler((sndr, evnt) =>
						{
							// Allow drag control swapping if CTRL/SHIFT is held down.
							if ((ModifierKeys == Keys.Control || ModifierKeys == Keys.Shift || ModifierKeys == (Keys.Shift | Keys.Control)) && evnt.Button == MouseButtons.Left)
							{
								flpMain.DoDragDrop(sndr, DragDropEffects.Copy);
								return;
							}
						});

						// ImageFile is either an image path or "path;index" for an icon taken from
						// another file. It is split on ';', and only the first part goes through
						// variable resolution. For example, "file;3" gives a path part and the
						// index "3".
						if (CRAPButton.ImageFile.Length > 0)
						{
							string[] ImageDetail = CRAPButton.ImageFile.Split(new string[] { ";" }, StringSplitOptions.None);
							string TargetIconFile = Functions.GetFilePathFromVariable(ImageDetail[0]);

							// The lower-cased path is tested against ValidImageFileExtensions by
							// suffix, so the extension check ignores case.
							if (ValidImageFileExtensions.Any(s => TargetIconFile.ToLower().EndsWith(s)))
							{
								// A listed image file that does not exist falls back to the
								// default resource image for the control type, and any caption is
								// still shown.
								if (File.Exists(TargetIconFile))
								{
									if (CRAPButton.Caption.Length > 0)
									{
										CustomButton.Text = CRAPButton.Caption;
										CustomButton.Image = Image.FromFile(TargetIconFile);
									}
									else
									{
										CustomButton.Image = Image.FromFile(TargetIconFile);
									}
								}
								else
								{
									if (CRAPButton.Caption.Length > 0)
									{
										if (ControlType == "button")
										{
											CustomButton.Image = Resources.button_default;
										}
										else
										{
											CustomButton.Image = Resources.layout_link;
										}
										CustomButton.Text = CRAPButton.Caption;
									}
									else
									{
										if (ControlType == "button")
										{
											CustomButton.Image = Resources.button_default;
										}
										else
										{
											CustomButton.Image = Resources.layout_link;
										}
									}
								}
							}
							else
							{
								// A path that is not an image and has no index, or whose source
								// ExternalIconHelper does not list, gets the caption only, and the
								// default image if there is no caption.
								if (ImageDetail.Length == 2)
								{
									// Each ExternalIconSource entry is matched as a substring
									// anywhere in the lower-cased path, not only as the extension.
									if (ExternalIconHelper.ExternalIconSource.Any(s => TargetIconFile.ToLower().Contains(s)))
									{
										string ImageIndex = ImageDetail[1];
										if (File.Exists(TargetIconFile))
										{
											Image IconImage = null;
											try
											{
												// The extracted icon is copied to a new bitmap and
												// then disposed. Any failure in extraction or
												// conversion leaves IconImage null, which is handled
												// below.
												using (var ExtractedIcon = ExternalIconHelper.GetIcon(this.Handle, TargetIconFile, ImageIndex))
												{
													IconImage = ExtractedIcon.ToBitmap();
												}
											}
											catch
											{
												IconImage = null;
											}

											if (IconImage != null)
											{
												if (CRAPButton.Caption.Length > 0)
												{
													CustomButton.Text = CRAPButton.Caption;
													CustomButton.Image = IconImage;
												}
												else
												{
													CustomButton.Image = IconImage;
												}
											}
											else
											{
												// When extraction fails, a caption alone is enough;
												// the default image is used only when there is no
												// caption either.
												if (CRAPButton.Caption.Length > 0)
												{
													CustomButton.Text = CRAPButton.Caption;
												}
												else
												{
													if (ControlType == "button")
													{
														CustomButton.Image = Resources.button_default;
													}
													else
													{
														CustomButton.Image = Resources.layout_link;
													}
												}
											}
										}
										else
										{
											if (CRAPButton.Caption.Length > 0)
											{
												CustomButton.Text = CRAPButton.Caption;
											}
											else
											{
												if (ControlType == "button")
												{
													CustomButton.Image = Resources.button_default;
												}
												else
												{
													CustomButton.Image = Resources.layout_link;
												}
											}
										}
									}
									else
									{
										if (CRAPButton.Caption.Length > 0)
										{
											CustomButton.Text = CRAPButton.Caption;
										}
										else
										{
											if (ControlType == "button")
											{
												CustomButton.Image = Resources.button_default;
											}
											else
											{
												CustomButton.Image = Resources.layout_link;
											}
										}
									}
								}
								else
								{
									if (CRAPButton.Caption.Length > 0)
									{
										CustomButton.Text = CRAPButton.Caption;
									}
									else
									{
										if (ControlType == "button")
										{
											CustomButton.Image = Resources.button_default;
										}
										else
										{
											CustomButton.Image = Resources.layout_link;
										}
									}
								} 
							}
						}
						else
						{
							if (CRAPButton.Caption.Length > 0)
							{
								CustomButton.Text = CRAPButton.Caption;
							}
							else
							{
								if (ControlType == "button")
								{
									CustomButton.Image = Resources.button_default;
								}
								else
								{
									CustomButton.Image = Resources.layout_link;
								}
							}
						}

						// Need this extra step to allow the usage of the \n character to create newlines in text caption.
						CustomButton.Text = CustomButton.Text.Replace("\\n", Environment.NewLine, StringComparison.OrdinalIgnoreCase);

						// The tooltip is set from the entry for every button, even when ToolTip is
						// empty.
						ttMain.SetToolTip(CustomButton, CRAPButton.ToolTip);

						// Below code centers button images that are smaller than the configured minimum image size...
						if (CustomButton.Image != null)
						{
							// ButtonMinimumImageSize "0", "1" and "2" set minimums of 16, 24 and
							// 32 pixels; any other value skips this step. Only an image smaller in
							// both width and height is placed centered on a canvas of that size.
							// With setting "1", a 16x16 icon becomes 24x24, while a 16x30 image is
							// left as it is.
							if (Functions.SettingsData.ButtonProperties.ButtonMinimumImageSize.Equals("0"))
							{
								if (CustomButton.Image.Size.Width < 16)
								{
									if (CustomButton.Image.Size.Height < 16)
									{
										CustomButton.Image = Functions.CenteredImage(CustomButton.Image, 16, 16);
									}
								}
							}
							else if (Functions.SettingsData.ButtonProperties.ButtonMinimumImageSize.Equals("1"))
							{
								if (CustomButton.Image.Size.Width < 24)
								{
									if (CustomButton.Image.Size.Height < 24)
									{
										CustomButton.Image = Functions.CenteredImage(CustomButton.Image, 24, 24);
									}
								}
							}
							else if (Functions.SettingsData.ButtonProperties.ButtonMinimumImageSize.Equals("2"))
							{
								if (CustomButton.Image.Size.Width < 32)
								{
									if (CustomButton.Image.Size.Height < 32)
									{
										CustomButton.Image = Functions.CenteredImage(CustomButton.Image, 32, 32);
									}
								}
							}							
							
							// Need to keep this to make sure users who import images larger than 32x32 are scaled down...
							if (CustomButton.Image.Size.Width > 32 || CustomButton.Image.Size.Height > 32)
							{
								// Any image over 32 on either side goes to ScaleImage with a 32x32
								// limit. Padded images are at most 32x32, so this only affects
								// large imported images.
								CustomButton.Image = Functions.ScaleImage(CustomButton.Image, 32, 32);
							}
						}

						// Both Enabled and Visible follow the entry's Visible flag, so a control
						// shown by this method is never a disabled, visible button.
						CustomButton.Enabled = CRAPButton.Visible.IsTrueFalse() ? true : false;
						CustomButton.Visible = CRAPButton.Visible.IsTrueFalse() ? true : false;

						// Setup default layout when no custom button layout is used.
						if (!Functions.SettingsData.ButtonProperties.ButtonUseCustomLayout)
						{
							// The default layout uses a fixed 84x64 button with the image above
							// the text, whatever the size settings hold.
							CustomButton.AutoSize = false;
							CustomButton.MinimumSize = new Size(84, 64);
							CustomButton.TextImageRelation = TextImageRelation.ImageAboveText;
							CustomButton.Size = new Size(84, 64);
							CustomButton.TextAlign = ContentAlignment.MiddleCenter;
							CustomButton.ImageAlign = ContentAlignment.TopCenter;
						}
						else if (Functions.SettingsData.ButtonProperties.ButtonUseCustomLayout)
						{
							CustomButton.AutoSize = false;
							CustomButton.MinimumSize = new Size(24, 24);
							// ButtonWidth and ButtonHeight are strings. A non-numeric value throws
							// here, the catch reports it, and this button is never added.
							CustomButton.Width = Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonWidth);
							CustomButton.Height = Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonHeight);

							// The layout name is compared lower-cased. Unknown names fall to the
							// default case, which stacks the image above the text but centers both
							// in the middle.
							switch (Functions.SettingsData.ButtonProperties.ButtonLayout.ToLower())
							{
								case "imagebeforetext":
									CustomButton.TextImageRelation = TextImageRelation.ImageBeforeText;
									CustomButton.TextAlign = ContentAlignment.MiddleRight;
									CustomButton.ImageAlign = ContentAlignment.MiddleLeft;
									break;

								case "imageabovetext":
									CustomButton.TextImageRelation = TextImageRelation.ImageAboveText;
									CustomButton.TextAlign = ContentAlignment.MiddleCenter;
									CustomButton.ImageAlign = ContentAlignment.TopCenter;
									break;

								case "textbeforeimage":
									CustomButton.TextImageRelation = TextImageRelation.TextBeforeImage;
									CustomButton.TextAlign = ContentAlignment.MiddleLeft;
									CustomButton.ImageAlign = ContentAlignment.MiddleRight;
									break;

								case "textaboveimage":
									CustomButton.TextImageRelation = TextImageRelation.TextAboveImage;
									CustomButton.TextAlign = ContentAlignment.MiddleCenter;
									CustomButton.ImageAlign = ContentAlignment.BottomCenter;
									break;

								default:
								case "imageabovetext_default":
									CustomButton.TextImageRelation = TextImageRelation.ImageAboveText;
									CustomButton.TextAlign = ContentAlignment.MiddleCenter;
									CustomButton.ImageAlign = ContentAlignment.MiddleCenter;
									break;
							}
						}

						// A button with no image gets centered, overlaid text, which replaces
						// whatever alignment the layout settings chose above. For that reason this
						// step has to come after the layout block.
						if (CustomButton.Image == null)
						{
							CustomButton.ImageAlign = ContentAlignment.MiddleCenter;
							CustomButton.TextAlign = ContentAlignment.MiddleCenter;
							CustomButton.TextImageRelation = TextImageRelation.Overlay;
						}

						if (ControlType == "button")
						{
							// Names count up separately for each control type, and the counters
							// start again at 0 on each load, so the first button of a layout is
							// always "Button_0".
							CustomButton.Name = string.Format("Button_{0}", ButtonCounter++);
						}
						else
						{
							CustomButton.Name = string.Format("LayoutLink_{0}", LayoutLinkCounter++);
						}

						TotalCounter++;
						flpMain.Controls.Add(CustomButton);

						break;
				}
			}
			catch (Exception ex)
			{
				// Controls added for earlier entries stay in the panel; the failing entry adds
				// nothing, because each control is added only as its last step.
				MessageBox.Show(@"Error while creating CRAP layout." + Environment.NewLine + Environment.NewLine + ex.Message, @"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region LoadCustomLayout Method

		/// <summary>
		/// All counters are reset before the file check, so a missing file still leaves them at
		/// zero.
		/// </summary>
		private void LoadCustomLayout(string FileName)
		{
			ButtonCounter = 0;
			SeparatorCounter = 0;
			LineBreakCounter = 0;
			LayoutLinkCounter = 0;
			TotalCounter = 0;
			ButtonCounterHidden = 0;
			SeparatorCounterHidden = 0;
			LineBreakCounterHidden = 0;
			LayoutLinkCounterHidden = 0;
			TotalCounterHidden = 0;

			try
			{
				if (File.Exists(FileName))
				{
					// The panel is reset only when the file exists; a missing file keeps the
					// controls already shown.
					ResetFlowLayoutPanel(true);

					CustomToolButtons CustomToolButtonsItemSource = null;
					// Malformed XML makes Deserialize throw, and the catch reports it. By then the
					// panel has already been reset and CustomLayout still holds the previous list.
					XmlSerializer xs = new(typeof(CustomToolButtons));

					using (TextReader tr = new StreamReader(FileName))
					{
						CustomToolButtonsItemSource = (CustomToolButtons)xs.Deserialize(tr);
						tr.Close();
					}

					CustomLayout = CustomToolButtonsItemSource.Buttons;
					Functions.LayoutConfiguration = CustomToolButtonsItemSource.LayoutConfiguration;
					// SetLayoutConfiguration runs after Functions.LayoutConfiguration is replaced
					// and before any control is built from the new list.
					SetLayoutConfiguration();

					// Controls are built only for FileFormatVersion 1 or later. A lower version
					// still replaces CustomLayout and the configuration, but adds nothing to the
					// panel.
					if (CustomToolButtonsItemSource.FileFormatVersion >= 1)
					{
						foreach (CustomToolButton CTB in CustomLayout)
						{
							if (CustomToolButtonsItemSource.FileFormatVersion == 1)
							{
								// Backwards Compatibility section...
								// Converting file format version 1 configuration settings.
								if (CTB.Caption.ToLower() == "separator" || CTB.Caption.ToLower() == "linebreak")
								{
									CTB.ControlType = CTB.Caption.ToLower();
									CTB.Caption = string.Empty;
									CTB.CommandPrefix = string.Empty;
									CTB.CommandSuffix = string.Empty;
									CTB.ConfirmRun = string.Empty;
									CTB.IgnoreVariable = string.Empty;
									CTB.IgnoreVariableWhitespace = string.Empty;
									CTB.KeepCommandWindowOpen = string.Empty;
									CTB.SkipCommandWindow = string.Empty;
									CTB.WorkingDirectory = string.Empty;
									CTB.ImageFile = string.Empty;
								}
								else
								{
									CTB.ControlType = "button";
								}
							}

							if (!CTB.Visible.IsTrueFalse())
							{
								// A hidden entry still takes a slot in the panel's control order
								// through this placeholder, and is counted by type. A hidden entry
								// of an unknown type gets a placeholder but no hidden count.
								ButtonCustomFocusCues CustomButton = new()
								{
									Enabled = false,
									Visible = false,
									Tag = CTB.GetID()
								};

								TotalCounter++;
								flpMain.Controls.Add(CustomButton);

								if (CTB.ControlType.ToLower() == "separator")
								{
									SeparatorCounterHidden++;
									TotalCounterHidden++;
								}
								else if (CTB.ControlType.ToLower() == "linebreak")
								{
									LineBreakCounterHidden++;
									TotalCounterHidden++;
								}
								else if (CTB.ControlType.ToLower() == "button")
								{
									ButtonCounterHidden++;
									TotalCounterHidden++;
								}
								else if (CTB.ControlType.ToLower() == "layoutlink")
								{
									LayoutLinkCounterHidden++;
									TotalCounterHidden++;
								}
							}
							else
							{
								CreateCRAPControl(CTB);
								CTB.DisplayImage?.Dispose();
							}
						}
					}
									
					// The path is recorded as the current layout file and shown in the title only
					// after every entry has been processed without an exception.
					Functions.SettingsData.ClosedState.LayoutFile = FileName;
					SetMainWindowTitle(Functions.SettingsData.ClosedState.LayoutFile);
					GC.Collect();
				}
				else
				{
					// A missing file triggers layout creation only during startup. If there are no
					// top-level *.xml files in the layouts folder, the welcome prompt is shown;
					// otherwise a notice about the missing last layout is shown. A missing folder
					// is created first and then gets the welcome prompt.
					if (IsLoading)
					{
						if (Directory.Exists(Functions.LayoutsPath))
						{
							if (Directory.GetFiles(Functions.LayoutsPath, "*.xml", SearchOption.TopDirectoryOnly).Length < 1)
							{
								CreateNewLayout("Welcome to Customizable Remote Administration Panel!", "Let's start by creating a new layout file for you." + Environment.NewLine + Environment.NewLine + "Note: All spaces will be converted to underscores." + Environment.NewLine + Environment.NewLine + "Enter a filename without the extension:", @"Help/More Info", "crap_help.chm");
							}
							else
							{
								CreateNewLayout("Last layout used is missing in action...", "The last layout you used (" + Path.GetFileName(FileName) + ") appears to no longer exist. If you still need this layout check in the backups directory to see if a backup exists for you to copy to the layouts directory and relaunch the application." + Environment.NewLine + Environment.NewLine + "You may also create a new layout below or press cancel to select another one from the layout management menu (folder icon bottom right of main window)." + Environment.NewLine + Environment.NewLine + "Enter a filename without the extension below:", @"Help/More Info", "crap_help.chm");
							}
						}
						else
						{
							Functions.CreateDirectory(Functions.LayoutsPath);
							CreateNewLayout("Welcome to Customizable Remote Administration Panel!", "Let's start by creating a new layout file for you." + Environment.NewLine + Environment.NewLine + "Note: All spaces will be converted to underscores." + Environment.NewLine + Environment.NewLine + "Enter a filename without the extension:", @"Help/More Info", "crap_help.chm");
						}
					}
				}
				
				// This runs whether or not the file existed, as long as no exception was thrown.
				flpMain.Invalidate();
			}
			catch (Exception ex)
			{
				MessageBox.Show(@"Error while loading layout data from file." + Environment.NewLine + Environment.NewLine + ex.Message, @"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Rebuilds the panel from a list supplied by the layout editor. It reads no file, performs
		/// no version-1 conversion, and does not change the recorded layout file or the window
		/// title.
		/// </summary>
		private void LoadCustomLayout(BindingList<CustomToolButton> LayoutEditorLayout)
		{
			ButtonCounter = 0;
			SeparatorCounter = 0;
			LineBreakCounter = 0;
			LayoutLinkCounter = 0;
			TotalCounter = 0;
			ButtonCounterHidden = 0;
			SeparatorCounterHidden = 0;
			LineBreakCounterHidden = 0;
			LayoutLinkCounterHidden = 0;
			TotalCounterHidden = 0;

			try
			{
				// A null list still resets the counters but leaves the panel and CustomLayout
				// untouched.
				if (LayoutEditorLayout != null)
				{
					// BindingList uses reference equality here. When the same list instance is
					// passed back, the panel is reset with false and CustomLayout is kept; any
					// other list is adopted after a reset with true.
					if (LayoutEditorLayout.Equals(CustomLayout))
					{
						// Allow equal lists to be updated in Layout Management Window...
						ResetFlowLayoutPanel(false);
					}
					else
					{
						ResetFlowLayoutPanel(true);
						CustomLayout = LayoutEditorLayout;
					}

					SetLayoutConfiguration();

					foreach (CustomToolButton CTB in CustomLayout)
					{
						if (!CTB.Visible.IsTrueFalse())
						{
							// Unlike the file overload, placeholders here store the running
							// TotalCounter position in Tag instead of the value from GetID().
							ButtonCustomFocusCues CustomButton = new()
							{
								Enabled = false,
								Visible = false,
								Tag = TotalCounter
							};

							TotalCounter++;
							flpMain.Controls.Add(CustomButton);

							if (CTB.ControlType.ToLower() == "separator")
							{
								SeparatorCounterHidden++;
								TotalCounterHidden++;
							}
							else if (CTB.ControlType.ToLower() == "linebreak")
							{
								LineBreakCounterHidden++;
								TotalCounterHidden++;
							}
							else if (CTB.ControlType.ToLower() == "button")
							{
								ButtonCounterHidden++;
								TotalCounterHidden++;
							}
							else if (CTB.ControlType.ToLower() == "layoutlink")
							{
								LayoutLinkCounterHidden++;
								TotalCounterHidden++;
							}
						}
						else
						{
							// Each visible entry is built in list order, and its cached
							// DisplayImage is disposed right after its control exists.
							CreateCRAPControl(CTB);
							CTB.DisplayImage?.Dispose();
						}
					}

					GC.Collect();
					flpMain.Invalidate();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(@"Error while loading layout data." + Environment.NewLine + Environment.NewLine + ex.Message, @"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion
	}
}
