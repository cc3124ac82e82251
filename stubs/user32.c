/* Stand-in for Windows' user32.dll, with the two functions Program calls to hide its console
 * window. No console window bears the program's title here, so FindWindow finds none and
 * ShowWindow changes nothing. Built by src/FFMpegWrapper.csproj as libuser32.so. */
#include <stddef.h>

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    return NULL;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    return 0;
}
