/*
 * Static helpers that pull icons out of EXE, DLL and CPL files through Win32 calls and hand them
 * to WinForms controls. GetIcon returns one icon by index, and GetAllIcons fills an ImageList and
 * returns one index string per icon. Both first check the extension, that the file exists and the
 * count from GetNumberOfIcons. Each native handle passes through the shared hDisplayIcon field, is
 * cloned into a managed Icon, then destroyed, and the field is reset to zero. The class also sets
 * ListView icon spacing and builds a cached checkerboard bitmap for list backgrounds.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;

using static CRAP.NativeMethods;
namespace CRAP {
    class ExternalIconHelper {
        #region Variables
        #region Handles
        /// <summary>
        /// Shared by GetIcon and GetAllIcons to hold the native handle between extraction and
        /// DestroyIcon. Both reset it to IntPtr.Zero after destroying it, so it never keeps a
        /// destroyed handle.
        /// </summary>
        public static IntPtr hDisplayIcon = IntPtr.Zero;
        #endregion
        #region Sources
        /// <summary>
        /// These lower-case suffixes are matched with EndsWith against the lower-cased path in
        /// every extension check.
        /// </summary>
        public static string[] ExternalIconSource = new string[3] { ".exe", ".dll", ".cpl" };
        #endregion
        #region Cached Results
        /// <summary>
        /// Built by DrawCheckboard and reused until Functions.ThemeChanged is set.
        /// </summary>
        private static Image CachedCheckerboard = null;
        public static Icon ImageListIcon;
        #endregion
        #endregion
        #region Methods
        #region Set Spacing
        /// <summary>
        /// Puts lowPart in the low 16 bits and highPart in the high 16 bits; the ushort cast stops
        /// a negative lowPart from sign-extending over the high word. For example, MakeLong(53, 53)
        /// = 53 + 53*65536 = 3473461.
        /// </summary>
        public static int MakeLong(short lowPart, short highPart) { return ((ushort)lowPart) | (highPart << 16); }
        public static void SetIconSpacing(ListView TargetListView, short ItemX, short ItemY) {
            // The packed pair goes in lParam, with x in the low word and y in the high word.
            SendMessage(TargetListView.Handle, 0x1035, IntPtr.Zero, (IntPtr)MakeLong(ItemX, ItemY));
        }
        #endregion
        #region Get Information
        /// <summary>
        /// ExtractIcon with index -1 returns the number of icons in the file instead of an icon. A
        /// zero module handle returns 0, which callers treat as having no icons.
        /// </summary>
        public static int GetNumberOfIcons(string fileName) {
            // Get the instance handle
            var HandleInstance = GetModuleHandle(null);
            if (HandleInstance == IntPtr.Zero) { return 0; }

            // Check count of icon
            return ExtractIcon(HandleInstance, fileName, -1).ToInt32();
        }
        #endregion
        #region Get/List Icon(s)
        public static Icon GetIcon(IntPtr TargetHandle, string TargetFile, string TargetIconIndex, bool SuppressErrorMessages = true) {
            try {
                // The suffix check runs before File.Exists, so a missing file with a wrong
                // extension reports the extension error.
                if (!ExternalIconSource.Any(s => TargetFile.ToLower().EndsWith(s))) {
                    if (!SuppressErrorMessages) {
                        MessageBox.Show("You did not choose a exe/dll/cpl file.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return null;
                }
                if (!File.Exists(TargetFile)) {
                    if (!SuppressErrorMessages) {
                        MessageBox.Show("The exe/dll/cpl file does not exist.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return null;
                }
                var InputFileName = new StringBuilder(TargetFile);
                // ushort.TryParse rejects negative, non-numeric and over-65535 input, such as "-1"
                // or "abc", which falls to the invalid-index branch.
                if (ushort.TryParse(TargetIconIndex, out ushort HighlightIndex)) {
                    int intCount = GetNumberOfIcons(TargetFile);
                    if (intCount == 0) {
                        if (!SuppressErrorMessages) {
                            MessageBox.Show(string.Format("Found zero icons in \"{0}\".", Path.GetFileName(TargetFile)), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return null;
                    }
                    // Valid indexes run from 0 to count-1; with 5 icons, index 5 is rejected.
                    if (HighlightIndex >= intCount) {
                        if (!SuppressErrorMessages) {
                            MessageBox.Show(string.Format("The icon index of \"{0}\" is out of range.", HighlightIndex), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return null;
                    }
                    hDisplayIcon = ExtractAssociatedIcon(TargetHandle, InputFileName, out HighlightIndex);
                    // Cloning before DestroyIcon lets the returned Icon outlive the native handle;
                    // the caller owns the result.
                    var ResultIcon = (Icon)Icon.FromHandle(hDisplayIcon).Clone();
                    DestroyIcon(hDisplayIcon);
                    hDisplayIcon = IntPtr.Zero;
                    return ResultIcon;
                } else {
                    if (!SuppressErrorMessages) {
                        MessageBox.Show("You have entered an invalid icon index.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return null;
                }
            } catch (Exception ex) {
                // Exceptions always produce a message box, even when SuppressErrorMessages is
                // true.
                MessageBox.Show(string.Format("GetIcon: {0}", ex.Message), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            } finally {
                // This runs on every path, including the early returns, and calls DestroyIcon on
                // whatever handle the shared static field then holds; a handle already destroyed
                // has been cleared from it, so none is destroyed twice.
                DestroyIcon(hDisplayIcon);
            }
        }
        /// <summary>
        /// Returns null on any failure. Otherwise it returns one string per icon in extraction
        /// order, each matching the image at the same position in TargetImageList.
        /// </summary>
        public static List<string> GetAllIcons(IntPtr TargetHandle, string TargetFile, ListView TargetListView, ImageList TargetImageList, bool SuppressErrorMessages = true) {
            try {
                if (!ExternalIconSource.Any(s => TargetFile.ToLower().EndsWith(s))) {
                    if (!SuppressErrorMessages) {
                        MessageBox.Show("You did not choose a exe/dll/cpl file.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return null;
                }
                if (!File.Exists(TargetFile)) {
                    if (!SuppressErrorMessages) {
                        MessageBox.Show("The exe/dll/cpl file does not exist.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return null;
                }
                List<string> TempList = new List<string>();
                // The list is cleared and attached before counting, so a later failure leaves the
                // view with an empty image list.
                TargetImageList.Images.Clear();
                TargetListView.SmallImageList = TargetImageList;
                TargetListView.LargeImageList = TargetImageList;
                var InputFileName = new StringBuilder(TargetFile);
                int intCount = GetNumberOfIcons(TargetFile);
                if (intCount == 0) {
                    if (!SuppressErrorMessages) {
                        MessageBox.Show("Found zero icons in \"" + Path.GetFileName(TargetFile) + "\".", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return null;
                }
                ushort iIconIndex = 0;
                // Runs once per counted icon; each handle is cloned, destroyed and cleared before
                // the clone is added with its index string as the key.
                for (iIconIndex = 0; iIconIndex < intCount; iIconIndex++) {
                    hDisplayIcon = ExtractAssociatedIcon(TargetHandle, InputFileName, out iIconIndex);
                    ImageListIcon = (Icon)Icon.FromHandle(hDisplayIcon).Clone();
                    DestroyIcon(hDisplayIcon);
                    hDisplayIcon = IntPtr.Zero;
                    TargetImageList.Images.Add(iIconIndex.ToString(), ImageListIcon);
                    TempList.Add(string.Format("{0}", iIconIndex));
                    //stop the resources be locked
                    ImageListIcon.Dispose();
                }
                return TempList;
            } catch (Exception ex) {
                // As in GetIcon, exceptions are shown whatever SuppressErrorMessages says.
                MessageBox.Show("GetAllIcons: " + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        #endregion
        #region Draw Checkboxed Background
        /// <summary>
        /// The colours apply only when a bitmap is built; a cached bitmap is returned unchanged
        /// whatever colours are passed.
        /// </summary>
        public static Image DrawCheckboard(Color DarkColor, Color LightColor) {
            if (CachedCheckerboard is not null && !Functions.ThemeChanged) {
                return CachedCheckerboard;
            }
            // Clearing the flag here makes the new bitmap the cache until the next theme change.
            Functions.ThemeChanged = false;
            // The 32x32 tile is split into a 16x16 grid of 2-pixel cells, and callers tile it as a
            // background.
            Bitmap DisposableCheckerboard32 = new Bitmap(32, 32);
            const int BoardSize = 2;
            using (Graphics CheckerboardDrawer = Graphics.FromImage(DisposableCheckerboard32)) {
                using (SolidBrush Darken = new SolidBrush(DarkColor)) {
                    CheckerboardDrawer.FillRectangle(Darken, new Rectangle(0, 0, 32, 32));
                }

                // Draw fine checkerboard
                for (int Width = 0; Width < 16; Width++) {
                    for (int Height = 0; Height < 16; Height++) {
                        // Cells whose row and column share parity get the light colour. For
                        // example, cell (0,0) covers pixels 0-1 and is light, while cell (1,0)
                        // stays dark.
                        if ((Height % 2 == 0 && Width % 2 == 0) || (Height % 2 != 0 && Width % 2 != 0)) {
                            using (SolidBrush Lighten = new SolidBrush(LightColor)) {
                                CheckerboardDrawer.FillRectangle(Lighten, new Rectangle(Width * BoardSize, Height * BoardSize, BoardSize, BoardSize));
                            }
                        }
                    }
                }
            }
            // The bitmap is kept for later calls, so callers must not dispose it.
            CachedCheckerboard = DisposableCheckerboard32;
            return CachedCheckerboard;
        }
        #endregion
        #endregion
    }
}
