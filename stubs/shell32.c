/* Stand-in for shell32.dll (Windows): ExtractIcon, called by every form constructor as
 * Icon.FromHandle(ExtractIcon(0, exe, 0)). Returns a libgdiplus HICON (a plain program icon drawn here). */
#include <stdint.h>
#include <string.h>

typedef struct {
    uint32_t GdiplusVersion;
    void *DebugEventCallback;
    int32_t SuppressBackgroundThread;
    int32_t SuppressExternalCodecs;
} GdiplusStartupInput;

int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, uint8_t *scan0, void **bitmap);
int GdipCreateHICONFromBitmap(void *bitmap, void **hicon);
int GdipDisposeImage(void *image);

#define PixelFormat32bppARGB 0x26200A
#define GdiplusNotInitialized 18
#define ICON_SIZE 32

/* A dark rounded tile with a white "play" triangle, 32x32 ARGB. */
static void draw_icon(uint32_t *px)
{
    for (int y = 0; y < ICON_SIZE; y++)
        for (int x = 0; x < ICON_SIZE; x++) {
            int cx = x < 4 ? 4 - x : x > 27 ? x - 27 : 0, cy = y < 4 ? 4 - y : y > 27 ? y - 27 : 0;
            uint32_t c = (cx * cx + cy * cy > 16) ? 0x00000000u : 0xFF1E3A5Fu;
            /* triangle with corners (11,8), (11,24), (24,16) */
            int dy = y > 16 ? y - 16 : 16 - y;
            if (x >= 11 && x <= 24 && dy * 13 <= (24 - x) * 8)
                c = 0xFFFFFFFFu;
            px[y * ICON_SIZE + x] = c;
        }
}

void *ExtractIcon(int32_t hInst, const char *exeFileName, int32_t iconIndex)
{
    static uint32_t pixels[ICON_SIZE * ICON_SIZE];
    (void)hInst; (void)exeFileName; (void)iconIndex;
    void *bitmap = NULL, *hicon = NULL;

    draw_icon(pixels);
    int st = GdipCreateBitmapFromScan0(ICON_SIZE, ICON_SIZE, ICON_SIZE * 4, PixelFormat32bppARGB,
                                       (uint8_t *)pixels, &bitmap);
    if (st == GdiplusNotInitialized) {
        GdiplusStartupInput in = {1, NULL, 0, 0};
        uintptr_t token;
        GdiplusStartup(&token, &in, NULL);
        st = GdipCreateBitmapFromScan0(ICON_SIZE, ICON_SIZE, ICON_SIZE * 4, PixelFormat32bppARGB,
                                       (uint8_t *)pixels, &bitmap);
    }
    if (st != 0 || !bitmap)
        return NULL;
    if (GdipCreateHICONFromBitmap(bitmap, &hicon) != 0)
        hicon = NULL;
    GdipDisposeImage(bitmap);
    return hicon;
}
