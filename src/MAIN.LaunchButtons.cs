/*
 * Runs, previews and edits the launch buttons of the main form's custom layout. Each button's Tag
 * is looked up in CustomLayout with Functions.RetrieveLayoutControlIndex. The entry's prefix,
 * suffix and flag strings are then combined with the variable bar text from cboVariable into
 * either application arguments or a cmd.exe command line. The click handler builds that string and
 * runs it, optionally after a confirmation box and a credentials dialog. The hover handlers build
 * the same kind of string only to show it in the ssButtonInfo status label and the ttMain tooltip.
 * The right-click menu handler forwards one action to a LayoutEditor and reloads the layout when
 * the editor saved a change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Extensions;

namespace CRAP
{
    public partial class MAIN : Form
    {
        #region CustomButton Methods

        /// <summary>
        /// Launches the layout entry behind a clicked button. The steps are: resolve the entry,
        /// read its settings, expand variables in the prefix and suffix, guard against a hidden
        /// variable bar, and trim the variable. It then builds LaunchString, either as application
        /// arguments or as a "/c" or "/k" cmd line. After that it either confirms and runs, or runs
        /// at once. Both paths can first fill credential placeholders from a LoginDialog. Any
        /// exception is shown with ErrText. Focus returns to cboVariable at the end unless an
        /// earlier return was taken.
        /// </summary>
        private void CustomButton_Click(object sender, EventArgs e) {
            // This is an exact type match, so any other sender, including a subclass, skips the
            // launch and only gets the refocus below.
            if (sender.GetType() == typeof(ButtonCustomFocusCues)) {
                // ErrText is declared outside the try so the catch can read it. It stays empty
                // until the mode is known, so an exception before then shows only the exception
                // message after two blank lines.
                string ErrText = string.Empty;
                try {
                    // The button's Tag is the key into CustomLayout. A Tag of null makes ToString
                    // throw, and the catch below reports that.
                    int ButtonIndex = Functions.RetrieveLayoutControlIndex(((ButtonCustomFocusCues)sender).Tag.ToString(), CustomLayout);

                    // -1 means no layout entry matches the Tag. The status label reports it and
                    // nothing runs.
                    if (ButtonIndex == -1) {
                        ssButtonInfo.Text = "Cannot find button information to launch.";
                        return;
                    }

                    // All settings are kept as strings. The flags are read with IsTrueFalse, and
                    // in a few places by comparing the lowercased text with "true".
                    string _appLocation = CustomLayout[ButtonIndex].CommandPrefix;
                    string _varInfo = cboVariable.Text;
                    string _cmdArgs = CustomLayout[ButtonIndex].CommandSuffix;
                    string _workingDir = CustomLayout[ButtonIndex].WorkingDirectory;
                    string _confirmRun = CustomLayout[ButtonIndex].ConfirmRun;
                    string _disregardVar = CustomLayout[ButtonIndex].IgnoreVariable;
                    string _keepCmdWindowOpen = CustomLayout[ButtonIndex].KeepCommandWindowOpen;
                    string _appLaunchDisable = CustomLayout[ButtonIndex].SkipCommandWindow;
                    string _trimWhitespace = CustomLayout[ButtonIndex].IgnoreVariableWhitespace;

                    string LaunchString = string.Empty;
                    string LaunchInfo = string.Empty;
                    string PrevInfo = string.Empty;

                    // The click path passes true to GetFilePathFromVariable, while the hover
                    // previews pass false, so a preview and the launched string can differ
                    // wherever that argument changes the result.
                    _appLocation = Functions.GetFilePathFromVariable(_appLocation, true);
                    _cmdArgs = Functions.GetFilePathFromVariable(_cmdArgs, true);

                    // SkipCommandWindow selects the mode. When it is set, the prefix is an
                    // application path and the suffix its arguments. Otherwise prefix and suffix
                    // form a command given to cmd.exe.
                    ErrText = _appLaunchDisable.IsTrueFalse() ? "Error while launching application." : "Error while launching command.";

                    // Give warning if the "IgnoreVariable" is false and the variable bar is not visible to prevent unintended command executions
                    if (!_disregardVar.IsTrueFalse() && !tlpVariableBar.Visible) {
                        // Button2 (No) is the default, so pressing Enter aborts. Yes continues
                        // with an empty variable, and any other result returns without running or
                        // refocusing.
                        switch (MessageBox.Show("WARNING: The variable bar is hidden and this button is set to use the variable text." + Environment.NewLine + Environment.NewLine + "When the variable bar is hidden the variable will always be empty." + Environment.NewLine + Environment.NewLine + "If you choose to continue it could lead to results and/or consequences that are unintended. Choose wisely." + Environment.NewLine + Environment.NewLine + "Continue anyway?", "!!! WARNING !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) {
                            case DialogResult.Yes:
                                // Blank Variable Data
                                _varInfo = string.Empty;
                                break;
                            default:
                                // Abort!
                                return;
                        }
                    }

                    // Variable Text Whitespace Trimming
                    if (_trimWhitespace.IsTrueFalse() && _varInfo.Length > 0) {
                        // Trimming the variable here affects every branch below. Some branches
                        // trim the assembled string again, which also strips leading or trailing
                        // spaces that come from the prefix or suffix.
                        _varInfo = _varInfo.Trim();
                    }

                    // Prepare Launch Information Based On Sub-Window And Variable Skip Settings
                    // Only... Launch An Application
                    if (_appLaunchDisable.IsTrueFalse()) {
                        // The application path is trimmed so stray spaces at the ends of the
                        // stored prefix do not become part of the file name.
                        _appLocation = _appLocation.Trim();

                        // Build Launch Arguments; ignore variable even if present
                        if (_disregardVar.IsTrueFalse()) {
                            // With the variable ignored, every "<var>" placeholder is removed in
                            // any casing. For example, "-n <VAR> -x" becomes "-n  -x", keeping
                            // both surrounding spaces.
                            LaunchString = _cmdArgs ?? string.Empty;
                            LaunchString = LaunchString.Replace("<var>", string.Empty, StringComparison.OrdinalIgnoreCase);
                        }
                        // Build Launch Arguments With <VAR> Replaced
                        else if (_cmdArgs.ToLower().IndexOf("<var>") != -1) {
                            LaunchString = _cmdArgs ?? string.Empty;
                            LaunchString = LaunchString.Replace("<var>", _varInfo, StringComparison.OrdinalIgnoreCase);
                            if (_trimWhitespace.ToLower() == "true") {
                                LaunchString = LaunchString.Trim();
                            }
                        }
                        // Build Launch Arguments With Or Without The Variable String
                        else {
                            // With no placeholder, a non-empty suffix is used on its own.
                            // Otherwise the variable text becomes the whole argument: an empty
                            // suffix and a variable "notes.txt" give LaunchString "notes.txt".
                            // That result is then expanded once more.
                            LaunchString = _cmdArgs.Length > 0 ? _cmdArgs ?? string.Empty : _varInfo ?? string.Empty;
                            LaunchString = Functions.GetFilePathFromVariable(LaunchString, true);
                            if (_trimWhitespace.ToLower() == "true") {
                                LaunchString = LaunchString.Trim();
                            }
                        }
                    }
                    // Only... Launch a Command Output Window
                    else {
                        // Prepare Launch Text Based On Variable Setting
                        if (_disregardVar.IsTrueFalse()) {
                            // Prefix and suffix are joined with no separator, so any spacing must
                            // already be in the stored strings.
                            LaunchInfo = _appLocation + _cmdArgs;
                            LaunchInfo = LaunchInfo.Replace("<var>", "", StringComparison.OrdinalIgnoreCase);
                        }
                        else if (_appLocation.ToLower().IndexOf("<var>") != -1 || _cmdArgs.ToLower().IndexOf("<var>") != -1) {
                            // This branch is taken when either the prefix or the suffix holds the
                            // placeholder. Every occurrence in the joined text is replaced with
                            // the variable, ignoring case.
                            LaunchInfo = _appLocation + _cmdArgs;
                            LaunchInfo = LaunchInfo.Replace("<var>", _varInfo, StringComparison.OrdinalIgnoreCase);
                            if (_trimWhitespace.ToLower() == "true") {
                                LaunchInfo = LaunchInfo.Trim();
                            }
                        }
                        else {
                            // Without a placeholder, the variable goes between prefix and suffix.
                            // For example, "ping " + "host1" + " -n 2" gives "ping host1 -n 2",
                            // and the switch below turns that into "/c ping host1 -n 2".
                            LaunchInfo = _appLocation + _varInfo + _cmdArgs;
                            if (_trimWhitespace.ToLower() == "true") {
                                LaunchInfo = LaunchInfo.Trim();
                            }
                        }

                        // Prepare Arguments Launch Text Based On Sub-Window Setting
                        if (_keepCmdWindowOpen.IsTrueFalse()) {
                            // "/k" tells cmd.exe to keep its window open after the command ends.
                            // "/c" closes the window when the command finishes.
                            LaunchString = "/k " + LaunchInfo;
                        }
                        else {
                            LaunchString = "/c " + LaunchInfo;
                        }
                    }

                    // Prompt User For Run Confirmation
                    if (_confirmRun.IsTrueFalse()) {
                        // Prevent Blank App Execution
                        if (_appLaunchDisable.IsTrueFalse() && string.IsNullOrEmpty(_appLocation.RemoveDoubleQuotes())) {
                            // Abort if no app file specified
                            MessageBox.Show("Launch cancelled. Application file was not specified.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The emptiness test runs on the path after RemoveDoubleQuotes. This
                            // return shows the error and skips the refocus of cboVariable at the
                            // end.
                            return;
                        }

                        // PrevInfo is built before any credentials are filled in, so the
                        // confirmation box shows the login placeholders rather than the typed
                        // values.
                        if (_appLaunchDisable.IsTrueFalse()) {
                            if (_disregardVar.IsTrueFalse()) {
                                // Only contains Arguments besides -var- argument
                                if (LaunchString.Length > 0) {
                                    // Arguments are listed only when any remain after the
                                    // placeholders were removed. The branch below shows just the
                                    // path.
                                    PrevInfo = "Allow the following application to run:" + Environment.NewLine + Environment.NewLine + _appLocation.RemoveDoubleQuotes() + Environment.NewLine + Environment.NewLine + "Arguments: " + LaunchString;
                                }
                                else {
                                    PrevInfo = "Allow the following application to run:" + Environment.NewLine + Environment.NewLine + _appLocation.RemoveDoubleQuotes();
                                }
                            }
                            else {
                                PrevInfo = "Allow the following application to run:" + Environment.NewLine + Environment.NewLine + _appLocation.RemoveDoubleQuotes() + Environment.NewLine + Environment.NewLine + "Arguments: " + LaunchString + Environment.NewLine + Environment.NewLine + "Ignore Variable Whitespace: " + (_trimWhitespace.IsTrueFalse() ? "Yes" : "No");
                            }
                        }
                        else if (_disregardVar.IsTrueFalse()) {
                            // In command mode the preview shows LaunchInfo, the text without the
                            // "/c" or "/k" prefix that LaunchString carries.
                            PrevInfo = "Allow the following command to run:" + Environment.NewLine + LaunchInfo;
                        }
                        else {
                            PrevInfo = "Allow the following command to run:" + Environment.NewLine + LaunchInfo + Environment.NewLine + Environment.NewLine + "Ignore Variable Whitespace: " + (_trimWhitespace.IsTrueFalse() ? "Yes" : "No");
                        }

                        // Check Command String For Login Credential Placeholder  
                        if (LaunchString.Contains("<login:user>") || LaunchString.Contains("<login:pass>")) {
                            // Disable TopMost temporarily for user focus on login
                            if (Functions.SettingsData.ClosedState.WasTopMost) {
                                // TopMost is dropped while the dialog is open so the modal dialog
                                // is not hidden behind the main form. It is restored on both the
                                // cancel path and the success path.
                                TopMost = false;
                            }

                            // The renderer's type name, lowercased, is used both to style the
                            // dialog and to detect the dark themes below.
                            string mainToolstripTheme = ToolStripManager.Renderer.ToString().ToLower();

                            #region Login Credentials Form

                            // The dialog is disposed at the end of the using block. The explicit
                            // Close calls run before that.
                            using (LoginDialog frmLoginDialog = new LoginDialog()) {
                                // The title uses DisplayCaption with real line breaks removed, so
                                // a multi-line button caption fits on one title line.
                                frmLoginDialog.Text = "Login Credentials for: " + CustomLayout[ButtonIndex].DisplayCaption.Replace("\n", string.Empty);

                                Functions.SetFormStyle(frmLoginDialog, mainToolstripTheme, pnlMainContent.BackColor);
                                Functions.UpdateDarkMode(frmLoginDialog, ThemeDarkColors.Checked || ThemeLegacyBlack.Checked);
                                NativeMethods.ThemeEveryControl(frmLoginDialog, false);

                                // Update default border color of buttons if not DarkStyle or LegacyBlack
                                if (!mainToolstripTheme.Contains("darkstyle") && !mainToolstripTheme.Contains("legacyblack")) {
                                    // For themes other than the dark ones, the dialog button
                                    // borders are passed through Functions.ChangeColor with a
                                    // factor of 0.5.
                                    frmLoginDialog.BtnConfirm.FlatAppearance.BorderColor = Functions.ChangeColor(frmLoginDialog.BtnConfirm.FlatAppearance.BorderColor, 0.5);
                                    frmLoginDialog.BtnCancel.FlatAppearance.BorderColor = Functions.ChangeColor(frmLoginDialog.BtnCancel.FlatAppearance.BorderColor, 0.5);
                                }

                                // Only the fields whose placeholder occurs are left enabled. These
                                // Contains checks are ordinal, so a placeholder written as
                                // "<LOGIN:USER>" does not open the dialog, while the replacement
                                // below ignores case.
                                if (!LaunchString.Contains("<login:user>")) {
                                    frmLoginDialog.UsernameTextBox.Enabled = false;
                                }
                                if (!LaunchString.Contains("<login:pass>")) {
                                    frmLoginDialog.PasswordTextBox.Enabled = false;
                                }

                                frmLoginDialog.ShowDialog();
                                // Only OK fills in the placeholders. Any other result, such as
                                // closing the window, cancels the launch.
                                if (frmLoginDialog.DialogResult == DialogResult.OK) {
                                    // Each placeholder is replaced in every occurrence with the
                                    // text box contents. A disabled field contributes nothing
                                    // because its placeholder is absent.
                                    LaunchString = Functions.ReplaceString(LaunchString, "<login:user>", frmLoginDialog.UsernameTextBox.Text, StringComparison.OrdinalIgnoreCase);
                                    LaunchString = Functions.ReplaceString(LaunchString, "<login:pass>", frmLoginDialog.PasswordTextBox.Text, StringComparison.OrdinalIgnoreCase);
                                    frmLoginDialog.Close();
                                }
                                else {
                                    frmLoginDialog.Close();
                                    MessageBox.Show("Launch cancelled as login aborted.", "Info: Login Credentials Dialog Aborted", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // TopMost is restored before returning, as it is below.
                                    if (Functions.SettingsData.ClosedState.WasTopMost) {
                                        TopMost = true;
                                    }
                                    return;
                                }
                            }

                            #endregion

                            // Enable TopMost again if applicable
                            if (Functions.SettingsData.ClosedState.WasTopMost) {
                                TopMost = true;
                            }
                        }

                        // Prompt User to Send Command To Command Window or Launch Application
                        switch (MessageBox.Show(PrevInfo, _appLaunchDisable.IsTrueFalse() ? "Run Application" : "Run Command?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) {
                            // No, which is also the default button, skips both the launch and the
                            // history entry.
                            case DialogResult.No:
                                // Abort!
                                break;
                            case DialogResult.Yes:
                                if (_appLaunchDisable.IsTrueFalse()) {
                                    // In application mode the path is passed through
                                    // GetFilePathFromVariable again with false, and true is passed
                                    // to the launcher. In command mode the launcher gets "cmd.exe"
                                    // with false.
                                    string appPath = Functions.GetFilePathFromVariable(_appLocation, false);
                                    Functions.LaunchCommandWindowOrApplication(LaunchString, _workingDir, appPath, true);
                                }
                                else {
                                    Functions.LaunchCommandWindowOrApplication(LaunchString, _workingDir, "cmd.exe", false);
                                }

                                // Store History Entry
                                AddHistoryItem(cboVariable.Text);
                                break;
                        }
                    }
                    else {
                        // Prevent Blank App Execution
                        if (_appLaunchDisable.IsTrueFalse() && string.IsNullOrEmpty(_appLocation.RemoveDoubleQuotes())) {
                            // Abort if no app file specified
                            MessageBox.Show("Launch cancelled. Application file was not specified.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Same guard as in the confirmation path: a path that is empty after
                            // quote removal shows the error and returns before any dialog or
                            // launch.
                            return;
                        }

                        // Check Command String For Login Credential Placeholder  
                        if (LaunchString.Contains("<login:user>") || LaunchString.Contains("<login:pass>")) {
                            // Disable TopMost temporarily for user focus on login
                            if (Functions.SettingsData.ClosedState.WasTopMost) {
                                // Same credential flow as the confirmation path. The difference is
                                // that here the title switches to a generic one when either field
                                // is disabled.
                                TopMost = false;
                            }

                            string mainToolstripTheme = ToolStripManager.Renderer.ToString().ToLower();

                            #region Login Credentials Form

                            using (LoginDialog frmLoginDialog = new LoginDialog()) {
                                frmLoginDialog.Text = "Login Credentials for: " + CustomLayout[ButtonIndex].DisplayCaption.Replace("\n", string.Empty);

                                Functions.SetFormStyle(frmLoginDialog, mainToolstripTheme, pnlMainContent.BackColor);
                                Functions.UpdateDarkMode(frmLoginDialog, ThemeDarkColors.Checked || ThemeLegacyBlack.Checked);
                                NativeMethods.ThemeEveryControl(frmLoginDialog, false);

                                // Update default border color of buttons if not DarkStyle or LegacyBlack
                                if (!mainToolstripTheme.Contains("darkstyle") && !mainToolstripTheme.Contains("legacyblack")) {
                                    frmLoginDialog.BtnConfirm.FlatAppearance.BorderColor = Functions.ChangeColor(frmLoginDialog.BtnConfirm.FlatAppearance.BorderColor, 0.5);
                                    frmLoginDialog.BtnCancel.FlatAppearance.BorderColor = Functions.ChangeColor(frmLoginDialog.BtnCancel.FlatAppearance.BorderColor, 0.5);
                                }

                                if (!LaunchString.Contains("<login:user>")) {
                                    frmLoginDialog.UsernameTextBox.Enabled = false;
                                    // When only one kind of credential is requested, the
                                    // entry-specific title set above is replaced.
                                    frmLoginDialog.Text = "Enter Launch Credentials";
                                }
                                if (!LaunchString.Contains("<login:pass>")) {
                                    frmLoginDialog.PasswordTextBox.Enabled = false;
                                    frmLoginDialog.Text = "Enter Launch Credentials";
                                }

                                frmLoginDialog.ShowDialog();
                                // OK replaces both placeholders with the text box contents,
                                // ignoring case. Any other result shows the notice, restores
                                // TopMost and returns without launching.
                                if (frmLoginDialog.DialogResult == DialogResult.OK) {
                                    LaunchString = Functions.ReplaceString(LaunchString, "<login:user>", frmLoginDialog.UsernameTextBox.Text, StringComparison.OrdinalIgnoreCase);
                                    LaunchString = Functions.ReplaceString(LaunchString, "<login:pass>", frmLoginDialog.PasswordTextBox.Text, StringComparison.OrdinalIgnoreCase);
                                    frmLoginDialog.Close();
                                }
                                else {
                                    frmLoginDialog.Close();
                                    MessageBox.Show("Launch cancelled as login aborted.", "Info: Login Credentials Dialog Aborted", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // TopMost is restored before returning, as it is below.
                                    if (Functions.SettingsData.ClosedState.WasTopMost) {
                                        TopMost = true;
                                    }
                                    return;
                                }
                            }

                            #endregion

                            // Enable TopMost again if applicable
                            if (Functions.SettingsData.ClosedState.WasTopMost) {
                                TopMost = true;
                            }
                        }

                        // Launch Command Output Window or Application
                        if (_appLaunchDisable.IsTrueFalse()) {
                            // The path is expanded once more, and the result gets its own
                            // emptiness check before the launch.
                            string appPath = Functions.GetFilePathFromVariable(_appLocation, false);

                            // Empty here means the path came out empty after expansion even though
                            // it passed the earlier quote-stripped check.
                            if (string.IsNullOrEmpty(appPath)) {
                                // Abort if no app file specified
                                MessageBox.Show("Launch cancelled. Application file was not specified.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // For an application, LaunchString holds only the arguments and
                            // appPath is the executable.
                            Functions.LaunchCommandWindowOrApplication(LaunchString, _workingDir, appPath, true);
                        }
                        else {
                            // For a command, LaunchString already starts with "/c" or "/k" and is
                            // handed to cmd.exe as its arguments.
                            Functions.LaunchCommandWindowOrApplication(LaunchString, _workingDir, "cmd.exe", false);
                        }

                        // Store History Entry
                        AddHistoryItem(cboVariable.Text);
                    }
                }
                catch (Exception ex) {
                    // ErrText names the application or the command mode chosen earlier, followed
                    // by the exception message.
                    MessageBox.Show(ErrText + Environment.NewLine + Environment.NewLine + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // CanFocus prevents calling Focus when the variable box cannot take focus, for example
            // while it is hidden.
            if (cboVariable.CanFocus) {
                cboVariable.Focus();
            }
        }

        /// <summary>
        /// Refreshes the status text and hover colours on every mouse move over a launch button,
        /// using the current renderer's colour table. The casts require the active renderer to
        /// derive from ToolStripProfessionalRenderer.
        /// </summary>
        private void CustomButton_MouseMove(object sender, MouseEventArgs e) {
            if (sender.GetType() == typeof(ButtonCustomFocusCues)) {
                ButtonCustomFocusCues obj = (ButtonCustomFocusCues)sender;

                GetButtonInformation(obj);

                obj.FlatAppearance.BorderColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemBorder;

                // Hover and pressed backgrounds both use the menu selection colour, and the text
                // colour is picked with ContrastColor to stay readable on it.
                obj.FlatAppearance.MouseOverBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
                obj.FlatAppearance.MouseDownBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
                obj.FlatAppearance.BorderSize = 1;
                obj.ForeColor = Functions.ContrastColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected);
            }
        }

        /// <summary>
        /// Writes one button's preview into ssButtonInfo only; it does not set a tooltip. MouseMove
        /// calls it for the hovered button, and MouseLeave calls it for the button that keeps
        /// keyboard focus. The command text is built the same way as in MouseEnter.
        /// </summary>
        private void GetButtonInformation(ButtonCustomFocusCues CustomButton) {
            int LblButtonIndex = Functions.RetrieveLayoutControlIndex(CustomButton.Tag.ToString(), CustomLayout);

            if (LblButtonIndex == -1) {
                ssButtonInfo.Text = "Cannot find button information.";
                return;
            }

            string _controlType = CustomLayout[LblButtonIndex].ControlType;
            string _appLocation = CustomLayout[LblButtonIndex].CommandPrefix;
            string _varInfo = cboVariable.Text;
            string _cmdArgs = CustomLayout[LblButtonIndex].CommandSuffix;
            string _tooltipInfo = CustomLayout[LblButtonIndex].ToolTip;
            string _disregardVar = CustomLayout[LblButtonIndex].IgnoreVariable;
            string _trimWhitespace = CustomLayout[LblButtonIndex].IgnoreVariableWhitespace;
            string _appLaunchDisable = CustomLayout[LblButtonIndex].SkipCommandWindow;

            string LblSendCmd = string.Empty;
            string LblSendCmdWithVar = string.Empty;

            // Both values are expanded with false, matching the MouseEnter preview. No second
            // expansion is applied to the argument text, unlike the click path.
            _appLocation = Functions.GetFilePathFromVariable(_appLocation, false);
            _cmdArgs = Functions.GetFilePathFromVariable(_cmdArgs, false);

            // Remove Variable Text For Hidden Variable Bar Or Blank Variable Text
            // Account For Variable Bar Visibility State
            if (!_disregardVar.IsTrueFalse() && !tlpVariableBar.Visible) {
                // A hidden bar blanks the variable without asking, which matches the result the
                // click path gives when its warning is confirmed.
                _varInfo = string.Empty;
            }

            // Remove Text Whitespace
            if (_trimWhitespace.IsTrueFalse() && _varInfo.Length > 0) {
                _varInfo = _varInfo.Trim();
            }

            // Launch Application Settings
            // Only... Launch Application With Arguments Only
            if (_appLaunchDisable.IsTrueFalse()) {
                // Ignores Variable
                if (_disregardVar.IsTrueFalse()) {
                    LblSendCmdWithVar = _cmdArgs ?? string.Empty;
                    LblSendCmdWithVar = LblSendCmdWithVar.Replace("<var>", string.Empty, StringComparison.OrdinalIgnoreCase);
                }
                // Has Variable Placeholder
                else if (_cmdArgs.ToLower().IndexOf("<var>") != -1) {
                    LblSendCmdWithVar = _cmdArgs ?? string.Empty;
                    LblSendCmdWithVar = LblSendCmdWithVar.Replace("<var>", _varInfo, StringComparison.OrdinalIgnoreCase);
                    if (_trimWhitespace.ToLower() == "true") {
                        LblSendCmdWithVar = LblSendCmdWithVar.Trim();
                    }
                }
                // No Variable Placeholder
                else {
                    // Without a placeholder, a non-empty suffix is shown on its own; otherwise the
                    // variable text is the whole argument.
                    LblSendCmdWithVar = _cmdArgs.Length > 0 ? _cmdArgs ?? string.Empty : _varInfo ?? string.Empty;
                    if (_trimWhitespace.ToLower() == "true") {
                        LblSendCmdWithVar = LblSendCmdWithVar.Trim();
                    }
                }
            }
            else {
                // Syntax Help Strings
                // Command Window; Ignores Variable
                if (_disregardVar.IsTrueFalse()) {
                    // In command mode only LblSendCmd is filled, so LblSendCmdWithVar stays empty
                    // and the status falls through to the last branch below.
                    LblSendCmd = _appLocation + _cmdArgs;
                    LblSendCmd = LblSendCmd.Replace("<var>", string.Empty, StringComparison.OrdinalIgnoreCase);
                }
                // Command Window; Has Variable Placeholder
                else if (_appLocation.Contains("<var>") || _cmdArgs.Contains("<var>")) {
                    LblSendCmd = _appLocation + _cmdArgs;
                    // The Contains test is case-sensitive, so "<VAR>" falls through to the
                    // no-placeholder branch.
                    LblSendCmd = LblSendCmd.Replace("<var>", _varInfo, StringComparison.OrdinalIgnoreCase);
                }
                // Command Window; No Variable Placeholder
                else {
                    // The variable sits between prefix and suffix exactly as in the launch, but
                    // without the "/c" or "/k" switch.
                    LblSendCmd = _appLocation + _varInfo + _cmdArgs;
                }
            }

            // Status Information For Hover Button
            if (_controlType.ToLower() == "button") {
                // Show Caption Only
                if (Functions.SettingsData.Tweaks.ButtonCaptionInStatusText) {
                    // "\\n" is a literal backslash followed by n, so stored escape sequences are
                    // removed from the caption. The ampersand doubling below keeps a single "&"
                    // from being shown as a mnemonic underline.
                    ssButtonInfo.Text = CustomLayout[LblButtonIndex].Caption.Replace("\\n", string.Empty, StringComparison.OrdinalIgnoreCase) ?? string.Empty;
                    // Fix SplitButton issue for AmpersandHandler
                    ssButtonInfo.Text = ssButtonInfo.Text.Replace("&", "&&");
                }
                // Arguments Only
                else if (LblSendCmdWithVar.Length > 0) {
                    // This branch is reached only in application mode with arguments, and it shows
                    // the path and the arguments separated by one space.
                    ssButtonInfo.Text = _appLaunchDisable.IsTrueFalse() ? _appLocation + " " + LblSendCmdWithVar : LblSendCmd ?? string.Empty;
                    // Fix SplitButton issue for AmpersandHandler
                    ssButtonInfo.Text = ssButtonInfo.Text.Replace("&", "&&");
                }
                // CommandLine Sans Variable
                else {
                    // This covers an application with no arguments, which shows just the path, and
                    // every command-mode button, which shows the assembled command.
                    ssButtonInfo.Text = _appLaunchDisable.IsTrueFalse() ? _appLocation ?? string.Empty : LblSendCmd ?? string.Empty;
                    // Fix SplitButton issue for AmpersandHandler
                    ssButtonInfo.Text = ssButtonInfo.Text.Replace("&", "&&");
                }
            }
            else if (_controlType.ToLower() == "layoutlink") {
                // Layout links show their tooltip text on one line, with each line break replaced
                // by a space.
                ssButtonInfo.Text = $"{_tooltipInfo.Replace("\n", " ", StringComparison.OrdinalIgnoreCase)}";
                // Fix SplitButton issue for AmpersandHandler
                ssButtonInfo.Text = ssButtonInfo.Text.Replace("&", "&&");
            }
        }

        /// <summary>
        /// Builds both the ttMain tooltip and the status text for the hovered button, then applies
        /// the hover colours. The command text is built with the same rules as
        /// GetButtonInformation, but the tooltip also reports the run-confirmation and whitespace
        /// settings.
        /// </summary>
        private void CustomButton_MouseEnter(object sender, EventArgs e) {
            if (sender.GetType() == typeof(ButtonCustomFocusCues)) {
                ButtonCustomFocusCues obj = (ButtonCustomFocusCues)sender;

                int ButtonIndex = Functions.RetrieveLayoutControlIndex(obj.Tag.ToString(), CustomLayout);

                // A missing entry leaves the tooltip and the button colours untouched.
                if (ButtonIndex == -1) {
                    ssButtonInfo.Text = "Cannot find button information.";
                    return;
                }

                string _controlType = CustomLayout[ButtonIndex].ControlType;
                string _appLocation = CustomLayout[ButtonIndex].CommandPrefix;
                string _varInfo = cboVariable.Text;
                string _cmdArgs = CustomLayout[ButtonIndex].CommandSuffix;
                string _confirmRun = CustomLayout[ButtonIndex].ConfirmRun;
                string _disregardVar = CustomLayout[ButtonIndex].IgnoreVariable;
                string _tooltipInfo = CustomLayout[ButtonIndex].ToolTip;
                string _appLaunchDisable = CustomLayout[ButtonIndex].SkipCommandWindow;
                string _trimWhitespace = CustomLayout[ButtonIndex].IgnoreVariableWhitespace;

                string LblSendCmdWithVar = string.Empty;
                string LblSendCmd = string.Empty;

                _appLocation = Functions.GetFilePathFromVariable(_appLocation, false);
                _cmdArgs = Functions.GetFilePathFromVariable(_cmdArgs, false);

                // Remove Variable Text For Hidden Variable Bar Or Blank Variable Text
                // Account For Variable Bar Visibility State
                if (!_disregardVar.IsTrueFalse() && !tlpVariableBar.Visible) {
                    _varInfo = string.Empty;
                }

                #region Display Button ToolTip

                // Display The Tooltip Data If Present
                if (_tooltipInfo.Length > 0) {
                    // The button's own tooltip text gets a trailing line break so the generated
                    // lines start on the next line.
                    _tooltipInfo += Environment.NewLine;
                }

                // Remove Text Whitespace
                if (_trimWhitespace.IsTrueFalse() && _varInfo.Length > 0) {
                    _varInfo = _varInfo.Trim();
                }

                string tooltipText = string.Empty;

                // Check Command Window and Application constraints
                if (_appLaunchDisable.IsTrueFalse()) {
                    // Only... Launch Application With Arguments Only

                    // Ignore Variable Data
                    if (_disregardVar.IsTrueFalse()) {
                        LblSendCmdWithVar = _cmdArgs ?? string.Empty;
                        LblSendCmdWithVar = LblSendCmdWithVar.Replace("<var>", string.Empty, StringComparison.OrdinalIgnoreCase);
                    }
                    // Has Variable Placeholder
                    else if (_cmdArgs.ToLower().IndexOf("<var>") != -1) {
                        LblSendCmdWithVar = _cmdArgs ?? string.Empty;
                        LblSendCmdWithVar = LblSendCmdWithVar.Replace("<var>", _varInfo, StringComparison.OrdinalIgnoreCase);
                        if (_trimWhitespace.ToLower() == "true") {
                            LblSendCmdWithVar = LblSendCmdWithVar.Trim();
                        }
                    }
                    // No Variable Placeholder
                    else {
                        // With no placeholder, a non-empty suffix is used on its own; otherwise
                        // the variable text becomes the whole argument.
                        LblSendCmdWithVar = _cmdArgs.Length > 0 ? $"{_cmdArgs}" : $"{_varInfo}";
                        if (_trimWhitespace.ToLower() == "true") {
                            LblSendCmdWithVar = LblSendCmdWithVar.Trim();
                        }
                    }

                    // The tooltip lists arguments only when any were built. Buttons that ignore
                    // the variable say so instead of showing the whitespace setting.
                    if (_disregardVar.IsTrueFalse()) {
                        // Only contains Arguments besides -var- argument
                        if (LblSendCmdWithVar.Length > 0) {
                            tooltipText = _tooltipInfo + "Application: " + _appLocation + Environment.NewLine + "Application Arguments: " + LblSendCmdWithVar + Environment.NewLine + "Run Confirmation: " + (_confirmRun.IsTrueFalse() ? "Yes" : "No") + Environment.NewLine + "This button is ignoring the variable.";
                        }
                        else {
                            tooltipText = _tooltipInfo + "Application: " + _appLocation + Environment.NewLine + "Run Confirmation: " + (_confirmRun.IsTrueFalse() ? "Yes" : "No") + Environment.NewLine + "This button is ignoring the variable.";
                        }
                    }
                    else if (LblSendCmdWithVar.Length > 0) {
                        tooltipText = _tooltipInfo + "Application: " + _appLocation + Environment.NewLine + "Application Arguments: " + LblSendCmdWithVar + Environment.NewLine + "Run Confirmation: " + (_confirmRun.IsTrueFalse() ? "Yes" : "No") + Environment.NewLine + "Ignore Variable Whitespace: " + (_trimWhitespace.IsTrueFalse() ? "Yes" : "No");
                    }
                    else {
                        tooltipText = _tooltipInfo + "Application: " + _appLocation + Environment.NewLine + "Run Confirmation: " + (_confirmRun.IsTrueFalse() ? "Yes" : "No") + Environment.NewLine + "Ignore Variable Whitespace: " + (_trimWhitespace.IsTrueFalse() ? "Yes" : "No");
                    }
                }
                else {
                    // Syntax Help Strings
                    // Ignores Variable
                    if (_disregardVar.IsTrueFalse()) {
                        LblSendCmd = _appLocation + _cmdArgs;
                        LblSendCmd = LblSendCmd.Replace("<var>", string.Empty, StringComparison.OrdinalIgnoreCase);
                    }
                    // Has Variable Placeholder
                    else if (_appLocation.Contains("<var>") || _cmdArgs.Contains("<var>")) {
                        LblSendCmd = _appLocation + _cmdArgs;
                        LblSendCmd = LblSendCmd.Replace("<var>", _varInfo, StringComparison.OrdinalIgnoreCase);
                    }
                    // No Variable Placeholder
                    else {
                        LblSendCmd = _appLocation + _varInfo + _cmdArgs;
                    }


                    if (_disregardVar.IsTrueFalse()) {
                        // The preview shows the command without the "/c" or "/k" switch that the
                        // launch adds.
                        tooltipText = _tooltipInfo + "Command Preview: " + LblSendCmd + Environment.NewLine + "Run Confirmation: " + (_confirmRun.IsTrueFalse() ? "Yes" : "No");
                    }
                    else {
                        tooltipText = _tooltipInfo + "Command Preview: " + LblSendCmd + Environment.NewLine + "Run Confirmation: " + (_confirmRun.IsTrueFalse() ? "Yes" : "No") + Environment.NewLine + "Ignore Variable Whitespace: " + (_trimWhitespace.IsTrueFalse() ? "Yes" : "No");
                    }
                }

                // Status Information For Hover Button 
                if (_controlType.ToLower() == "button") {
                    // Only buttons get the generated tooltip. Layout links clear theirs and use
                    // the tooltip text as the status instead.
                    ttMain.SetToolTip(obj, tooltipText);
                    // Display Regular Caption Information
                    if (Functions.SettingsData.Tweaks.ButtonCaptionInStatusText) {
                        ssButtonInfo.Text = CustomLayout[ButtonIndex].Caption.Replace("\\n", string.Empty, StringComparison.OrdinalIgnoreCase) ?? string.Empty;
                        // Fix SplitButton issue for AmpersandHandler
                        ssButtonInfo.Text = ssButtonInfo.Text.Replace("&", "&&");
                    }
                    // Display Application With Variable Information
                    else if (LblSendCmdWithVar.Length > 0) {
                        ssButtonInfo.Text = _appLaunchDisable.IsTrueFalse() ? _appLocation + " " + LblSendCmdWithVar : LblSendCmd ?? string.Empty;
                        // Fix SplitButton issue for AmpersandHandler
                        ssButtonInfo.Text = ssButtonInfo.Text.Replace("&", "&&");
                    }
                    // Display Just Application Information
                    else {
                        ssButtonInfo.Text = _appLaunchDisable.IsTrueFalse() ? _appLocation ?? string.Empty : LblSendCmd ?? string.Empty;
                        // Fix SplitButton issue for AmpersandHandler
                        ssButtonInfo.Text = ssButtonInfo.Text.Replace("&", "&&");
                    }
                }
                else if (_controlType.ToLower() == "layoutlink") {
                    ttMain.SetToolTip(obj, string.Empty);
                    // _tooltipInfo already ends with the line break added above, so that break
                    // turns into a trailing space. For example, "Open tools" becomes "Open tools
                    // ".
                    ssButtonInfo.Text = _tooltipInfo.Replace(Environment.NewLine, " ", StringComparison.OrdinalIgnoreCase) ?? string.Empty;
                    // Fix SplitButton issue for AmpersandHandler
                    ssButtonInfo.Text = ssButtonInfo.Text.Replace("&", "&&");
                }

                #endregion

                // Focus Visual Effects
                obj.FlatAppearance.BorderColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemBorder;

                // Hover colours are taken from the active renderer each time, so a theme change
                // applies on the next hover.
                obj.FlatAppearance.MouseOverBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
                obj.FlatAppearance.MouseDownBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
                obj.FlatAppearance.BorderSize = 1;

                obj.ForeColor = Functions.ContrastColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected);
            }
        }

        /// <summary>
        /// Resets the status label, clears the tooltip and restores the default style. Then, if a
        /// launch button in flpMain still has keyboard focus, its preview is shown again.
        /// Exceptions in these steps are swallowed.
        /// </summary>
        private void CustomButton_MouseLeave(object sender, EventArgs e) {
            if (sender.GetType() == typeof(ButtonCustomFocusCues)) {
                ssButtonInfo.Text = "Ready.";

                try {
                    // GetToolTip returns an empty string when no tooltip is set, so the tooltip is
                    // cleared only when one exists.
                    if (ttMain.GetToolTip(sender as ButtonCustomFocusCues).Length > 0) {
                        ttMain.SetToolTip(sender as ButtonCustomFocusCues, null);
                        GC.Collect();
                    }

                    Functions.ResetLaunchButtonStyle(sender as ButtonCustomFocusCues);
                    // Only the first focused button found is used for the status preview.
                    foreach (ButtonCustomFocusCues ct in flpMain.Controls.OfType<ButtonCustomFocusCues>()) {
                        if (ct.Focused) {
                            GetButtonInformation(ct);
                            break;
                        }
                    }
                }
                catch {
                }
            }
        }

        #endregion

        #region FLPMAIN RIGHT CLICK MENU METHODS

        /// <summary>
        /// Handles the right-click menu of the button panel. A LayoutEditor is loaded with the
        /// current layout file, and the chosen menu item's Name selects which editor command is
        /// triggered through PerformClick. After the command, the layout is saved and reloaded into
        /// the main form only if the editor reports a change and the save succeeds.
        /// </summary>
        private void CMMainRightClickMenu_Click(object sender, EventArgs e) {
            if (sender.GetType() == typeof(ToolStripMenuItem)) {
                // Tooltips are switched off while the editor works and switched back on at the
                // end.
                if (ttMain.Active) {
                    ttMain.Active = false;
                }
                // Disable TopMost temporarily while the layout editor is in use
                if (Functions.SettingsData.ClosedState.WasTopMost) {
                    TopMost = false;
                }

                using (LayoutEditor frmLayoutEditor = new LayoutEditor()) {
                    frmLayoutEditor.SetVisibilityState(false);
                    frmLayoutEditor.LoadLayoutData(Functions.SettingsData.ClosedState.LayoutFile);
                    // The modified flag is cleared after loading, so only the forwarded action can
                    // set it.
                    frmLayoutEditor.LayoutModified = false;
                    frmLayoutEditor.BackColor = pnlMainContent.BackColor;

                    // The editor's status text is reset as well, so it agrees with the cleared
                    // flag.
                    if (frmLayoutEditor.tsModified.Text.Contains("Yes")) {
                        frmLayoutEditor.tsModified.Text = "Modified: No";
                        frmLayoutEditor.LayoutModified = false;
                    }

                    ToolStripMenuItem TSDropDown = (ToolStripMenuItem)sender;
                    // A Name that matches no case does nothing. LayoutModified then stays false
                    // and nothing is saved.
                    switch (TSDropDown.Name) {
                        case "AddButton":
                            frmLayoutEditor.MenuAddButton.PerformClick();
                            break;
                        case "AddSeparator":
                            frmLayoutEditor.MenuAddSeparator.PerformClick();
                            break;
                        case "AddLinebreak":
                            frmLayoutEditor.MenuAddLinebreak.PerformClick();
                            break;
                        case "AddLayoutLink":
                            frmLayoutEditor.MenuAddLayoutLink.PerformClick();
                            break;
                        case "CopyButton":
                            // For item commands, the menu item's Tag must hold the button's row
                            // index in ButtonListing. That row is selected before the command
                            // runs.
                            frmLayoutEditor.ButtonListing.Rows[Convert.ToInt32(TSDropDown.Tag)].Selected = true;
                            frmLayoutEditor.CopyButton.PerformClick();
                            break;
                        case "EditButton":
                            frmLayoutEditor.ButtonListing.Rows[Convert.ToInt32(TSDropDown.Tag)].Selected = true;
                            frmLayoutEditor.EditButton.PerformClick();
                            break;
                        case "Delete":
                            frmLayoutEditor.ButtonListing.Rows[Convert.ToInt32(TSDropDown.Tag)].Selected = true;
                            frmLayoutEditor.DeleteButton.PerformClick();
                            break;
                        case "MoveLeft":
                            frmLayoutEditor.ButtonListing.Rows[Convert.ToInt32(TSDropDown.Tag)].Selected = true;
                            frmLayoutEditor.MoveButtonUp.PerformClick();
                            break;
                        case "MoveRight":
                            frmLayoutEditor.ButtonListing.Rows[Convert.ToInt32(TSDropDown.Tag)].Selected = true;
                            frmLayoutEditor.MoveButtonDown.PerformClick();
                            break;
                    }

                    if (frmLayoutEditor.LayoutModified) {
                        // LoadCustomLayout runs only when saving succeeds; otherwise the main form
                        // keeps its current layout.
                        if (frmLayoutEditor.PrepareThenSaveLayoutData(Functions.SettingsData.ClosedState.LayoutFile)) {
                            LoadCustomLayout(frmLayoutEditor.CustomLayout);
                        }
                    }

                    frmLayoutEditor.Close();
                }

                GC.Collect();
                // Enable TopMost again if applicable
                if (Functions.SettingsData.ClosedState.WasTopMost) {
                    TopMost = true;
                }

                if (!ttMain.Active) {
                    ttMain.Active = true;
                }
            }
        }

        #endregion

        #region FavoriteButtons Methods

        /// <summary>
        /// Moves the selection to the hovered favorite item, but only while the favorites drop-down
        /// is closed. The sender must be a ToolStripItem, because the as-cast result is used
        /// without a null check.
        /// </summary>
        private void FavoriteButtons_MouseEnter(object sender, EventArgs e) {
            ToolStripItem obj = sender as ToolStripItem;
            if (obj.CanSelect && !FavoritesDropDownButton.DropDown.Visible) {
                obj.Select();
                return;
            }
        }

        private void FavoriteButtons_MouseLeave(object sender, EventArgs e) {
        }

        #endregion
    }
}
