/*
 * Stand-in for the two Windows API functions the clock-in screen (frmMarcaje) imports:
 * user32.dll HideCaret and kernel32.dll Beep. Mono loads this library in their place through
 * <dllmap> entries in Fentaria.Identity.exe.config; Win32.targets builds it with gcc into the
 * program's output folder.
 */
#include <stdint.h>
#include <stdio.h>
#include <time.h>

/*
 * BOOL HideCaret(HWND hWnd). Mono's Windows Forms draws its own caret and gives no native way to
 * hide it, so this only answers as Windows would: TRUE for a window handle, FALSE for none.
 */
int HideCaret(intptr_t hWnd)
{
    return hWnd != 0;
}

/*
 * BOOL Beep(DWORD dwFreq, DWORD dwDuration). Sounds the terminal bell (BEL on standard error) and,
 * like the Windows call, returns only after the given number of milliseconds. Frequencies outside
 * 37..32767 Hz are refused with FALSE, as on Windows.
 */
int Beep(uint32_t dwFreq, uint32_t dwDuration)
{
    struct timespec wait;

    if (dwFreq < 37 || dwFreq > 32767)
        return 0;
    fputc('\a', stderr);
    fflush(stderr);
    wait.tv_sec = dwDuration / 1000;
    wait.tv_nsec = (long)(dwDuration % 1000) * 1000000L;
    while (nanosleep(&wait, &wait) != 0)
        ;
    return 1;
}
