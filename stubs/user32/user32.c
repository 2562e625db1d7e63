/* Stand-in for Windows' user32: the window calls the add-in makes (dragging a borderless form,
   bringing Excel's window to the front). Mono maps user32.dll here (xlAutoMacroCodeBuilder.dll.config);
   there is no Windows window manager, so each call does nothing and reports that it did no harm. */
#include <stdint.h>

int ReleaseCapture(void) { return 1; }

intptr_t SendMessage(intptr_t hWnd, int msg, intptr_t wParam, intptr_t lParam) { return 0; }

/* No window is ever found: 0 is the null handle. */
intptr_t FindWindow(const void *className, const void *windowName) { return 0; }

int SetForegroundWindow(intptr_t hWnd) { return 0; }
