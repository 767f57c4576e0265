/* Helper shared by the user32 and VideoConverterDLL stand-ins: posts a Windows-style message
 * to a Mono WinForms window (Control.Handle) as an X11 ClientMessage of type _SWF_PostMessageAtom. */
#include <X11/Xlib.h>
#include "x11post.h"

static int ignore_x_error(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

/* Mono's X11 driver turns this ClientMessage into a posted message {hwnd, msg, wParam, lParam}
 * for the window's WndProc. Returns 0 when sent, -1 without a display or window. A connection of
 * its own per call keeps it safe from any thread. */
int x11_post_message(uintptr_t hwnd, long msg, long wparam, long lparam)
{
    if (!hwnd)
        return -1;
    Display *d = XOpenDisplay(NULL);
    if (!d)
        return -1;
    /* Xlib's default error handler ends the process on BadWindow (a window already closed):
     * outside Mono (which sets its own handler) ignore errors while sending. */
    XErrorHandler cur = XSetErrorHandler(NULL);
    XErrorHandler dflt = XSetErrorHandler(cur);
    int own = (cur == dflt);
    if (own)
        XSetErrorHandler(ignore_x_error);

    XEvent ev = {0};
    ev.xclient.type = ClientMessage;
    ev.xclient.display = d;
    ev.xclient.window = (Window)hwnd;
    ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)hwnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wparam;
    ev.xclient.data.l[3] = lparam;
    XSendEvent(d, (Window)hwnd, False, NoEventMask, &ev);
    XSync(d, False);
    XCloseDisplay(d);
    if (own)
        XSetErrorHandler(dflt);
    return 0;
}
