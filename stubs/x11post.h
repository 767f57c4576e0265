/* Helper shared by the user32 and VideoConverterDLL stand-ins: posts a Windows-style message
 * to a Mono WinForms window (Control.Handle) as an X11 ClientMessage of type _SWF_PostMessageAtom. */
#ifndef X11POST_H
#define X11POST_H
#include <stdint.h>
__attribute__((visibility("hidden")))
int x11_post_message(uintptr_t hwnd, long msg, long wparam, long lparam);
#endif
