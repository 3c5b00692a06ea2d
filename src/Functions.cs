/*
 * Shared static helpers for the WinForms program's forms. RetrieveDirectoryInfo fills folder
 * fields that GetFilePathFromVariable and GetVariableFromFilePath use to turn angle-bracket tokens
 * into real paths and back; BackupPath is also used when InitiateBackupAndRenameTempFile swaps a
 * saved temp file into place. Button-image helpers check, shrink, centre and draw small bitmaps,
 * and several of them dispose the image they are given. SetFormStyle and its companions colour a
 * form's controls from the active ToolStrip renderer's colour table and pass dark mode on to
 * NativeMethods. State is held in static fields (SettingsData, FavoriteVariables, DarkModeActive,
 * ThemeChanged), so call order matters: directories and settings must be loaded before the path,
 * theming and corner helpers run.
 */
using Extensions;
using CRAP.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using static CRAP.NativeMethods;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Graphics = System.Drawing.Graphics;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace CRAP
{
    /// <summary>
    /// Every member is static, so all forms share one copy of the path fields, settings and flags
    /// below; there is no locking, and most methods touch WinForms controls, so calls belong on the
    /// UI thread.
    /// </summary>
    internal class Functions
    {
        /// <summary>
        /// UpdateDarkMode writes this on every call, so it reflects the last window themed rather
        /// than any per-form state.
        /// </summary>
        public static bool DarkModeActive = false;

        /// <summary>
        /// DoubleBuffered is a protected property of Control, so it can't be set from outside a
        /// subclass; reflection with NonPublic | Instance | SetProperty reaches it on any control
        /// passed in, without deriving a new type.
        /// </summary>
        public static void SetDoubleBuffered(Control control)
        {
            //Turn on double buffering to reduce text flicker
            typeof(Control).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, control, new object[] { true });
        }

        /// <summary>
        /// The folder fields stay empty until RetrieveDirectoryInfo runs; after that each one ends
        /// in a directory separator, which token expansion and the BackupPath file-name
        /// concatenation both rely on.
        /// </summary>
        public static string ApplicationPath = string.Empty;
        public static string ApplicationDrive = string.Empty;
        public static string BackupPath = string.Empty;
        public static string IconPath = string.Empty;
        public static string LayoutsPath = string.Empty;
        public static string Desktop = string.Empty;
        public static string MyDocuments = string.Empty;
        public static string MyMusic = string.Empty;
        public static string MyPictures = string.Empty;
        public static string ProgramFiles = string.Empty;
        public static string ProgramFilesX86 = string.Empty;
        public static string SystemRoot = string.Empty;
        public static Color DefaultCellColor = Color.White;
        /// <summary>
        /// Null until assigned outside this class; SetToolStripActiveLayoutItem, UpdateDarkMode and
        /// UpdateWindowCorners dereference it, and UpdateWindowCorners writes the corner style back
        /// into it, so it must be loaded before any of them runs.
        /// </summary>
        public static XMLSettings SettingsData = null;
        public static LayoutConfiguration LayoutConfiguration = null;
        /// <summary>
        /// RetrieveFavorite searches this list in order and returns the first entry with a matching
        /// ID, so list order decides which entry wins when IDs repeat.
        /// </summary>
        public static List<FavoritesItem> FavoriteVariables = new List<FavoritesItem>();
        /// <summary>
        /// SetFormStyle sets this to true and nothing in this class clears it, so the code that
        /// reads it is responsible for resetting it.
        /// </summary>
        public static bool ThemeChanged = false;

        /// <summary>
        /// Fills every folder field with a trailing separator. Each value is built as the path plus
        /// a separator only when one is missing, so an executable in C:\Tools gives C:\Tools\.
        /// Environment.GetFolderPath returns an empty string for a special folder the system
        /// doesn't have, and the append then leaves that field as a lone separator. Must run before
        /// GetFilePathFromVariable, GetVariableFromFilePath, LaunchCommandWindowOrApplication or
        /// InitiateBackupAndRenameTempFile use the fields.
        /// </summary>
        public static void RetrieveDirectoryInfo()
        {
            //Set Application Path and set the variable with a trailing slash
            ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath) + (Path.GetDirectoryName(Application.ExecutablePath).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());

            //Set Application Drive and set the variable with a trailing slash
            ApplicationDrive = Path.GetPathRoot(ApplicationPath) + (Path.GetPathRoot(ApplicationPath).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());

            //Set Backup Path
            BackupPath = Path.Combine(ApplicationPath, "backups");

            //Check to see if trailing slash is there, if not add one - When using Path.Combine, it should not need it.
            if (!BackupPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // Path.Combine never adds a trailing separator, so for C:\Tools\ this yields
                // C:\Tools\backups and the append always happens; InitiateBackupAndRenameTempFile
                // glues file names straight onto BackupPath and needs it.
                BackupPath += Path.DirectorySeparatorChar.ToString();
            }

            //Set Icons Path
            IconPath = Path.Combine(ApplicationPath, "icons");

            //Check to see if trailing slash is there, if not add one - When using Path.Combine, it should not need it.
            if (!IconPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // Same trailing-separator rule as BackupPath, giving C:\Tools\icons\ for an
                // application in C:\Tools.
                IconPath += Path.DirectorySeparatorChar.ToString();
            }

            //Set Layouts Path
            LayoutsPath = Path.Combine(ApplicationPath, "layouts");

            //Check to see if trailing slash is there, if not add one - When using Path.Combine, it should not need it.
            if (!LayoutsPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // Same trailing-separator rule, giving C:\Tools\layouts\.
                LayoutsPath += Path.DirectorySeparatorChar.ToString();
            }

            //Get path of Desktop folder and Check to see if there is a trailing slash
            Desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + (Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());

            //Get path of My Documents folder and Check to see if there is a trailing slash
            MyDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + (Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());

            //Get path of My Music folder and Check to see if there is a trailing slash
            MyMusic = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + (Environment.GetFolderPath(Environment.SpecialFolder.MyMusic).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());

            //Get path of My Pictures folder and Check to see if there is a trailing slash
            MyPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + (Environment.GetFolderPath(Environment.SpecialFolder.MyPictures).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());

            //Get path of Programs folder and Check to see if there is a trailing slash
            ProgramFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());

            //Get path of Programs (x86) folder and Check to see if there is a trailing slash
            ProgramFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());

            //Get path of System Root folder and Check to see if there is a trailing slash
            SystemRoot = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + (Environment.GetFolderPath(Environment.SpecialFolder.Windows).EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase) ? "" : Path.DirectorySeparatorChar.ToString());
        }

        /// <summary>
        /// Replaces every occurrence of oldValue using the given comparison and returns a new
        /// string. It scans left to right, copying the text between matches into a StringBuilder
        /// and writing newValue in place of each match. Example: "aXbxc" with oldValue "x",
        /// newValue "-" and OrdinalIgnoreCase finds index 1 and then index 3 and returns "a-b-c".
        /// </summary>
        public static string ReplaceString(string str, string oldValue, string newValue, StringComparison compareType)
        {
            StringBuilder sb = new StringBuilder();

            // previousIndex marks where the next stretch of unchanged text starts: 0 before the
            // first match, then just past each replaced occurrence.
            int previousIndex = 0;
            // Using compareType in IndexOf is what lets a case-insensitive comparison find "ABC"
            // when oldValue is "abc"; string.Replace without a comparison would not.
            int index = str.IndexOf(oldValue, compareType);
            while (index != -1)
            {
                // Copies the untouched text between the end of the previous match and the start of
                // this one.
                sb.Append(str.Substring(previousIndex, index - previousIndex));
                sb.Append(newValue);
                // Searching resumes after the matched text, so matches never overlap and newValue
                // is never scanned again: replacing "aa" in "aaa" gives one replacement followed
                // by the trailing "a".
                index += oldValue.Length;

                previousIndex = index;
                index = str.IndexOf(oldValue, index, compareType);
            }
            // Appends whatever follows the last match; when nothing matched, previousIndex is
            // still 0 and the whole input is copied unchanged.
            sb.Append(str.Substring(previousIndex));

            return sb.ToString();
        }

        /// <summary>
        /// Expands a stored path token such as &lt;appdir&gt; or &lt;desktop&gt; into the folder
        /// value cached by RetrieveDirectoryInfo. Only the first token found, in the order tested
        /// here, is expanded, although every occurrence of that one token is replaced.
        /// </summary>
        public static string GetFilePathFromVariable(string FileName, bool isButtonAction = false)
        {
            // Contains is ordinal and case-sensitive, so only the exact spellings tested here,
            // including the capital X in <programfilesX86>, trigger expansion, even though the
            // Replace calls ignore case.
            if (FileName.Contains("<appdir>"))
            {
                // ApplicationPath already ends in a separator, so a stored value puts the rest
                // straight after the token: <appdir>icons\a.png becomes C:\Tools\icons\a.png.
                return FileName.Replace("<appdir>", ApplicationPath, StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.Contains("<appdrive>"))
            {
                return FileName.Replace("<appdrive>", ApplicationDrive, StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.Contains("<desktop>"))
            {
                return FileName.Replace("<desktop>", Desktop, StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.Contains("<mydocuments>"))
            {
                return FileName.Replace("<mydocuments>", MyDocuments, StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.Contains("<mymusic>"))
            {
                return FileName.Replace("<mymusic>", MyMusic, StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.Contains("<mypictures>"))
            {
                return FileName.Replace("<mypictures>", MyPictures, StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.Contains("<programfiles>"))
            {
                return FileName.Replace("<programfiles>", ProgramFiles, StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.Contains("<programfilesX86>"))
            {
                return FileName.Replace("<programfilesX86>", ProgramFilesX86, StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.Contains("<sysroot>"))
            {
                return FileName.Replace("<sysroot>", SystemRoot, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                // A string with no recognised token, plain absolute paths included, comes back
                // unchanged.
                return FileName;
            }
        }

        /// <summary>
        /// Reverse of GetFilePathFromVariable: swaps the first folder found, compared without
        /// regard to case, for its token, so stored paths stay portable. Results from this method
        /// expand back through GetFilePathFromVariable, which OpenButtonImageDialog and
        /// CheckImageSize depend on when they store and reuse paths.
        /// </summary>
        public static string GetVariableFromFilePath(string FileName)
        {
            // Checks run from the most specific folders to the broadest. ApplicationDrive is
            // tested last because it is a prefix of ApplicationPath and usually of the other
            // folders too.
            if (FileName.ToLower().Contains(SystemRoot.ToLower()))
            {
                return FileName.Replace(SystemRoot, "<sysroot>", StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.ToLower().Contains(ProgramFilesX86.ToLower()))
            {
                // Program Files (x86) comes before Program Files; the trailing separator on
                // ProgramFiles also stops C:\Program Files\ from matching inside C:\Program Files
                // (x86)\.
                return FileName.Replace(ProgramFilesX86, "<programfilesX86>", StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.ToLower().Contains(ProgramFiles.ToLower()))
            {
                return FileName.Replace(ProgramFiles, "<programfiles>", StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.ToLower().Contains(MyPictures.ToLower()))
            {
                // Pictures and Music are tested before MyDocuments, so if they sit inside the
                // Documents folder their files still get their own token rather than
                // <mydocuments>.
                return FileName.Replace(MyPictures, "<mypictures>", StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.ToLower().Contains(MyMusic.ToLower()))
            {
                return FileName.Replace(MyMusic, "<mymusic>", StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.ToLower().Contains(MyDocuments.ToLower()))
            {
                return FileName.Replace(MyDocuments, "<mydocuments>", StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.ToLower().Contains(Desktop.ToLower()))
            {
                return FileName.Replace(Desktop, "<desktop>", StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.ToLower().Contains(ApplicationPath.ToLower()))
            {
                // An application installed under Program Files is caught by the earlier branch, so
                // its own files come out as <programfiles>Tools\icons\a.png rather than
                // <appdir>icons\a.png; both forms expand back to the same path.
                return FileName.Replace(ApplicationPath, "<appdir>", StringComparison.OrdinalIgnoreCase);
            }
            else if (FileName.ToLower().Contains(ApplicationDrive.ToLower()))
            {
                return FileName.Replace(ApplicationDrive, "<appdrive>", StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                // Paths outside every known folder, such as those on another drive, are stored as
                // absolute paths.
                return FileName;
            }
        }

        /// <summary>
        /// Directory.CreateDirectory also builds any missing parent folders, so one call creates a
        /// nested BackupPath in full.
        /// </summary>
        public static void CreateDirectory(string DirectoryName)
        {
            if (!Directory.Exists(DirectoryName))
            {
                Directory.CreateDirectory(DirectoryName);
            }
        }

        /// <summary>
        /// Picks black or white text for a given background. The weighted sum gives perceived
        /// brightness from 0 to 1, and alpha is ignored.
        /// </summary>
        public static Color ContrastColor(Color color)
        {
            // Counting the perceptive luminance - human eye favors green color...
            var luminance = (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;

            // The test is the same as luminance > 0.5. White gives 1.0 and returns black; mid grey
            // 128,128,128 gives about 0.502 and returns black; 127,127,127 gives about 0.498 and
            // returns white; navy 0,0,128 gives about 0.057 and returns white.
            if (1 - luminance < 0.5)
            {
                return Color.Black; // bright colors - black font
            }
            else
            {
                return Color.White; // dark colors - white font
            }
        }

        /// <summary>
        /// Same brightness test as the one-argument overload, but the caller chooses the two
        /// results: UseDarkForeColor for bright inputs and UseLightForeColor for dark ones.
        /// SetFormStyle uses it to pick a link colour and CreateIcon uses it to pick an inner fill
        /// opposite to the frame colour.
        /// </summary>
        public static Color ContrastColor(Color InputColor, Color UseDarkForeColor, Color UseLightForeColor)
        {
            // Counting the perceptive luminance - human eye favors green color...
            var luminance = (0.299 * InputColor.R + 0.587 * InputColor.G + 0.114 * InputColor.B) / 255;

            if (1 - luminance < 0.5)
            {
                return UseDarkForeColor;
            }
            else
            {
                return UseLightForeColor;
            }
        }

        /// <summary>
        /// Turns a name such as a file stem into a display title: underscores become spaces, runs
        /// of spaces collapse to one, and every word is capitalised except short joining words
        /// after the first. Example: "LOAD_FROM_THE_FILE" becomes "load from the file", then "Load
        /// From The File", and finally "Load from the File".
        /// </summary>
        public static string CreateTitleCase(string title)
        {
            // This runs before the null/empty test, so a null title throws here; an empty title
            // skips the block and comes back empty.
            title = title.Replace("_", " ", StringComparison.OrdinalIgnoreCase);

            string returnValue = title;
            if (!string.IsNullOrEmpty(returnValue))
            {
                char[] delimiters = new char[] { ' ' };

                // Matched against each word after it is lowered, and only words after the first
                // are affected, so a title still starts with a capital: "the_end" becomes "The
                // End".
                var IgnoreWords = new List<string>()
                    {
                        "a",
                        "an",
                        "and",
                        "any",
                        "at",
                        "from",
                        "in",
                        "into",
                        "is",
                        "of",
                        "on",
                        "or",
                        "some",
                        "the",
                        "to",
                        "with",
                    };

                // The whole string is lowered first because TextInfo.ToTitleCase leaves words
                // written entirely in capitals as they are, which would keep "FILE" unchanged.
                returnValue = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(title.ToLower());

                // RemoveEmptyEntries drops the empty pieces left by doubled spaces, so "My__File"
                // ends up as "My File". The input needs at least one character other than a space
                // or underscore, or there is no splitValue[0] to read below.
                var splitValue = returnValue.Split(delimiters, StringSplitOptions.RemoveEmptyEntries).ToList();

                // The first word is taken out before the ignore-word pass, so it keeps its capital
                // even when it is "a" or "the".
                returnValue = splitValue[0];
                splitValue.RemoveAt(0);
                // Rebuilds the rest with single spaces, lowering ignore words and leaving the
                // others as ToTitleCase made them: "From", "The", "File" become " from the File".
                returnValue += splitValue.Aggregate(string.Empty, (prev, input) => prev + (IgnoreWords.Contains(input.ToLower()) ? " " + input.ToLower() : " " + input));
                // The match is case-sensitive, and the lookahead (?!^Out) prevents a match that
                // begins at the very start of the string.
                returnValue = Regex.Replace(returnValue, @"(?!^Out)(Out\s+Of)", "out of");
            }

            return returnValue;
        }

        /// <summary>
        /// Checks a name with a regular expression, case-insensitively. The default pattern tests a
        /// single file name; platformIndependent swaps in a path pattern that also allows a drive
        /// or backslash prefix and folder segments.
        /// </summary>
        public static bool IsValidFileName(string Expression, bool platformIndependent)
        {
            // Rejects reserved device names (PRN, AUX, CLOCK$, NUL, CON, COM or LPT plus one
            // digit) with or without an extension, and any name beginning with a dot; then it
            // needs one or more characters outside control codes and \ ? * : " ; | /. So
            // "CON.txt", ".hidden" and "a;b" fail, while "CONSOLE.txt", "COM" and "notes.txt"
            // pass.
            string winPattern = @"^(?!^(PRN|AUX|CLOCK\$|NUL|CON|COM\d|LPT\d|\..*)(\..+)?$)[^\x00-\x1f\\?*:\"";|/]+$";

            string pattern = winPattern;
            if (platformIndependent)
            {
                // set platform independent string pattern
                string beginning = @"^(([a-zA-Z]:|\\)\\)?(((\.)"; // X:\ or \ or .\
                // Folder segments and the final name may not begin or end with a dot or a space,
                // and may not contain \ / : * ? " | < >.
                string slashDotFilenameEnd = @"([^\\/:\*\?""\|<>\. ](([^\\/:\*\?""\|<>\. ])|([^\\/:\*\?""\|<>]*[^\\/:\*\?""\|<>\. ]))?))\\)*[^\\/:\*\?""\|<>\. ]" +
                                    @"(([^\\/:\*\?""\|<>\. ])|([^\\/:\*\?""\|<>]*[^\\/:\*\?""\|<>\. ]))?$"; // Folders and file name

                // The two pieces only balance their parentheses once joined: beginning opens two
                // more groups than it closes and slashDotFilenameEnd closes two more than it
                // opens, so the (\.\.) alternative sits inside those groups. Edit both pieces
                // together.
                pattern = string.Format(@"{0}|(\.\.)|{1}", beginning, slashDotFilenameEnd);
            }

            // RegexOptions.IgnoreCase makes "con.txt" fail just as "CON.txt" does.
            return Regex.IsMatch(Expression, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Marks the layout currently in use in a layouts menu: the child item whose Tag equals
        /// SettingsData.ClosedState.LayoutFile is checked and bold, and every other child is
        /// unchecked and regular. Only direct ToolStripMenuItem children of a
        /// ToolStripDropDownButton or ToolStripMenuItem are visited.
        /// </summary>
        public static void SetToolStripActiveLayoutItem(ToolStripItem TargetItem)
        {
            try
            {
                // The type comparison is exact, so a subclass of either control type matches
                // neither branch and nothing changes.
                if (TargetItem.GetType() == typeof(ToolStripDropDownButton))
                {
                    foreach (ToolStripMenuItem item in ((ToolStripDropDownButton)TargetItem).DropDown.Items.OfType<ToolStripMenuItem>())
                    {
                        if (item.GetType() != typeof(ToolStripSeparator))
                        {
                            // Ordinal, case-sensitive string equality: the Tag must hold exactly
                            // the path stored in the settings, tokens included.
                            if (SettingsData.ClosedState.LayoutFile == item.Tag.ToString())
                            {
                                item.Checked = true;
                                // A new Font is built from the old name and size so that only the
                                // bold style changes.
                                item.Font = new Font(item.Font.Name, item.Font.Size, FontStyle.Bold);
                            }
                            else
                            {
                                item.Checked = false;
                                item.Font = new Font(item.Font.Name, item.Font.Size, FontStyle.Regular);
                            }
                        }
                    }
                }
                else if (TargetItem.GetType() == typeof(ToolStripMenuItem))
                {
                    // Same marking pass as the drop-down branch, used when the layouts list hangs
                    // under a menu item.
                    foreach (ToolStripMenuItem item in ((ToolStripMenuItem)TargetItem).DropDown.Items.OfType<ToolStripMenuItem>())
                    {
                        if (item.GetType() != typeof(ToolStripSeparator))
                        {
                            if (SettingsData.ClosedState.LayoutFile == item.Tag.ToString())
                            {
                                item.Checked = true;
                                item.Font = new Font(item.Font.Name, item.Font.Size, FontStyle.Bold);
                            }
                            else
                            {
                                item.Checked = false;
                                item.Font = new Font(item.Font.Name, item.Font.Size, FontStyle.Regular);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception, such as a child with a null Tag or SettingsData not yet loaded,
                // ends the pass at that point and is reported in a message box, leaving the
                // remaining items as they were.
                MessageBox.Show(Ex.Message, "Error: SetCheckedMenuItem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Shrinks or enlarges an image to fit inside maxWidth by maxHeight while keeping its
        /// aspect ratio, and returns a new bitmap. The input image is disposed, so callers pass
        /// ownership in and must not use it afterwards; passing Image.FromFile straight in, as the
        /// callers here do, also releases that file.
        /// </summary>
        public static Bitmap ScaleImage(Image image, int maxWidth, int maxHeight, bool hiRes = false)
        {
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            // The smaller ratio is the limiting side. A 64x48 image into 32x32 gives ratios 0.5
            // and 0.667, so 0.5 is used and the result is 32x24. Ratios above 1 enlarge: a 16x16
            // image into 32x32 becomes 32x32.
            var ratio = Math.Min(ratioX, ratioY);

            // Casting to int truncates: 100x30 into 32x32 uses ratio 0.32 and gives 32x9. A very
            // thin image can truncate a side to 0, and new Bitmap then throws ArgumentException.
            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            var newImage = new Bitmap(newWidth, newHeight);

            using (var graphics = Graphics.FromImage(newImage))
            {
                // hiRes switches interpolation, smoothing and compositing to their high-quality
                // modes; SaveImage asks for it, while the 32-pixel previews in UpdateImageFilePath
                // use the defaults.
                graphics.InterpolationMode = hiRes ? System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic : System.Drawing.Drawing2D.InterpolationMode.Default;
                graphics.SmoothingMode = hiRes ? System.Drawing.Drawing2D.SmoothingMode.HighQuality : System.Drawing.Drawing2D.SmoothingMode.Default;
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                graphics.CompositingQuality = hiRes ? System.Drawing.Drawing2D.CompositingQuality.HighQuality : System.Drawing.Drawing2D.CompositingQuality.Default;

                // Draws the image in the specified size
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            // The input is disposed only after DrawImage has finished reading it.
            image?.Dispose();

            return newImage;
        }

        /// <summary>
        /// Writes the image as JPEG at the given Encoder.Quality level, commonly 0 to 100 where
        /// higher means less compression. The parameter objects are disposed when the method
        /// returns.
        /// </summary>
        public static void SaveJpeg(string path, Image image, long quality)
        {
            using var encoderParameters = new EncoderParameters(1);
            using var encoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            // Locates the JPEG codec entry by comparing each codec's FormatID with the JPEG format
            // GUID; First throws InvalidOperationException if no entry matches.
            var jpegCodecInfo = ImageCodecInfo.GetImageDecoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid);
            encoderParameters.Param[0] = encoderParameter;
            image.Save(path, jpegCodecInfo, encoderParameters);
        }

        /// <summary>
        /// Returns true when either side of the image is larger than MaxSize pixels and false when
        /// the file doesn't exist. Errors in reading or decoding the file propagate to the caller.
        /// </summary>
        public static bool IsLargeImage(string ImagePath, int MaxSize)
        {
            try
            {
                // A missing file counts as not large, so callers pair this with their own
                // existence check where the difference matters.
                if (!File.Exists(ImagePath))
                {
                    return false;
                }

                Size ImageDimensions;
                // FileShare.Read lets other readers open the file while the size is read.
                using (var ImageFile = new FileStream(ImagePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // With validateImageData set to false, GDI+ doesn't check the full image data,
                    // which is enough here because only Width and Height are needed.
                    using (var ImageData = Image.FromStream(ImageFile, false, false))
                    {
                        ImageDimensions = new Size(ImageData.Width, ImageData.Height);
                    }

                    ImageFile.Close();
                }

                // The test is strictly greater: a 32x32 image with MaxSize 32 is not large, while
                // 33x10 is.
                if (ImageDimensions.Width > MaxSize || ImageDimensions.Height > MaxSize)
                {
                    return true;
                }

                return false;
            }
            finally
            {
                // Runs on every exit, including a throw from Image.FromStream.
                GC.Collect();
            }
        }

        /// <summary>
        /// Offers to replace an oversized image with an icon-sized copy. Returns the token form of
        /// the new file when one was saved, and otherwise OriginalFile exactly as passed, with its
        /// tokens still in place.
        /// </summary>
        public static string CheckImageSize(string OriginalFile)
        {
            string[] AllowedImages = new string[] { ".bmp", ".gif", ".jpg", ".png" };

            var ImageFileName = GetFilePathFromVariable(OriginalFile);
            // Only bmp, gif, jpg and png are checked, matched on the lowered name; exe, dll, cpl
            // and other files return unchanged without a size check.
            if (AllowedImages.Any(s => ImageFileName.ToLower().EndsWith(s)))
            {
                // 32 pixels is the size limit used here, in SaveImage's retries and in the
                // UpdateImageFilePath preview.
                if (IsLargeImage(ImageFileName, 32))
                {
                    // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter
                    // keeps the original image.
                    switch (MessageBox.Show("The selected image is larger than an icon file." + Environment.NewLine + Environment.NewLine + "Save a copy of this image in icon size to use instead?" + Environment.NewLine + Environment.NewLine + "Please note that it could lead to longer layout load times if you choose not to do so.", "Notice: Save a copy of this image in icon size?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        case DialogResult.Yes:
                            // SaveImage shows its own save dialog and returns an empty string when
                            // the user cancels or an error occurs.
                            var NewFileName = SaveImage(ImageFileName, 32);
                            if (File.Exists(NewFileName))
                            {
                                // The saved copy is stored in token form, like every other path
                                // the settings keep.
                                return GetVariableFromFilePath(NewFileName);
                            }
                            else
                            {
                                // A cancelled save dialog gives an empty name, which fails
                                // File.Exists, so the original reference is kept.
                                return OriginalFile;
                            }

                        case DialogResult.No:
                            return OriginalFile;

                        default:
                            return OriginalFile;
                    }
                }
                else
                {
                    return OriginalFile;
                }
            }
            else
            {
                return OriginalFile;
            }
        }

        /// <summary>
        /// Scales an image to fit MaxSize, asks where to save it and writes a PNG there. Returns
        /// the full saved path or an empty string if the user cancels, the type isn't supported or
        /// an error occurs. Retries call this method again, which shows a fresh dialog.
        /// </summary>
        public static string SaveImage(string ImageFile, int MaxSize)
        {
            string[] AllowedImages = new string[] { ".bmp", ".gif", ".jpg", ".png" };

            // The value may hold a token; the expanded path is what gets loaded and compared
            // against the chosen file name.
            var ImageFileName = GetFilePathFromVariable(ImageFile);

            // Checks the raw argument, so an empty string returns before any dialog appears.
            if (ImageFile.Length == 0)
            {
                return string.Empty;
            }

            Image ImageToSave = null;
            try
            {
                // The extension is read from the unexpanded argument; tokens only replace the
                // start of a path, so the extension is the same.
                if (AllowedImages.Any(s => ImageFile.ToLower().EndsWith(s)))
                {
                    // ScaleImage disposes the loaded image, releasing the lock Image.FromFile
                    // holds on the source file, and returns the high-quality scaled copy.
                    ImageToSave = ScaleImage(Image.FromFile(ImageFileName), MaxSize, MaxSize, true);
                }

                if (ImageToSave != null)
                {
                    using var Saver = new SaveFileDialog();
                    Saver.Filter = "PNG Image (*.png)|*.png";
                    // The title and default name show the final size, so a 64x48 source named
                    // logo.png with MaxSize 32 suggests "logo_32x24".
                    Saver.Title = string.Format("Save {0}x{1} Image As...", ImageToSave.Width, ImageToSave.Height);
                    Saver.CheckPathExists = true;
                    // Overwrite prompting is off in the dialog because the method asks the
                    // overwrite question itself further down.
                    Saver.OverwritePrompt = false;
                    Saver.DefaultExt = "png";
                    Saver.RestoreDirectory = false;
                    Saver.FileName = string.Format("{0}_{1}x{2}", Path.GetFileNameWithoutExtension(ImageFileName), ImageToSave.Width, ImageToSave.Height);

                    if (Saver.ShowDialog() == DialogResult.OK)
                    {
                        // The comparison is ordinal, so only a chosen path spelled exactly like
                        // the source is caught here.
                        if (Saver.FileName != ImageFileName)
                        {
                            if (!File.Exists(Saver.FileName))
                            {
                                // Both branches save as PNG, so the extension the user types
                                // doesn't change the file format.
                                if (Path.GetExtension(Saver.FileName).ToLower() == ".png")
                                {
                                    ImageToSave.Save(Saver.FileName, ImageFormat.Png);
                                }
                                else
                                {
                                    ImageToSave.Save(Saver.FileName, ImageFormat.Png);
                                }

                                return Saver.FileName;
                            }
                            else
                            {
                                // No is the default button, so pressing Enter doesn't replace an
                                // existing file.
                                switch (MessageBox.Show("The image file \"" + Path.GetFileName(Saver.FileName) + "\" already exists." + Environment.NewLine + Environment.NewLine + "Do you want to overwrite?", "Notice: Overwrite Existing File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                                {
                                    case DialogResult.Yes:
                                        // The existing file is deleted before saving under the
                                        // same name.
                                        File.Delete(Saver.FileName);
                                        if (Path.GetExtension(Saver.FileName).ToLower() == ".png")
                                        {
                                            ImageToSave.Save(Saver.FileName, ImageFormat.Png);
                                        }
                                        else
                                        {
                                            ImageToSave.Save(Saver.FileName, ImageFormat.Png);
                                        }

                                        return Saver.FileName;

                                    case DialogResult.No:
                                        // Declining starts again with a new dialog. Each retry
                                        // reloads and rescales the source with a MaxSize of 32,
                                        // whatever was first passed, and its result becomes this
                                        // call's result.
                                        return SaveImage(ImageFileName, 32);

                                    default:
                                        return SaveImage(ImageFileName, 32);
                                }
                            }
                        }
                        else
                        {
                            // The source is never overwritten; the user is told why and the dialog
                            // is shown again.
                            MessageBox.Show("You cannot overwrite the original file. Please try again.", "Error: Filename matches.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return SaveImage(ImageFileName, 32);
                        }
                    }
                    else
                    {
                        // A cancelled dialog gives an empty string, which CheckImageSize treats as
                        // "keep the original".
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception EX)
            {
                // Disposing here and again in finally on the same image is harmless, since
                // Image.Dispose can be called more than once.
                ImageToSave?.Dispose();
                MessageBox.Show(EX.Message, "Save Small Image Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
            finally
            {
                ImageToSave?.Dispose();

                // The scaled bitmap is gone by this point, so the collection reclaims the GDI+
                // memory the load and resize left behind.
                GC.Collect();
            }
        }

        /// <summary>
        /// Redraws an image at exactly width by height, stretching it if the ratio differs, and
        /// returns the new bitmap. Unlike ScaleImage it doesn't keep the aspect ratio. The input is
        /// disposed after drawing.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            // Copies the source DPI so the result keeps the same physical size when printed or
            // drawn at its resolution.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy writes source pixels, alpha included, over the destination instead of
                // blending them, which is faster on a fresh canvas.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    // TileFlipXY mirrors the edge pixels when bicubic sampling reaches past the
                    // border, which stops a faint half-transparent fringe along the edges of the
                    // result.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            image?.Dispose();

            return destImage;
        }

        /// <summary>
        /// Draws one of four built-in 16x16 glyphs ("button", "separator", "linebreak",
        /// "layoutlink", any letter case) in a colour that contrasts with ParentBackColor; any
        /// other name gives a blank transparent bitmap. The caller owns the returned bitmap and is
        /// responsible for disposing it.
        /// </summary>
        public static Image CreateIcon(string IconType, Color ParentBackColor)
        {
            // Every rectangle below uses pixel coordinates on this 16-pixel square.
            const int side = 16;

            // A new Bitmap starts fully transparent, so only the filled rectangles show up.
            var Target = new Bitmap(side, side);

            switch (IconType.ToLower())
            {
                case "button":
                {
                    using var g = Graphics.FromImage(Target);
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    // SmoothingMode.None keeps every rectangle on whole pixels, so the small
                    // glyphs stay crisp.
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                    using var backgroundBrush = new SolidBrush(ParentBackColor);
                    using var foreBrush = new SolidBrush(ContrastColor(ParentBackColor));

                    g.FillRectangle(Brushes.Transparent, 0, 0, side, side);
                    // These four rectangles form a frame: a 2-pixel bar at rows 2-3, side bars at
                    // columns 0-1 and 14-15 for rows 4-11, and a bar at rows 12-13.
                    g.FillRectangle(foreBrush, new RectangleF(0, 2, side, 2));
                    g.FillRectangle(foreBrush, new RectangleF(0, 4, 2, 8));
                    g.FillRectangle(foreBrush, new RectangleF(14, 4, 2, 8));
                    g.FillRectangle(foreBrush, new RectangleF(0, 12, side, 2));

                    // The inner area uses the opposite colour to the frame: on a white background
                    // the frame is black and the inside white, and on a dark background the frame
                    // is white and the inside black.
                    g.FillRectangle(new SolidBrush(ContrastColor(backgroundBrush.Color, Color.White, Color.Black)), new RectangleF(2, 4, 12, 8));

                    // These small strokes are drawn in the frame colour, inside the filled area.
                    g.FillRectangle(foreBrush, new RectangleF(4, 5, 2, 1));
                    g.FillRectangle(foreBrush, new RectangleF(3, 6, 1, 5));
                    g.FillRectangle(foreBrush, new RectangleF(4, 8, 2, 1));
                    g.FillRectangle(foreBrush, new RectangleF(6, 6, 1, 5));
                    g.FillRectangle(foreBrush, new RectangleF(9, 5, 1, 6));
                    g.FillRectangle(foreBrush, new RectangleF(10, 7, 2, 1));
                    g.FillRectangle(foreBrush, new RectangleF(10, 10, 2, 1));
                    g.FillRectangle(foreBrush, new RectangleF(12, 8, 1, 2));

                    return Target;
                }

                case "separator":
                {
                    using var g = Graphics.FromImage(Target);
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                    using var foreBrush = new SolidBrush(ContrastColor(ParentBackColor));

                    g.FillRectangle(Brushes.Transparent, 0, 0, side, side);
                    // A single full-width 2-pixel bar at rows 7-8, centred vertically.
                    g.FillRectangle(foreBrush, new RectangleF(0, 7, side, 2));

                    return Target;
                }

                case "linebreak":
                {
                    using var g = Graphics.FromImage(Target);
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                    using var foreBrush = new SolidBrush(ContrastColor(ParentBackColor));

                    g.FillRectangle(Brushes.Transparent, 0, 0, side, side);
                    // A full-width bar at rows 4-5 plus a right-hand bar at columns 14-15 for rows
                    // 4-11, so the two meet at the top right.
                    g.FillRectangle(foreBrush, new RectangleF(0, 4, side, 2));
                    g.FillRectangle(foreBrush, new RectangleF(14, 4, 2, 8));

                    return Target;
                }

                case "layoutlink":
                {
                    using var g = Graphics.FromImage(Target);
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                    using var foreBrush = new SolidBrush(ContrastColor(ParentBackColor));
                    g.FillRectangle(Brushes.Transparent, 0, 0, side, side);
                    // Two bracket shapes facing each other (top bars at rows 4-5, bottom bars at
                    // rows 10-11, side bars at columns 0-1 and 14-15) with a joining bar across
                    // columns 4-11 at rows 7-8.
                    g.FillRectangle(foreBrush, new RectangleF(0, 4, 7, 2));
                    g.FillRectangle(foreBrush, new RectangleF(9, 4, 7, 2));
                    g.FillRectangle(foreBrush, new RectangleF(0, 6, 2, 4));
                    g.FillRectangle(foreBrush, new RectangleF(4, 7, 8, 2));
                    g.FillRectangle(foreBrush, new RectangleF(14, 6, 2, 4));
                    g.FillRectangle(foreBrush, new RectangleF(0, 10, 7, 2));
                    g.FillRectangle(foreBrush, new RectangleF(9, 10, 7, 2));

                    return Target;
                }

                default:
                {
                    using var g = Graphics.FromImage(Target);
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                    // Unknown type names still return a valid 16x16 bitmap, with nothing drawn on
                    // it.
                    g.FillRectangle(Brushes.Transparent, 0, 0, side, side);
                    return Target;
                }
            }
        }

        /// <summary>
        /// Places an image at the centre of a new TargetWidth by TargetHeight transparent canvas
        /// without scaling it, then disposes the input. An image larger than the canvas gets a
        /// negative offset and is cropped evenly on both sides.
        /// </summary>
        public static Image CenteredImage(Image TargetImage, int TargetWidth, int TargetHeight)
        {
            var TargetImagePosition = new Bitmap(TargetWidth, TargetHeight);

            // Integer division rounds the offset down: a 16x16 image on a 24x20 canvas lands at
            // (4, 2), and a 15-wide image on a 24-wide canvas at x = 4.
            var Xpos = (TargetWidth - TargetImage.Width) / 2;
            var Ypos = (TargetHeight - TargetImage.Height) / 2;

            using (var g = Graphics.FromImage(TargetImagePosition))
            {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g.DrawImage(TargetImage, Xpos, Ypos, TargetImage.Width, TargetImage.Height);
            }

            TargetImage?.Dispose();

            return TargetImagePosition;
        }

        /// <summary>
        /// Icon version of CenteredImage: the icon is converted to a bitmap and drawn at the centre
        /// without scaling. The icon is disposed on success, and the temporary bitmap is always
        /// disposed.
        /// </summary>
        public static Image CenteredImage(Icon TargetIcon, int TargetWidth, int TargetHeight)
        {
            var IconImage = TargetIcon.ToBitmap();
            var TargetImagePosition = new Bitmap(TargetWidth, TargetHeight);

            try
            {
                var Xpos = (TargetWidth - IconImage.Width) / 2;
                var Ypos = (TargetHeight - IconImage.Height) / 2;

                using (var g = Graphics.FromImage(TargetImagePosition))
                {
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    // The icon bitmap is drawn at its own pixel size, so an icon larger than the
                    // canvas is cropped.
                    g.DrawImage(IconImage, Xpos, Ypos, IconImage.Size.Width, IconImage.Size.Height);
                }

                // Ownership of the icon passes to this method, so callers must not use it after
                // the call returns.
                TargetIcon?.Dispose();

                return TargetImagePosition;
            }
            finally
            {
                IconImage?.Dispose();
            }
        }

        /// <summary>
        /// Lets the user pick a button image and returns it in stored form: the token path for bmp,
        /// gif, jpg or png files, "tokenpath;index" when an icon is chosen from a file type listed
        /// in ExternalIconHelper.ExternalIconSource, and an empty string when either dialog is
        /// cancelled. UpdateImageFilePath and SetAddEditButtonWindowData read this same ';' format.
        /// </summary>
        public static string OpenButtonImageDialog(HRTextBox FocusTextBox, Color BaseBackgroundColor)
        {
            var ButtonImageFileName = string.Empty;

            using var ChooseImage = new OpenFileDialog();
            ChooseImage.CheckFileExists = true;
            // The first filter entry lists every type the later branches handle; the other two
            // narrow the listing to images or to icon-bearing files.
            ChooseImage.Filter = "All Supported Files (*.bmp;*.gif;*.jpg;*.png;*.exe;*.dll;*.cpl)|*.bmp;*.gif;*.jpg;*.png;*.exe;*.dll;*.cpl|Images Only (*.bmp;*.gif;*.jpg;*.png)|*.bmp;*.gif;*.jpg;*.png|EXE/DLL/CPL Only (*.exe;*.dll;*.cpl)|*.exe;*.dll;*.cpl";
            ChooseImage.Title = "Browsing for an Image";

            using var MyIconDialog = new ExternalIconDialog();
            if (ChooseImage.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(ChooseImage.FileName))
                {
                    FocusTextBox.Focus();
                    // The type test matches on the lowered file name, so "APP.EXE" is handled like
                    // "app.exe".
                    if (ExternalIconHelper.ExternalIconSource.Any(s => ChooseImage.FileName.ToLower().EndsWith(s)))
                    {
                        MyIconDialog.TextIconFilePath.Text = ChooseImage.FileName;
                        // DefaultIndex is a string, and "0" starts the icon chooser on the first
                        // icon in the file.
                        MyIconDialog.DefaultIndex = "0";

                        // The renderer's type name, lowered, is what SetFormStyle matches against
                        // ("darkstyle", "office" and so on) to theme the icon dialog like the
                        // calling form.
                        var renderer = ToolStripManager.Renderer.ToString().ToLower();

                        SetFormStyle(MyIconDialog, renderer, BaseBackgroundColor);

                        MyIconDialog.ShowDialog();
                        if (MyIconDialog.DialogResult == DialogResult.OK)
                        {
                            // Produces a value such as "<sysroot>System32\shell32.dll;4"; the part
                            // before ';' is in token form and the part after is the chosen icon
                            // index.
                            ButtonImageFileName = GetVariableFromFilePath(MyIconDialog.TextIconFilePath.Text) + ";" + MyIconDialog.SelectedIndex;
                        }
                    }
                    else
                    {
                        ButtonImageFileName = GetVariableFromFilePath(ChooseImage.FileName);
                    }
                }
            }

            // Stays empty unless one of the branches above succeeded.
            return ButtonImageFileName;
        }

        /// <summary>
        /// Refreshes a button-image preview from the text box contents. A plain path shows the
        /// image itself, shrunk to at most 32x32 if larger; "path;index" shows that icon from the
        /// file; anything unusable shows Resources.invalid_image. Every exception is swallowed,
        /// leaving the preview as it was last set.
        /// </summary>
        public static void UpdateImageFilePath(Timer ImageFileTyping, HRTextBox ButtonImageFile, PictureBox ButtonImageFilePreview, IntPtr FormHandle)
        {
            try
            {
                if (ImageFileTyping.Enabled)
                {
                    // The timer is stopped first so one edit pause produces one refresh; the
                    // caller restarts it on the next keystroke.
                    ImageFileTyping.Stop();
                }

                // The previous preview image is disposed before being replaced, so the preview box
                // releases its GDI+ handle and any file lock.
                ButtonImageFilePreview.Image?.Dispose();

                string[] AllowedImages = new string[] { ".bmp", ".gif", ".jpg", ".png" };

                string ButtonImageFileName = ButtonImageFile.Text;
                // A ';' separates an icon file from an icon index; text without one is treated as
                // a plain image path.
                if (!ButtonImageFileName.Contains(';'))
                {
                    ButtonImageFileName = GetFilePathFromVariable(ButtonImageFileName);
                    if (File.Exists(ButtonImageFileName) && AllowedImages.Any(s => ButtonImageFileName.ToLower().EndsWith(s)))
                    {
                        // Large files are scaled down to 32x32 at most; smaller ones are loaded as
                        // they are.
                        if (IsLargeImage(ButtonImageFileName, 32))
                        {
                            ButtonImageFilePreview.Image = ScaleImage(Image.FromFile(ButtonImageFileName), 32, 32);
                        }
                        else
                        {
                            // Image.FromFile keeps the file open until this image is disposed,
                            // which happens on the next refresh at the dispose call above.
                            ButtonImageFilePreview.Image = Image.FromFile(ButtonImageFileName);
                        }
                    }
                    else
                    {
                        ButtonImageFilePreview.Image = Resources.invalid_image;
                    }
                }
                else
                {
                    // StringSplitOptions.None keeps empty parts, so "file.dll;" splits into
                    // "file.dll" and an empty index.
                    var IconPathInfo = ButtonImageFileName.Split(new string[] { ";" }, StringSplitOptions.None);
                    var TargetIconFile = GetFilePathFromVariable(IconPathInfo[0]);
                    // The text contains ';', so the split always yields at least two parts and
                    // index 1 exists; the Length test below then rejects three or more parts, such
                    // as "a;b;c".
                    var IconIndex = IconPathInfo[1];

                    if (IconPathInfo.Length == 2)
                    {
                        if (ExternalIconHelper.ExternalIconSource.Any(s => TargetIconFile.ToLower().EndsWith(s)))
                        {
                            // The icon is disposed when this block ends; only the bitmap made from
                            // it survives.
                            using var TempIcon = ExternalIconHelper.GetIcon(FormHandle, TargetIconFile, IconIndex, true);
                            if (TempIcon != null)
                            {
                                // ToBitmap creates a bitmap that ScaleImage disposes, leaving only
                                // the 32x32 copy in the preview.
                                ButtonImageFilePreview.Image = ScaleImage(TempIcon.ToBitmap(), 32, 32);
                            }
                            else
                            {
                                ButtonImageFilePreview.Image = Resources.invalid_image;
                            }
                        }
                        else
                        {
                            ButtonImageFilePreview.Image = Resources.invalid_image;
                        }
                    }
                    else
                    {
                        ButtonImageFilePreview.Image = Resources.invalid_image;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills in the command fields after an image is chosen. When the command prefix is still
        /// empty and the image came from an .exe icon ("path;index"), the quoted exe path becomes
        /// the prefix and focus moves to the suffix; otherwise focus goes to the end of the prefix.
        /// </summary>
        public static void SetAddEditButtonWindowData(CustomToolButtonAddEdit TargetWindow, string IconPathData)
        {
            if (TargetWindow.ButtonCommandPrefix.Text.Length == 0)
            {
                // Splits the value in the format OpenButtonImageDialog returns; only a two-part
                // "path;index" value counts as an icon.
                var IconPathInfo = IconPathData.Split(new string[] { ";" }, StringSplitOptions.None);

                if (IconPathInfo.Length == 2)
                {
                    // Only .exe files are turned into a command; dll or cpl icon sources leave the
                    // prefix empty and the focus where it was.
                    if (IconPathInfo[0].ToLower().EndsWith(".exe"))
                    {
                        // The path is quoted so spaces survive, and it stays in token form, e.g.
                        // "<programfiles>Tool\tool.exe".
                        TargetWindow.ButtonCommandPrefix.Text = "\"" + IconPathInfo[0] + "\"";

                        // CanFocus is false while the window is hidden or disabled, and in that
                        // case focus moves are skipped.
                        if (TargetWindow.ButtonCommandSuffix.CanFocus)
                        {
                            TargetWindow.ButtonCommandSuffix.Focus();
                            // Putting SelectionStart at the text length places the caret at the
                            // end, ready to type.
                            TargetWindow.ButtonCommandSuffix.SelectionStart = TargetWindow.ButtonCommandSuffix.Text.Length;
                        }
                    }
                }
                else
                {
                    if (TargetWindow.ButtonCommandPrefix.CanFocus)
                    {
                        TargetWindow.ButtonCommandPrefix.Focus();
                        TargetWindow.ButtonCommandPrefix.SelectionStart = TargetWindow.ButtonCommandPrefix.Text.Length;
                    }
                }
            }
            else
            {
                // An existing prefix is never overwritten; only the caret is moved to its end.
                if (TargetWindow.ButtonCommandPrefix.CanFocus)
                {
                    TargetWindow.ButtonCommandPrefix.Focus();
                    TargetWindow.ButtonCommandPrefix.SelectionStart = TargetWindow.ButtonCommandPrefix.Text.Length;
                }
            }
        }

        /// <summary>
        /// Expands %NAME% style environment variables in a path. Null or empty input gives an empty
        /// string, and on an exception the error is shown and the input is returned unchanged.
        /// </summary>
        private static string GetFileEnvironmentVariables(string Filename)
        {
            try
            {
                if (string.IsNullOrEmpty(Filename))
                {
                    return string.Empty;
                }
                else
                {
                    // Expansion only runs when the HasEnvVars extension reports variables;
                    // Environment.ExpandEnvironmentVariables leaves unknown names untouched, which
                    // the launcher's checks afterwards detect.
                    return Filename.HasEnvVars() ? Environment.ExpandEnvironmentVariables(Filename) : Filename;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error expanding environment variables:" + Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return Filename;
            }
        }

        /// <summary>
        /// Starts a process through the shell: cmd.exe with the given arguments by default, or
        /// ApplicationFile when ApplicationLaunch is true. Environment variables are expanded in
        /// the working directory and the application path first, and a launch with unresolved
        /// variables is cancelled with a message. Launch errors are shown, not thrown.
        /// </summary>
        public static void LaunchCommandWindowOrApplication(string Arguments, string WorkingDir = "", string ApplicationFile = "cmd.exe", bool ApplicationLaunch = false)
        {
            // Environment variable expansion for Start In directory and Application, similar to Arguments
            WorkingDir = GetFileEnvironmentVariables(WorkingDir);
            // Expanding both values before validation means only names the system couldn't resolve
            // are left for the checks below.
            ApplicationFile = GetFileEnvironmentVariables(ApplicationFile);

            // Validate that no environment variables remain in the Application path
            if (ApplicationLaunch && ApplicationFile.HasEnvVars())
            {
                string RemainingEnvVars = ApplicationFile.ShowRemainingEnvVars();
                MessageBox.Show("Launch cancelled. \"Application\" environment variables that could not be processed are shown below." + Environment.NewLine + Environment.NewLine + RemainingEnvVars, "Error: Invalid Environment Variables", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Validate that no environment variables remain in the Start In directory
            if (WorkingDir.HasEnvVars())
            {
                string RemainingEnvVars = WorkingDir.ShowRemainingEnvVars();
                MessageBox.Show("Launch cancelled. \"Start In\" environment variables that could not be processed are shown below." + Environment.NewLine + Environment.NewLine + RemainingEnvVars, "Error: Invalid Environment Variables", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                using Process LaunchedItem = new Process();
                // An empty Start In value falls back to a default directory instead of the
                // process's current one.
                if (string.IsNullOrEmpty(WorkingDir))
                {
                    if (ApplicationLaunch)
                    {
                        // Quotes are stripped before GetDirectoryName; for a bare name like
                        // "notepad.exe" the result is an empty string, and the process then uses
                        // the current directory.
                        LaunchedItem.StartInfo.WorkingDirectory = Path.GetDirectoryName(ApplicationFile.RemoveDoubleQuotes());
                    }
                    else
                    {
                        // Command windows open in the application's own folder.
                        LaunchedItem.StartInfo.WorkingDirectory = ApplicationPath;
                    }
                }
                else
                {
                    // A Start In value may carry a token such as <desktop>, which is expanded here
                    // after its quotes are removed.
                    LaunchedItem.StartInfo.WorkingDirectory = GetFilePathFromVariable(WorkingDir.RemoveDoubleQuotes());
                }

                // FileName only has its quotes removed; unlike the working directory it doesn't go
                // through token expansion.
                LaunchedItem.StartInfo.FileName = ApplicationFile.RemoveDoubleQuotes();

                // Application launches pass arguments only when there are some, leaving Arguments
                // at its default otherwise; cmd mode always passes them.
                if (ApplicationLaunch)
                {
                    if (Arguments.Length > 0)
                    {
                        LaunchedItem.StartInfo.Arguments = Arguments;
                    }
                }
                else
                {
                    LaunchedItem.StartInfo.Arguments = Arguments;
                }

                // UseShellExecute lets the shell open documents and other non-executable files by
                // association, as well as programs.
                LaunchedItem.StartInfo.UseShellExecute = true;
                LaunchedItem.StartInfo.CreateNoWindow = false;

                // Disposing the Process at the end of the using scope only releases this handle;
                // the started program keeps running.
                LaunchedItem.Start();
            }
            catch (Exception E)
            {
                MessageBox.Show("Error while launching:" + Environment.NewLine + Environment.NewLine + "\"" + ApplicationFile.RemoveDoubleQuotes() + "\"" + Environment.NewLine + Environment.NewLine + E.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the first favourite whose ID equals the given ID, using ordinal string equality,
        /// or null if none matches.
        /// </summary>
        public static FavoritesItem RetrieveFavorite(string ID)
        {
            try
            {
                foreach (var Favorite in FavoriteVariables)
                {
                    if (Favorite.GetID() == ID)
                    {
                        return Favorite;
                    }
                }

                return null;
            }
            finally
            {
                // Runs on every return path, including a successful match.
                GC.Collect();
            }
        }

        /// <summary>
        /// Returns the position of the first button whose ID matches, or -1 when there is none.
        /// </summary>
        public static int RetrieveLayoutControlIndex(string ID, BindingList<CustomToolButton> Layout)
        {
            foreach (var ItemObj in Layout)
            {
                if (ItemObj.GetID() == ID)
                {
                    // IndexOf searches again for the same object, so if that object appears more
                    // than once the earliest position is returned.
                    return Layout.IndexOf(ItemObj);
                }
            }

            return -1;
        }

        /// <summary>
        /// Converts a colour to HSL, multiplies its Luminosity by timesValue and converts back: 1
        /// keeps the colour, values above 1 raise the luminosity and values below 1 lower it. Any
        /// limiting of out-of-range results is left to HSLColor.
        /// </summary>
        public static Color ChangeColor(Color targetColor, double timesValue)
        {
            HSLColor targetHSLColor = new HSLColor(targetColor);
            targetHSLColor.Luminosity *= timesValue;
            return (Color)targetHSLColor;
        }

        /// <summary>
        /// Fades a control's back or fore colour between c2 and c1 and back again, repeating for
        /// two cycles, then restores the colour it had at the start. Being async void, it returns
        /// to the caller at the first await, nothing can await it, and each step continues on the
        /// caller's synchronisation context, which is the UI thread when called from a form.
        /// </summary>
        public static async void SoftBlink(Control ctrl, Color c1, Color c2, short CycleTime_ms, bool BkClr)
        {
            // The original colour is captured before any change so it can be put back afterwards.
            var OriginalColor = BkClr ? ctrl.BackColor : ctrl.ForeColor;
            var sw = new Stopwatch();
            sw.Start();
            // CycleTime_ms must be 2 or more so halfCycle is above zero; a value of 1 rounds to 0,
            // since Math.Round rounds halves to even, and then t below divides by zero.
            var halfCycle = (short)Math.Round(CycleTime_ms * .5);
            int R;
            int G;
            int B;
            Color targetColor;
            // The loop runs for two full cycles: 400 gives 800 ms of animation.
            while (sw.Elapsed.TotalMilliseconds < CycleTime_ms * 2)
            {
                // The one-millisecond delay hands control back to the message loop between steps;
                // the real step length is set by the system timer's resolution.
                await Task.Delay(1);
                // t follows a triangle wave from 1 down to 0 and back to 1 within each cycle. With
                // CycleTime_ms 400 (halfCycle 200): elapsed 0 gives 1, 100 gives 0.5, 200 gives 0,
                // 300 gives 0.5. For every cycle length t stays between 0 and 1.
                var t = Math.Abs(sw.ElapsedMilliseconds % CycleTime_ms - halfCycle) / (double)halfCycle;
                // Interpolates each channel from c1 (t = 0) to c2 (t = 1). With t between 0 and 1
                // the result stays in 0-255, as FromArgb requires.
                R = (short)Math.Round((c2.R - c1.R) * t) + c1.R;
                G = (short)Math.Round((c2.G - c1.G) * t) + c1.G;
                B = (short)Math.Round((c2.B - c1.B) * t) + c1.B;
                // The three-argument FromArgb is fully opaque, so any alpha in c1 or c2 is dropped
                // while the blink runs.
                targetColor = Color.FromArgb(R, G, B);
                if (BkClr)
                {
                    ctrl.BackColor = targetColor;
                }
                else
                {
                    ctrl.ForeColor = targetColor;
                }
            }

            // Once two cycles have elapsed the stopwatch stops and the captured colour is
            // restored, leaving the control as it was.
            if (sw.Elapsed.TotalMilliseconds >= CycleTime_ms * 2)
            {
                sw.Stop();
                if (BkClr)
                {
                    ctrl.BackColor = OriginalColor;
                }
                else
                {
                    ctrl.ForeColor = OriginalColor;
                }
            }
        }

        /// <summary>
        /// Centres a control in its parent, optionally moved down by yOffset pixels (negative moves
        /// it up). Parent must not be null. Parent.Width and Height are the outer size, which for a
        /// Form includes its borders and title bar.
        /// </summary>
        public static void CenterControl(Control ctrl, int yOffset = 0)
        {
            //YOffset allows you to shift it to a slightly different height (mechanized like this for resize).
            ctrl.Left = ctrl.Parent.Width / 2 - ctrl.Width / 2; //Center horizontally.
            // Integer division rounds down: a 101-pixel-tall control in a 300-pixel parent gets
            // Top = 150 - 50 = 100 before yOffset is added.
            ctrl.Top = ctrl.Parent.Height / 2 - ctrl.Height / 2 + yOffset; //Center vertically.
        }

        /// <summary>
        /// Themes a form's controls to match the active ToolStrip renderer. Renderer is a lowered
        /// type name, and substrings of it such as "darkstyle", "systemstyle" or "office" pick the
        /// colours. Direct children are styled, plus one level inside TableLayoutPanel, Panel and
        /// FlowLayoutPanel containers. Loops run in order and later ones can overwrite earlier
        /// ones, so moving a loop changes the result.
        /// </summary>
        public static void SetFormStyle(Form TargetForm, string Renderer, Color BaseBackgroundColor)
        {
            Renderer = Renderer.ToLower();

            // The cast throws InvalidCastException unless the active renderer is a
            // ToolStripProfessionalRenderer or derives from one, so every theme this code supports
            // must use such a renderer.
            var MenuItemBorderColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemBorder;
            var MenuItemSelectedColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;

            // Only these two theme names switch the window into dark mode; every other theme turns
            // it off.
            if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
            {
                UpdateDarkMode(TargetForm, true);
            }
            else
            {
                UpdateDarkMode(TargetForm, false);
            }

            // Records that a form was restyled; see the field for who clears it.
            ThemeChanged = true;

            // The back colour is set before the label and checkbox loops, which read
            // TargetForm.BackColor to pick their text colour.
            TargetForm.BackColor = BaseBackgroundColor;

            // Custom focus-cue buttons directly on the form get the flat theme look; buttons
            // inside panels are handled in the Panel loop further down.
            foreach (ButtonCustomFocusCues TargetButton in TargetForm.Controls.OfType<ButtonCustomFocusCues>())
            {
                TargetButton.UseVisualStyleBackColor = false;
                TargetButton.FlatStyle = FlatStyle.Flat;
                TargetButton.FlatAppearance.BorderSize = 1;
                if (Renderer.Contains("systemstyle"))
                {
                    // System style makes hover and press lighter than the base colour (luminosity
                    // x1.1 and x1.2); the other themes make them darker (x0.9 and x0.8). A factor
                    // of 1 just passes the colour through HSL.
                    TargetButton.FlatAppearance.BorderColor = ChangeColor(MenuItemSelectedColor, 1);
                    TargetButton.FlatAppearance.MouseOverBackColor = ChangeColor(MenuItemSelectedColor, 1.1);
                    TargetButton.FlatAppearance.MouseDownBackColor = ChangeColor(MenuItemSelectedColor, 1.2);
                    TargetButton.BackColor = MenuItemSelectedColor;
                    TargetButton.ForeColor = ContrastColor(TargetButton.BackColor);
                }
                else
                {
                    TargetButton.FlatAppearance.BorderColor = MenuItemBorderColor;
                    TargetButton.FlatAppearance.MouseOverBackColor = ChangeColor(MenuItemSelectedColor, .9);
                    TargetButton.FlatAppearance.MouseDownBackColor = ChangeColor(MenuItemSelectedColor, .8);
                    TargetButton.BackColor = MenuItemSelectedColor;
                    TargetButton.ForeColor = ContrastColor(TargetButton.BackColor);

                    if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                    {
                        // Dark themes replace the renderer's border colour with plain gray.
                        TargetButton.FlatAppearance.BorderColor = Color.Gray;
                    }

                    if (Renderer.Contains("lightstyle") || Renderer.Contains("crapcolors"))
                    {
                        // Light and "crapcolors" themes halve the border luminosity so the outline
                        // stands out against the pale button.
                        TargetButton.FlatAppearance.BorderColor = ChangeColor(TargetButton.FlatAppearance.BorderColor, 0.5);
                    }
                }
            }

            // Same styling for plain Buttons directly on the form.
            foreach (Button TargetButton in TargetForm.Controls.OfType<Button>())
            {
                TargetButton.UseVisualStyleBackColor = false;
                TargetButton.FlatStyle = FlatStyle.Flat;
                TargetButton.FlatAppearance.BorderSize = 1;
                if (Renderer.Contains("systemstyle"))
                {
                    TargetButton.FlatAppearance.BorderColor = ChangeColor(MenuItemSelectedColor, 1);
                    TargetButton.FlatAppearance.MouseOverBackColor = ChangeColor(MenuItemSelectedColor, 1.1);
                    TargetButton.FlatAppearance.MouseDownBackColor = ChangeColor(MenuItemSelectedColor, 1.2);
                    TargetButton.BackColor = MenuItemSelectedColor;
                    TargetButton.ForeColor = ContrastColor(TargetButton.BackColor);
                }
                else
                {
                    TargetButton.FlatAppearance.BorderColor = MenuItemBorderColor;
                    TargetButton.FlatAppearance.MouseOverBackColor = ChangeColor(MenuItemSelectedColor, .9);
                    TargetButton.FlatAppearance.MouseDownBackColor = ChangeColor(MenuItemSelectedColor, .8);
                    TargetButton.BackColor = MenuItemSelectedColor;
                    TargetButton.ForeColor = ContrastColor(TargetButton.BackColor);

                    if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                    {
                        TargetButton.FlatAppearance.BorderColor = Color.Gray;
                    }

                    if (Renderer.Contains("lightstyle") || Renderer.Contains("crapcolors"))
                    {
                        TargetButton.FlatAppearance.BorderColor = ChangeColor(TargetButton.FlatAppearance.BorderColor, 0.5);
                    }
                }
            }

            // Only the text colour is set, from the combo's current background; SetComboBoxStyle
            // is what sets that background for dark mode.
            foreach (ComboBox TargetCombo in TargetForm.Controls.OfType<ComboBox>())
            {
                TargetCombo.FlatStyle = FlatStyle.Standard;
                TargetCombo.ForeColor = ContrastColor(TargetCombo.BackColor);
            }

            // LinkLabel derives from Label, so link labels are also made transparent here before
            // the LinkLabel loop sets their link colour.
            foreach (Label TargetLabel in TargetForm.Controls.OfType<Label>())
            {
                TargetLabel.BackColor = Color.Transparent;
                TargetLabel.ForeColor = ContrastColor(TargetForm.BackColor);
                if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                {
                    // In dark themes label text uses the border colour with luminosity tripled
                    // instead of plain black or white.
                    TargetLabel.ForeColor = ChangeColor(MenuItemBorderColor, 3);
                }
            }

            foreach (CheckBox TargetCheckbox in TargetForm.Controls.OfType<CheckBox>())
            {
                TargetCheckbox.BackColor = Color.Transparent;
                TargetCheckbox.ForeColor = ContrastColor(TargetForm.BackColor);
                if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                {
                    TargetCheckbox.ForeColor = ChangeColor(MenuItemBorderColor, 3);
                }
            }

            // The first branch whose substring matches wins. Any name containing "colors" takes
            // the first branch before "office" or "lightstyle" is tested, and "olivegreen" then
            // overrides its back colour.
            foreach (HRTextBox TargetTextBox in TargetForm.Controls.OfType<HRTextBox>())
            {
                TargetTextBox.BorderStyle = HRTextBox.BorderStyles.Underline;
                TargetTextBox.BorderSize = 2;
                if (Renderer.Contains("visualbasic") || Renderer.Contains("visualstudio") || Renderer.Contains("colors"))
                {
                    TargetTextBox.BackColor = ChangeColor(MenuItemBorderColor, 2);
                    TargetTextBox.BorderColor = SystemColors.GrayText;
                    TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 0.75);

                    if (Renderer.Contains("olivegreen"))
                    {
                        TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 4);
                        TargetTextBox.BorderColor = SystemColors.GrayText;
                        TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 0.75);
                    }
                }
                else if (Renderer.Contains("office"))
                {
                    TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 2);
                    TargetTextBox.BorderColor = SystemColors.GrayText;
                    TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 0.75);
                }
                else if (Renderer.Contains("lightstyle"))
                {
                    TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 1.1);
                    TargetTextBox.BorderColor = ChangeColor(MenuItemSelectedColor, 1);
                    TargetTextBox.BorderFocusColor = ChangeColor(MenuItemSelectedColor, 0.5);
                }
                else if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                {
                    TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 1.1);
                    TargetTextBox.BorderColor = ChangeColor(MenuItemSelectedColor, 1.75);
                    TargetTextBox.BorderFocusColor = ChangeColor(MenuItemSelectedColor, 2.5);
                }
                else if (Renderer.Contains("toolstripprofessionalrenderer"))
                {
                    TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 2);
                    TargetTextBox.BorderColor = ChangeColor(MenuItemSelectedColor, 0.2);
                    TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 1);
                }
                else if (Renderer.Contains("systemstyle"))
                {
                    TargetTextBox.BackColor = SystemColors.Window;
                    TargetTextBox.BorderColor = SystemColors.GrayText;
                    TargetTextBox.BorderFocusColor = SystemColors.Highlight;
                }
                else
                {
                    TargetTextBox.BackColor = MenuItemSelectedColor;
                    TargetTextBox.BorderColor = ChangeColor(MenuItemBorderColor, 0.2);
                    TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 0.75);
                }

                // Text colour is set last so it contrasts with whichever back colour the branch
                // chose.
                TargetTextBox.ForeColor = ContrastColor(TargetTextBox.BackColor);
            }

            // Text boxes inside table layouts get the same colouring as the direct ones above.
            foreach (TableLayoutPanel TargetPanel in TargetForm.Controls.OfType<TableLayoutPanel>())
            {
                foreach (HRTextBox TargetTextBox in TargetPanel.Controls.OfType<HRTextBox>())
                {
                    TargetTextBox.BorderStyle = HRTextBox.BorderStyles.Underline;
                    TargetTextBox.BorderSize = 2;
                    if (Renderer.Contains("visualbasic") || Renderer.Contains("visualstudio") || Renderer.Contains("colors"))
                    {
                        TargetTextBox.BackColor = ChangeColor(MenuItemBorderColor, 2);
                        TargetTextBox.BorderColor = SystemColors.GrayText;
                        TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 0.75);

                        if (Renderer.Contains("olivegreen"))
                        {
                            TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 4);
                            TargetTextBox.BorderColor = SystemColors.GrayText;
                            TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 0.75);
                        }
                    }
                    else if (Renderer.Contains("office"))
                    {
                        TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 2);
                        TargetTextBox.BorderColor = SystemColors.GrayText;
                        TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 0.75);
                    }
                    else if (Renderer.Contains("lightstyle"))
                    {
                        TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 1.1);
                        TargetTextBox.BorderColor = ChangeColor(MenuItemSelectedColor, 1);
                        TargetTextBox.BorderFocusColor = ChangeColor(MenuItemSelectedColor, 0.5);
                    }
                    else if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                    {
                        TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 1.1);
                        TargetTextBox.BorderColor = ChangeColor(MenuItemSelectedColor, 1.75);
                        TargetTextBox.BorderFocusColor = ChangeColor(MenuItemSelectedColor, 2.5);
                    }
                    else if (Renderer.Contains("toolstripprofessionalrenderer"))
                    {
                        TargetTextBox.BackColor = ChangeColor(MenuItemSelectedColor, 2);
                        TargetTextBox.BorderColor = ChangeColor(MenuItemSelectedColor, 0.2);
                        TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 1);
                    }
                    else if (Renderer.Contains("systemstyle"))
                    {
                        TargetTextBox.BackColor = SystemColors.Window;
                        TargetTextBox.BorderColor = SystemColors.GrayText;
                        TargetTextBox.BorderFocusColor = SystemColors.Highlight;
                    }
                    else
                    {
                        TargetTextBox.BackColor = MenuItemSelectedColor;
                        TargetTextBox.BorderColor = ChangeColor(MenuItemBorderColor, 0.2);
                        TargetTextBox.BorderFocusColor = ChangeColor(MenuItemBorderColor, 0.75);
                    }

                    TargetTextBox.ForeColor = ContrastColor(TargetTextBox.BackColor);
                }
            }

            // List views take the selected-item colour as their background and a contrasting text
            // colour.
            foreach (ListView TargetListing in TargetForm.Controls.OfType<ListView>())
            {
                TargetListing.BackColor = MenuItemSelectedColor;
                TargetListing.ForeColor = ContrastColor(TargetListing.BackColor);
            }

            // Blue on bright form backgrounds and light blue (96, 205, 255) on dark ones keeps
            // links readable on both.
            foreach (LinkLabel TargetLinkLabel in TargetForm.Controls.OfType<LinkLabel>())
                TargetLinkLabel.LinkColor = ContrastColor(TargetForm.BackColor, Color.Blue, Color.FromArgb(255, 96, 205, 255));

            // TableLayoutPanel and FlowLayoutPanel both derive from Panel, so this loop also
            // styles buttons, labels and link labels inside those containers.
            foreach (Panel TargetPanel in TargetForm.Controls.OfType<Panel>())
            {
                foreach (ButtonCustomFocusCues TargetButton in TargetPanel.Controls.OfType<ButtonCustomFocusCues>())
                {
                    TargetButton.UseVisualStyleBackColor = false;
                    TargetButton.FlatStyle = FlatStyle.Flat;
                    TargetButton.FlatAppearance.BorderSize = 1;
                    // Inside panels, system style uses the standard control colours with a
                    // selected-colour border, and hover and press nearly double the luminosity
                    // (x1.9 and x1.8).
                    if (Renderer.Contains("systemstyle"))
                    {
                        TargetButton.FlatAppearance.BorderColor = MenuItemSelectedColor;
                        TargetButton.FlatAppearance.MouseOverBackColor = ChangeColor(MenuItemSelectedColor, 1.9);
                        TargetButton.FlatAppearance.MouseDownBackColor = ChangeColor(MenuItemSelectedColor, 1.8);
                        TargetButton.BackColor = SystemColors.Control;
                        TargetButton.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        TargetButton.FlatAppearance.BorderColor = MenuItemBorderColor;
                        TargetButton.FlatAppearance.MouseOverBackColor = ChangeColor(MenuItemSelectedColor, .9);
                        TargetButton.FlatAppearance.MouseDownBackColor = ChangeColor(MenuItemSelectedColor, .8);
                        TargetButton.BackColor = MenuItemSelectedColor;
                        TargetButton.ForeColor = ContrastColor(TargetButton.BackColor);

                        if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                        {
                            TargetButton.FlatAppearance.BorderColor = Color.Gray;
                        }

                        // Every theme except darkstyle halves the border luminosity here,
                        // legacyblack included: its gray border from the step above ends up as a
                        // darker gray.
                        if (!Renderer.Contains("darkstyle"))
                        {
                            TargetButton.FlatAppearance.BorderColor = ChangeColor(TargetButton.FlatAppearance.BorderColor, 0.5);
                        }
                    }
                }

                foreach (Button TargetButton in TargetPanel.Controls.OfType<Button>())
                {
                    TargetButton.UseVisualStyleBackColor = false;
                    TargetButton.FlatStyle = FlatStyle.Flat;
                    TargetButton.FlatAppearance.BorderSize = 1;
                    if (Renderer.Contains("systemstyle"))
                    {
                        TargetButton.FlatAppearance.BorderColor = MenuItemSelectedColor;
                        TargetButton.FlatAppearance.MouseOverBackColor = ChangeColor(MenuItemSelectedColor, 1.9);
                        TargetButton.FlatAppearance.MouseDownBackColor = ChangeColor(MenuItemSelectedColor, 1.8);
                        TargetButton.BackColor = SystemColors.Control;
                        TargetButton.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        TargetButton.FlatAppearance.BorderColor = MenuItemBorderColor;
                        TargetButton.FlatAppearance.MouseOverBackColor = ChangeColor(MenuItemSelectedColor, .9);
                        TargetButton.FlatAppearance.MouseDownBackColor = ChangeColor(MenuItemSelectedColor, .8);
                        TargetButton.BackColor = MenuItemSelectedColor;
                        TargetButton.ForeColor = ContrastColor(TargetButton.BackColor);

                        if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                        {
                            TargetButton.FlatAppearance.BorderColor = Color.Gray;
                        }

                        if (!Renderer.Contains("darkstyle"))
                        {
                            TargetButton.FlatAppearance.BorderColor = ChangeColor(TargetButton.FlatAppearance.BorderColor, 0.5);
                        }
                    }
                }

                foreach (Label TargetLabel in TargetPanel.Controls.OfType<Label>())
                {
                    TargetLabel.BackColor = Color.Transparent;
                    // Panel labels get plain black or white against the base colour with no
                    // dark-theme override; for FlowLayoutPanels the loop below runs afterwards and
                    // adds that override.
                    TargetLabel.ForeColor = ContrastColor(BaseBackgroundColor);
                }

                foreach (LinkLabel TargetLinkLabel in TargetPanel.Controls.OfType<LinkLabel>())
                    TargetLinkLabel.LinkColor = ContrastColor(BaseBackgroundColor, Color.Blue, Color.FromArgb(255, 96, 205, 255));
            }

            // Runs after the Panel loop, so its label and checkbox colours replace those just set
            // for flow panels.
            foreach (FlowLayoutPanel TargetPanel in TargetForm.Controls.OfType<FlowLayoutPanel>())
            {
                foreach (Label TargetLabel in TargetPanel.Controls.OfType<Label>())
                {
                    TargetLabel.BackColor = Color.Transparent;
                    TargetLabel.ForeColor = ContrastColor(BaseBackgroundColor);
                    if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                    {
                        TargetLabel.ForeColor = ChangeColor(MenuItemBorderColor, 3);
                    }
                }

                foreach (Panel TargetInnerPanel in TargetPanel.Controls.OfType<Panel>())
                {
                    // Panels nested in a flow panel take the renderer's MenuBorder colour.
                    TargetInnerPanel.BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder;
                }

                foreach (CheckBox TargetCheckbox in TargetPanel.Controls.OfType<CheckBox>())
                {
                    TargetCheckbox.BackColor = Color.Transparent;
                    TargetCheckbox.ForeColor = ContrastColor(BaseBackgroundColor);
                    if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                    {
                        TargetCheckbox.ForeColor = ChangeColor(MenuItemBorderColor, 3);
                    }
                }
            }
        }

        /// <summary>
        /// Makes a container's launch buttons blend into it: border and background copy the
        /// parent's colour, while hover and press use the renderer's selected-item colour. A
        /// focused button gets a MenuBorder outline instead, and every direct child Panel is
        /// painted MenuBorder. Uses the same ToolStripProfessionalRenderer cast as SetFormStyle.
        /// </summary>
        public static void SetLaunchButtonStyle(Control ParentControl)
        {
            foreach (ButtonCustomFocusCues TargetButton in ParentControl.Controls.OfType<ButtonCustomFocusCues>())
            {
                TargetButton.UseVisualStyleBackColor = false;
                TargetButton.FlatStyle = FlatStyle.Flat;
                TargetButton.FlatAppearance.BorderSize = 1;
                // Matching the border to the background hides the outline until the button takes
                // focus.
                TargetButton.FlatAppearance.BorderColor = ParentControl.BackColor;
                TargetButton.BackColor = ParentControl.BackColor;
                TargetButton.FlatAppearance.MouseOverBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
                TargetButton.FlatAppearance.MouseDownBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
                TargetButton.ForeColor = ContrastColor(TargetButton.BackColor);

                // Reads Focused at the moment of the call, so the outline only follows focus when
                // this or ResetLaunchButtonStyle is called again.
                if (TargetButton.Focused)
                {
                    TargetButton.FlatAppearance.BorderColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder;
                }
            }

            foreach (Panel TargetPanel in ParentControl.Controls.OfType<Panel>())
                TargetPanel.BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder;
        }

        /// <summary>
        /// Applies the per-button styling of SetLaunchButtonStyle to a single button; the two must
        /// be kept in step when colours change. The button must have a Parent, whose BackColor it
        /// copies.
        /// </summary>
        public static void ResetLaunchButtonStyle(ButtonCustomFocusCues ButtonControl)
        {
            ButtonControl.UseVisualStyleBackColor = false;
            ButtonControl.FlatStyle = FlatStyle.Flat;
            ButtonControl.FlatAppearance.BorderSize = 1;
            ButtonControl.FlatAppearance.BorderColor = ButtonControl.Parent.BackColor;
            ButtonControl.BackColor = ButtonControl.Parent.BackColor;
            ButtonControl.FlatAppearance.MouseOverBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
            ButtonControl.FlatAppearance.MouseDownBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;
            ButtonControl.ForeColor = ContrastColor(ButtonControl.BackColor);

            if (ButtonControl.Focused)
            {
                ButtonControl.FlatAppearance.BorderColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder;
            }
        }

        /// <summary>
        /// Builds a closed path for a rectangle with quarter-circle corners of the given radius;
        /// radius 0 gives a plain rectangle. The caller owns the GraphicsPath and must dispose it.
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath RoundedRect(Rectangle bounds, int radius)
        {
            // Each corner arc is drawn inside a diameter-sized square. For bounds (0, 0, 100, 40)
            // and radius 8 the squares sit at (0,0), (84,0), (84,24) and (0,24).
            var diameter = radius * 2;
            var size = new Size(diameter, diameter);
            var arc = new Rectangle(bounds.Location, size);
            var path = new System.Drawing.Drawing2D.GraphicsPath();

            if (radius == 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            // top left arc
            path.AddArc(arc, 180, 90);

            // top right arc
            arc.X = bounds.Right - diameter;
            // Moving only X, then Y, then X back walks the square clockwise through the four
            // corners; AddArc joins each arc to the previous one with a straight edge.
            path.AddArc(arc, 270, 90);

            // bottom right arc
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // bottom left arc
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);

            // CloseFigure adds the left edge from the bottom-left arc back to the top-left one.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Fills a rounded rectangle on the given Graphics. Null graphics or brush throws
        /// ArgumentNullException before anything is drawn; the temporary path is disposed after
        /// filling.
        /// </summary>
        public static void FillRoundedRectangle(Graphics graphics, Brush brush, Rectangle bounds, int cornerRadius)
        {
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics");
            }
            if (brush == null)
            {
                throw new ArgumentNullException("brush");
            }

            using var path = RoundedRect(bounds, cornerRadius);
            graphics.FillPath(brush, path);
        }

        /// <summary>
        /// Shows or hides context-menu entries by position. With ResetAll, every ToolStripMenuItem
        /// is first hidden and disabled, separators excluded; then each listed index is set visible
        /// and enabled, or hidden and disabled, according to ItemValue. Example: ResetAll true,
        /// indices { 0, 2 }, ItemValue true leaves only items 0 and 2 showing.
        /// </summary>
        public static void SetContextMenuItems(ContextMenuStrip Target, int[] EnableDisableItems, bool ItemValue = false, bool ResetAll = false)
        {
            if (ResetAll)
            {
                foreach (var menuitem in Target.Items)
                {
                    // The type test leaves separators and other non-menu items as they were during
                    // the reset.
                    if (menuitem is ToolStripMenuItem)
                    {
                        ((ToolStripMenuItem)menuitem).Visible = false;
                        ((ToolStripMenuItem)menuitem).Enabled = false;
                    }
                }
            }

            // Indices count every entry in Items, separators included, and an index outside the
            // list throws.
            foreach (var EnableDisableItem in EnableDisableItems)
            {
                Target.Items[EnableDisableItem].Enabled = ItemValue;
                Target.Items[EnableDisableItem].Visible = ItemValue;
            }
        }

        /// <summary>
        /// The listed types match the image extensions and the "filepath;imgnum" icon form that the
        /// dialog and preview code accept.
        /// </summary>
        public static void ShowAcceptableFormats()
        {
            MessageBox.Show("Image files may be one of the following formats:" + Environment.NewLine + Environment.NewLine + "Images: bmp; gif; jpg; png" + Environment.NewLine + "Additional: exe; dll; cpl" + Environment.NewLine + Environment.NewLine + "Additional Type Usage Format: filepath;imgnum", "Accepted Formats - Image File", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Gives each favourites entry that has sub-items a category image in the light or dark
        /// variant; entries without sub-items keep their own image.
        /// </summary>
        public static void SetToolStripFavoriteIcons(string Renderer, ToolStripDropDownButton ToolStripDropDown)
        {
            //Set images for System Control drop-down.
            foreach (ToolStripMenuItem FavoriteItem in ToolStripDropDown.DropDown.Items.OfType<ToolStripMenuItem>())
            {
                if (FavoriteItem.HasDropDownItems)
                {
                    // This match is case-sensitive, unlike SetFormStyle which lowers the name
                    // itself, so callers must pass the renderer name already lowered.
                    if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack"))
                    {
                        FavoriteItem.Image = Resources.favoritecategory_dark;
                    }
                    else
                    {
                        FavoriteItem.Image = Resources.favoritecategory_light;
                    }
                }
            }
        }

        /// <summary>
        /// Turns dark mode on for a bright input colour and off for a dark one, using the same 0.5
        /// luminosity threshold as ContrastColor. White switches dark mode on; navy switches it
        /// off.
        /// </summary>
        public static void ContrastThemeColorForDarkMode(Form TargetForm, Color color)
        {
            var d = 0d;

            // Counting the perceptive luminance - human eye favors green color...
            var luminance = (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;

            if (1 - luminance < 0.5)
            {
                d = 0; // bright colors - black font
            }
            else
            {
                d = 255; // dark colors - white font
            }

            // d is 0 exactly when the colour is bright, so this passes true for bright colours.
            UpdateDarkMode(TargetForm, d == 0);
        }

        /// <summary>
        /// Switches a window between dark and light: stores the flag, passes it to the three
        /// NativeMethods helpers for context menus, the window's controls and the window itself,
        /// then re-applies the saved corner style. SettingsData must be loaded because the corner
        /// step reads it.
        /// </summary>
        public static void UpdateDarkMode(Form TargetWindow, bool DarkMode)
        {
            // The flag is stored before any native call, so it is set even if a later step throws.
            DarkModeActive = DarkMode;
            if (DarkMode)
            {
                NativeMethods.SetContextMenuDarkMode(true);
                NativeMethods.ThemeEveryControl(TargetWindow, true);
                NativeMethods.UseImmersiveDarkMode(TargetWindow.Handle, true);
                // Lowering Opacity by a tiny step and raising it back leaves the value effectively
                // the same while still passing through the Opacity setter twice.
                TargetWindow.Opacity -= 0.000000000000001;
                TargetWindow.Opacity += 0.000000000000001;
            }
            else
            {
                NativeMethods.SetContextMenuDarkMode(false);
                NativeMethods.ThemeEveryControl(TargetWindow, false);
                NativeMethods.UseImmersiveDarkMode(TargetWindow.Handle, false);
                TargetWindow.Opacity -= 0.000000000000001;
                TargetWindow.Opacity += 0.000000000000001;
            }

            // Corners are re-applied after every theme change, using the style saved in the
            // settings.
            UpdateWindowCorners(TargetWindow, SettingsData.Tweaks.WindowCornerStyle);
        }

        /// <summary>
        /// Applies a corner style to the window through DWM and writes the applied style back into
        /// the settings. Before Windows 11 it returns at once, leaving both the window and the
        /// stored value untouched.
        /// </summary>
        public static void UpdateWindowCorners(Form TargetWindow, CornerStyle TargetStyle)
        {
            // Build 22000 is the first Windows 11 release; the DWM corner preference doesn't exist
            // before it.
            if (!NativeMethods.IsWindows11OrGreater(22000))
            {
                return;
            }

            switch (TargetStyle)
            {
                case CornerStyle.DefaultCorners:
                    {
                        NativeMethods.SetWindowCorners(TargetWindow.Handle, NativeMethods.DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_DEFAULT);
                        // Writing the style back means the settings always hold one of the four
                        // known values after this runs on Windows 11.
                        SettingsData.Tweaks.WindowCornerStyle = CornerStyle.DefaultCorners; //Enforce it regardless of what it was set to originally.
                        return;
                    }

                case CornerStyle.DoNotRoundCorners:
                    {
                        NativeMethods.SetWindowCorners(TargetWindow.Handle, NativeMethods.DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_DONOTROUND);
                        SettingsData.Tweaks.WindowCornerStyle = CornerStyle.DoNotRoundCorners; //Enforce it regardless of what it was set to originally.
                        return;
                    }

                case CornerStyle.RoundedCorners:
                    {
                        NativeMethods.SetWindowCorners(TargetWindow.Handle, NativeMethods.DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_ROUND);
                        SettingsData.Tweaks.WindowCornerStyle = CornerStyle.RoundedCorners; //Enforce it regardless of what it was set to originally.
                        return;
                    }

                case CornerStyle.RoundedSmallCorners:
                    {
                        NativeMethods.SetWindowCorners(TargetWindow.Handle, NativeMethods.DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_ROUNDSMALL);
                        SettingsData.Tweaks.WindowCornerStyle = CornerStyle.RoundedSmallCorners; //Enforce it regardless of what it was set to originally.
                        return;
                    }

                // Any unrecognised enum value is treated as DefaultCorners and saved as such.
                default:
                    {
                        NativeMethods.SetWindowCorners(TargetWindow.Handle, NativeMethods.DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_DEFAULT);
                        SettingsData.Tweaks.WindowCornerStyle = CornerStyle.DefaultCorners; //Enforce it regardless of what it was set to originally.
                        return;
                    }
            }
        }

        /// <summary>
        /// Colours a combo box for dark or light mode: the drop-down list is passed to
        /// NativeMethods, the box gets a fixed dark gray (54, 54, 54) or the system window colour,
        /// and the text contrasts with it.
        /// </summary>
        public static void SetComboBoxStyle(ComboBox TargetCombo, bool DarkMode = false)
        {
            if (DarkMode)
            {
                NativeMethods.SetComboBoxMenuDarkMode(TargetCombo, true);
                // 54,54,54 has luminosity of about 0.21, so ContrastColor below picks white text.
                TargetCombo.BackColor = Color.FromArgb(255, 54, 54, 54);
            }
            else
            {
                NativeMethods.SetComboBoxMenuDarkMode(TargetCombo, false);
                TargetCombo.BackColor = SystemColors.Window;
            }

            TargetCombo.ForeColor = ContrastColor(TargetCombo.BackColor);
        }

        /// <summary>
        /// Replaces FileName with a freshly written FileNameTemp while keeping backups. The current
        /// file becomes &lt;name&gt;_backup&lt;ext&gt; in BackupPath, and the previous backup is
        /// archived once per month as &lt;name&gt;_backup_MM_yyyy&lt;ext&gt;. Returns true only
        /// when the temp file existed, was non-empty and was moved into place. An empty temp file
        /// is deleted and false returned; on any exception the error is shown, the temp file is
        /// deleted and false returned.
        /// </summary>
        public static bool InitiateBackupAndRenameTempFile(string FileName, string FileNameTemp, string ErrorMessage = "")
        {
            try
            {
                var FilenameNoExtension = Path.GetFileNameWithoutExtension(FileName);
                var Filename_Extension = Path.GetExtension(FileName);

                // BackupPath ends in a separator, so the backup names below can be appended to it
                // directly.
                CreateDirectory(BackupPath);

                // The backup keeps the original extension, so settings.xml becomes
                // settings_backup.xml.
                var FilenameBackup = BackupPath + string.Format("{0}_backup{1}", FilenameNoExtension, Filename_Extension);
                string FileNameMonthly = string.Empty;

                var FileDate_Previous = default(DateTime);
                if (File.Exists(FilenameBackup))
                {
                    FileDate_Previous = File.GetLastWriteTime(FilenameBackup);
                    // The monthly archive is named after the month of the existing backup's
                    // last-write time, as the file system reports it.
                    FileNameMonthly = string.Format("{0}_backup_{1}{2}", FilenameNoExtension, FileDate_Previous.ToString("MM_yyyy"), Filename_Extension);
                }

                // Months are counted as year x 12 + month so comparisons work across year ends:
                // month 12 of year y gives 13y and month 1 of year y+1 gives 13 + 12y, which is
                // larger. With no backup, the default DateTime gives 13, but that value is only
                // used when a backup exists.
                var FileDateMonth_Previous = Convert.ToInt32(FileDate_Previous.ToString("MM")) + Convert.ToInt32(FileDate_Previous.ToString("yyyy")) * 12;

                var FilenameBackupMonthly = BackupPath + FileNameMonthly;

                if (File.Exists(FileNameTemp))
                {
                    FileInfo FileInfoTemp = new FileInfo(FileNameTemp);

                    // A zero-length temp file means the write produced nothing, so the existing
                    // file and backups are left alone.
                    if (FileInfoTemp.Length > 0)
                    {
                        if (File.Exists(FilenameBackup))
                        {
                            if (!File.Exists(FilenameBackupMonthly))
                            {
                                // The backup is archived only when its month is earlier than the
                                // current month and no archive for that month exists yet, so the
                                // first archive written for a month is never overwritten.
                                if (FileDateMonth_Previous < DateTime.Now.Month + DateTime.Now.Year * 12)
                                {
                                    File.Copy(FilenameBackup, FilenameBackupMonthly, true);
                                }
                            }

                            // The old backup is deleted before the current file is copied into its
                            // place.
                            File.Delete(FilenameBackup);
                        }

                        if (File.Exists(FileName))
                        {
                            // Copy and then delete leaves the original name free for the move
                            // below.
                            File.Copy(FileName, FilenameBackup, true);
                            File.Delete(FileName);
                        }

                        // Moving the temp file into place finishes the swap; FileName now holds
                        // the new contents.
                        File.Move(FileNameTemp, FileName);

                        return true;
                    }
                    else
                    {
                        //Cleanup
                        if (File.Exists(FileNameTemp))
                        {
                            // The empty temp file is removed so the next save starts clean.
                            File.Delete(FileNameTemp);
                        }
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception Ex)
            {
                // ErrorMessage is the caller's context line, shown above the exception text.
                MessageBox.Show(ErrorMessage + Environment.NewLine + Environment.NewLine + Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (File.Exists(FileNameTemp))
                {
                    File.Delete(FileNameTemp);
                }

                return false;
            }
        }
    }
}
