/* Stand-in for user32.dll (Windows): the calls the program makes - SendMessage (posted to the Mono window
 * through X11, see x11post.c), SetWindowPos and ReleaseCapture (nothing to do under Mono: they succeed),
 * DestroyIcon (frees the icon that shell32.c's ExtractIcon made). */
#include <stdint.h>
#include "x11post.h"

int GdipDisposeImage(void *image);

/* ffPlayer.NativeMethods.SendMessage(IntPtr, int, int, IntPtr): ParamLists.PlayVideo sends 1346 right after
 * Render, and MainForm.WndProc / Edit.DefWndProc handle it. Also the window-drag WM_SYSCOMMAND of
 * ApiFunction/UConut. Delivered as a posted message: returns 0 at once. */
intptr_t SendMessage(void *hwnd, int32_t msg, int32_t wparam, intptr_t lparam)
{
    x11_post_message((uintptr_t)hwnd, msg, wparam, (long)lparam);
    return 0;
}

/* Edit.Watermark.cs re-applies bounds that WinForms has already set: TRUE. */
int32_t SetWindowPos(void *hwnd, void *after, int32_t x, int32_t y, int32_t cx, int32_t cy, int32_t flags)
{
    (void)hwnd; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags;
    return 1;
}

/* Mono's WinForms releases the capture itself: TRUE. */
int32_t ReleaseCapture(void)
{
    return 1;
}

/* ParamLists.ExtractProgramIcon destroys the handle from ExtractIcon once it holds a copy; here that
 * handle is a libgdiplus image. TRUE when it was freed. */
int32_t DestroyIcon(void *hicon)
{
    return GdipDisposeImage(hicon) == 0;
}
