/*
 * Stand-in for the Windows user32.dll functions that the program's DllImports call, built as the
 * Linux shared object libuser32shim.so and reached from Mono through the dllmap entries in
 * App.config. A plain stand-in for the host's window manager, which is not rebuilt here: the
 * windows belong to Mono's Windows Forms and the X server, so these calls do nothing and succeed.
 *
 * Exports (the C# bool is a 4-byte int, 1 for true):
 *
 *   void SwitchToThisWindow(void *hWnd, int fAltTab)          UiSpace/SubStatusBar.cs
 *   int  GetCaretPos(POINT *lpPoint)                          Global/GUIHelp/UsrRichTextBox.cs
 *   int  AnimateWindow(void *hwnd, int dwTime, int dwFlags)   ASkin/UI/Animation/WinApi.cs
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o libuser32shim.so user32.c
 */
#include <stddef.h>
#include <stdint.h>

/* System.Drawing.Point, passed by ref. */
typedef struct
{
    int32_t x;
    int32_t y;
} POINT;

void SwitchToThisWindow(void *hWnd, int fAltTab)
{
    (void)hWnd;
    (void)fAltTab;
}

/* The caret position is not known here; it is given as 0,0. */
int GetCaretPos(POINT *lpPoint)
{
    if (lpPoint == NULL)
    {
        return 0;
    }
    lpPoint->x = 0;
    lpPoint->y = 0;
    return 1;
}

/* The window is neither animated nor shown or hidden (AW_ACTIVATE, AW_HIDE). */
int AnimateWindow(void *hwnd, int dwTime, int dwFlags)
{
    (void)hwnd;
    (void)dwTime;
    (void)dwFlags;
    return 1;
}
