/*
 * Stand-in for the Windows API that CRAP's NativeMethods imports (user32, shell32, kernel32,
 * ntdll, uxtheme, dwmapi). Windows is the host program; on Linux there is no window manager API,
 * shell icon store or desktop window manager behind these calls, so each export gives the answer
 * Windows gives when there is nothing to do. Built once per DLL name (libuser32.so, ...) so that
 * Mono finds it for "user32.dll" and the others on LD_LIBRARY_PATH.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

typedef uint16_t WCHAR;

/* user32 */

/* A registered message is 0xC000-0xFFFF and the same for the same (case-blind) name. */
int RegisterWindowMessage(const WCHAR *name)
{
    uint32_t hash = 2166136261u;
    for (; name && *name; name++) {
        WCHAR c = (*name >= 'a' && *name <= 'z') ? *name - 32 : *name;
        hash = (hash ^ c) * 16777619u;
    }
    return 0xC000 + (int)(hash % 0x4000);
}

/* No other window of this desktop can take the message; Windows still reports it as posted. */
int PostMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 1; }

/* The window is shown; the answer is "it was visible before". */
int ShowWindow(void *hwnd, int cmd) { return 1; }

intptr_t SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }

int DestroyIcon(void *icon) { return 1; }

/* kernel32: the handle of the running program. */
void *GetModuleHandle(const WCHAR *name) { return name ? NULL : dlopen(NULL, RTLD_LAZY); }

/* shell32: no icons are stored in files here, so every file has none. */
void *ExtractIcon(void *inst, const WCHAR *file, int index) { return NULL; }

void *ExtractAssociatedIcon(void *inst, WCHAR *path, uint16_t *index) { return NULL; }

/* uxtheme: themes are accepted (S_OK). Ordinals 135 and 136 are the preferred app mode and the
   menu theme flush. */
int SetWindowTheme(void *hwnd, const WCHAR *app, const WCHAR *idlist) { return 0; }

int SetPreferredAppMode(int mode) { return 0; }
__asm__(".globl \"#135\"\n.set \"#135\", SetPreferredAppMode");

void FlushMenuThemes(void) { }
__asm__(".globl \"#136\"\n.set \"#136\", FlushMenuThemes");

/* dwmapi: window attributes are accepted (S_OK). */
int DwmSetWindowAttribute(void *hwnd, int attribute, const void *value, int size) { return 0; }

/* ntdll: the host stands in for Windows 11 (10.0.22631), whose window corners the program sets. */
typedef struct {
    uint32_t size, major, minor, build, platform;
    WCHAR csd[128];
} OSVERSIONINFOW;

int RtlGetVersion(OSVERSIONINFOW *info)
{
    info->major = 10;
    info->minor = 0;
    info->build = 22631;
    info->platform = 2;
    memset(info->csd, 0, sizeof info->csd);
    return 0;
}
