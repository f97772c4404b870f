/*
 * Stand-in for the Windows API function the clock-in screen (frmMarcaje) calls: user32.dll
 * HideCaret. Mono loads this library in its place through the <dllmap> entry in
 * Fentaria.Identity.exe.config; Win32.targets builds it with gcc into the program's output folder.
 */
#include <stdint.h>

/*
 * BOOL HideCaret(HWND hWnd). Mono's Windows Forms draws its own caret and gives no native way to
 * hide it, so this only answers as Windows would: TRUE for a window handle, FALSE for none.
 */
int HideCaret(intptr_t hWnd)
{
    return hWnd != 0;
}
