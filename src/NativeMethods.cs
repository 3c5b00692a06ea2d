/*
 * Gathers the Windows calls the program makes: a registered message for reaching a running
 * instance, icon extraction from files, dark or light theming of windows, controls and menus, a
 * check of the real OS build, and the COM types that open a shell link. The only state is
 * WM_SHOWME, set when the class is first touched. The theme helpers discard the native results, so
 * a failed call changes nothing and raises nothing. Menu theming needs the mode set before the
 * flush, which SetContextMenuDarkMode does in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// The Windows API calls of the program: user32, shell32, kernel32, ntdll, uxtheme and dwmapi,
    /// and the shell-link COM types used to read a dropped .lnk file.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Used as the window handle for PostMessage or SendMessage, this reaches every top-level
        /// window, so a registered message can find another process's window without knowing its
        /// handle.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;

        /// <summary>
        /// Posted by a second start to bring the running window forward.
        /// </summary>
        public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME_CRAP");

        private const int DWMWA_USE_IMMERSIVE_DARK_MODE = 20;
        private const int DWMWA_WINDOW_CORNER_PREFERENCE = 33;

        public enum DWM_WINDOW_CORNER_PREFERENCE
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        private enum PreferredAppMode
        {
            Default = 0,
            AllowDark = 1,
            ForceDark = 2,
            ForceLight = 3
        }

        /// <summary>
        /// Filled by RtlGetVersion. Field order, widths and the 128-character inline string must
        /// match the native layout, because dwOSVersionInfoSize is taken from Marshal.SizeOf of
        /// this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct OSVERSIONINFOEXW
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public ushort wServicePackMajor;
            public ushort wServicePackMinor;
            public ushort wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern int RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The icon handles returned by ExtractIcon and ExtractAssociatedIcon belong to the caller
        /// and stay allocated until they are passed here.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr GetModuleHandle(string lpModuleName);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr ExtractIcon(IntPtr hInst, string lpszExeFileName, int nIconIndex);

        /// <summary>
        /// The buffer is both input and output: the shell may write another path into it, so it
        /// needs spare capacity, and lpiIcon receives the index of the icon used.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, StringBuilder lpIconPath, out ushort lpiIcon);

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        /// <summary>
        /// Bound by export ordinal, so EntryPoint holds the ordinal and the C# name is only a
        /// label.
        /// </summary>
        [DllImport("uxtheme.dll", EntryPoint = "#135")]
        private static extern int SetPreferredAppMode(PreferredAppMode appMode);

        [DllImport("uxtheme.dll", EntryPoint = "#136")]
        private static extern void FlushMenuThemes();

        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attribute, ref int pvAttribute, int cbAttribute);

        [DllImport("ntdll.dll")]
        private static extern int RtlGetVersion(ref OSVERSIONINFOEXW versionInfo);

        public static void SetWindowCorners(IntPtr hWnd, DWM_WINDOW_CORNER_PREFERENCE preference)
        {
            int value = (int)preference;
            // The HRESULT is discarded, so a failed call is never reported.
            _ = DwmSetWindowAttribute(hWnd, DWMWA_WINDOW_CORNER_PREFERENCE, ref value, sizeof(int));
        }

        /// <summary>
        /// RtlGetVersion reports the real build, where Environment.OSVersion is capped by the
        /// application manifest.
        /// </summary>
        public static bool IsWindows11OrGreater(int build)
        {
            var versionInfo = new OSVERSIONINFOEXW { dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEXW)) };
            // A zero status means success, and any other status yields false without reading the
            // fields. Example: called with 22000 on a system that reports 10.0.19045, the build
            // test fails and the result is false; on 10.0.22631 it is true.
            return RtlGetVersion(ref versionInfo) == 0 && versionInfo.dwMajorVersion >= 10 && versionInfo.dwBuildNumber >= build;
        }

        public static void UseImmersiveDarkMode(IntPtr hWnd, bool enabled)
        {
            int value = enabled ? 1 : 0;
            _ = DwmSetWindowAttribute(hWnd, DWMWA_USE_IMMERSIVE_DARK_MODE, ref value, sizeof(int));
        }

        public static void SetContextMenuDarkMode(bool enabled)
        {
            // No window is passed, so this sets the mode for the whole process. Only the two
            // forced modes are used, so the result never follows the system setting.
            _ = SetPreferredAppMode(enabled ? PreferredAppMode.ForceDark : PreferredAppMode.ForceLight);
            // Must run after the mode change, so that cached menu theme data is dropped and the
            // next menu shown uses the new mode.
            FlushMenuThemes();
        }

        /// <summary>
        /// Gives the control and all its children the dark or the light Explorer theme, which
        /// colours their scroll bars and other native parts.
        /// </summary>
        public static void ThemeEveryControl(Control control, bool enabled)
        {
            // Reading Handle creates the native window if it does not exist yet. Controls added
            // after this call stay unthemed until it runs again.
            _ = SetWindowTheme(control.Handle, enabled ? "DarkMode_Explorer" : "Explorer", null);
            foreach (Control child in control.Controls)
            {
                ThemeEveryControl(child, enabled);
            }
        }

        public static void SetComboBoxMenuDarkMode(ComboBox comboBox, bool enabled)
        {
            _ = SetWindowTheme(comboBox.Handle, enabled ? "DarkMode_CFD" : "CFD", null);
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WIN32_FIND_DATAW
        {
            public uint dwFileAttributes;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
            public uint nFileSizeHigh;
            public uint nFileSizeLow;
            public uint dwReserved0;
            public uint dwReserved1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string cFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string cAlternateFileName;
        }

        /// <summary>
        /// COM binds these methods by vtable slot, not by name, so their order must not change and
        /// new ones can only follow the last. None is PreserveSig, so each failing HRESULT is
        /// thrown as an exception.
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F9-0000-0000-C000-000000000046")]
        public interface IShellLinkW
        {
            void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cchMaxPath, out WIN32_FIND_DATAW pfd, int fFlags);
            void GetIDList(out IntPtr ppidl);
            void SetIDList(IntPtr pidl);
            void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, int cchMaxName);
            void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);
            void GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cchMaxPath);
            void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);
            void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cchMaxPath);
            void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);
            void GetHotkey(out short pwHotkey);
            void SetHotkey(short wHotkey);
            void GetShowCmd(out int piShowCmd);
            void SetShowCmd(int iShowCmd);
            void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cchIconPath, out int piIcon);
        }

        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0000010b-0000-0000-C000-000000000046")]
        public interface IPersistFile
        {
            void GetClassID(out Guid pClassID);
            /// <summary>
            /// PreserveSig returns the raw HRESULT, so the two success codes S_OK and S_FALSE stay
            /// distinct instead of both returning normally.
            /// </summary>
            [PreserveSig]
            int IsDirty();
            /// <summary>
            /// A link is read by creating ShellLink, casting it to this interface and calling Load
            /// with the .lnk path before any IShellLinkW getter is used.
            /// </summary>
            void Load([MarshalAs(UnmanagedType.LPWStr)] string pszFileName, uint dwMode);
        }

        /// <summary>
        /// new ShellLink() creates the COM object from this CLSID, and casting it to IShellLinkW or
        /// IPersistFile goes through QueryInterface.
        /// </summary>
        [ComImport, Guid("00021401-0000-0000-C000-000000000046")]
        public class ShellLink
        {
        }
    }
}
