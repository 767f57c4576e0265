/* Stand-in for ttsFLVPlayerMakerDll.dll, the Flash player maker (ffPlayer.NativeMethods, decorated names mapped by
 * dllentry): option blocks and their ad lists, and generateFLVPlayer writing a plain SWF stage plus cfg.xml. */
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include "native_surface.h"

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* Every media option made here, so that an ad being freed can be taken out of whichever list holds it
 * (managed code overwrites the ads' back pointers with its own values). */
static FPMUIMediaOption **medias;
static int media_count, media_cap;

/* ---------- create / free ---------- */

/* Each create stores the zero-filled block in *out and returns it (callers read one or the other). */
static void *make(size_t size, void **out)
{
    void *p = calloc(1, size);
    if (out)
        *out = p;
    return p;
}

void *createGenerateOption(FPMUIGenerateOption **out) { return make(sizeof(FPMUIGenerateOption), (void **)out); }
void *createGroupOption(FPMUIGroupOption **out) { return make(sizeof(FPMUIGroupOption), (void **)out); }
void *createPlayerOption(FPMUIPlayerOption **out) { return make(sizeof(FPMUIPlayerOption), (void **)out); }

void *createMediaOption(FPMUIGroupOption *group, FPMUIMediaOption **out)
{
    FPMUIMediaOption *m = make(sizeof *m, (void **)out);
    m->GroupOption = group;
    m->OverlayAdOptions = calloc(1, sizeof(LinkList));   /* walked unchecked: never NULL */
    m->InsertAdOptions = calloc(1, sizeof(LinkList));
    pthread_mutex_lock(&lock);
    if (media_count == media_cap) {
        media_cap = media_cap ? media_cap * 2 : 16;
        medias = realloc(medias, media_cap * sizeof *medias);
    }
    medias[media_count++] = m;
    pthread_mutex_unlock(&lock);
    return m;
}

static void list_append(LinkList *list, void *data)
{
    LinkNode *node = calloc(1, sizeof *node), **tail = &list->node;
    node->data = data;
    while (*tail)
        tail = &(*tail)->next;
    *tail = node;
    list->length++;
}

static int list_remove(LinkList *list, void *data)
{
    for (LinkNode **n = &list->node; *n; n = &(*n)->next)
        if ((*n)->data == data) {
            LinkNode *gone = *n;
            *n = gone->next;
            free(gone);
            list->length--;
            return 1;
        }
    return 0;
}

static void list_clear(LinkList *list)
{
    while (list->node) {
        LinkNode *next = list->node->next;
        free(list->node);
        list->node = next;
    }
    list->length = 0;
}

void *createInsertAdOption(FPMUIMediaOption *media, FPMUIInsertAdOption **out)
{
    FPMUIInsertAdOption *ad = make(sizeof *ad, (void **)out);
    ad->MediaOption = media;
    if (media) {
        pthread_mutex_lock(&lock);
        list_append(media->InsertAdOptions, ad);
        pthread_mutex_unlock(&lock);
    }
    return ad;
}

void *createMediaOverlayADOption(FPMUIMediaOption *media, FPMUIOverlayADOption **out)
{
    FPMUIOverlayADOption *ad = make(sizeof *ad, (void **)out);
    ad->MediaOption = media;
    if (media) {
        ad->GroupOption = media->GroupOption;
        pthread_mutex_lock(&lock);
        list_append(media->OverlayAdOptions, ad);
        pthread_mutex_unlock(&lock);
    }
    return ad;
}

/* Unlinks an ad from the list that holds it, frees it and clears the caller's pointer. */
static void free_ad(void **p, int overlay)
{
    if (!p || !*p)
        return;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < media_count; i++)
        if (list_remove(overlay ? medias[i]->OverlayAdOptions : medias[i]->InsertAdOptions, *p))
            break;
    pthread_mutex_unlock(&lock);
    free(*p);
    *p = NULL;
}

void freeInsertAdOption(FPMUIInsertAdOption **p) { free_ad((void **)p, 0); }

int freeOverlayADOption(FPMUIOverlayADOption **p)
{
    free_ad((void **)p, 1);
    return 0;
}

/* Converts (Slides) frees and remakes the group's media options while Customize may still hold the old
 * address (it caches MediaOptions[0] and writes to it later): the lists are emptied and the caller's
 * pointer cleared, but the block itself stays allocated. The ads stay with their other holders. */
void freeMediaOption(FPMUIMediaOption **p)
{
    if (!p || !*p)
        return;
    pthread_mutex_lock(&lock);
    list_clear((*p)->OverlayAdOptions);
    list_clear((*p)->InsertAdOptions);
    pthread_mutex_unlock(&lock);
    *p = NULL;
}

/* ---------- install path ---------- */

static char install_path[1024];

/* Program.Main passes the start folder; the plain player needs nothing from it. */
void setInstallPath(const char *path)
{
    snprintf(install_path, sizeof install_path, "%s", path ? path : "");
}

/* ---------- SWF ---------- */

typedef struct { uint8_t *b; size_t n; int bits; } Bits;

static void put_bits(Bits *w, uint32_t v, int count)
{
    for (int i = count - 1; i >= 0; i--) {
        if (w->bits == 0)
            w->b[w->n++] = 0;
        if (v >> i & 1)
            w->b[w->n - 1] |= 0x80 >> w->bits;
        w->bits = (w->bits + 1) & 7;
    }
}

static void put_u16(uint8_t *b, size_t *n, unsigned v) { b[(*n)++] = v & 0xFF; b[(*n)++] = v >> 8 & 0xFF; }

/* A short tag header: code and length (< 63). */
static void put_tag(uint8_t *b, size_t *n, unsigned code, unsigned len) { put_u16(b, n, code << 6 | len); }

/* An uncompressed SWF 10 of one frame: FileAttributes, SetBackgroundColor, an empty video display of the
 * stage size (DefineVideoStream, Sorenson H.263, 0 frames) placed at depth 1, ShowFrame, End. */
static int write_swf(const char *path, int width, int height, int r, int g, int b, float fps)
{
    uint8_t buf[96] = {'F', 'W', 'S', 10, 0, 0, 0, 0};
    Bits w = {buf, 8, 0};
    uint32_t xmax = (uint32_t)width * 20, ymax = (uint32_t)height * 20;   /* twips */
    int nbits = 1;
    while ((xmax >> (nbits - 1)) || (ymax >> (nbits - 1)))
        nbits++;
    put_bits(&w, nbits, 5);
    put_bits(&w, 0, nbits);
    put_bits(&w, xmax, nbits);
    put_bits(&w, 0, nbits);
    put_bits(&w, ymax, nbits);
    size_t n = w.n;
    unsigned rate = (unsigned)(fps * 256.0f + 0.5f);   /* 8.8 fixed point */
    put_u16(buf, &n, rate);
    put_u16(buf, &n, 1);                   /* frame count */
    put_tag(buf, &n, 69, 4);               /* FileAttributes: nothing special */
    buf[n++] = 0; buf[n++] = 0; buf[n++] = 0; buf[n++] = 0;
    put_tag(buf, &n, 9, 3);                /* SetBackgroundColor */
    buf[n++] = r; buf[n++] = g; buf[n++] = b;
    put_tag(buf, &n, 60, 10);              /* DefineVideoStream: id 1, frames, width, height, flags, codec */
    put_u16(buf, &n, 1);
    put_u16(buf, &n, 0);
    put_u16(buf, &n, width);
    put_u16(buf, &n, height);
    buf[n++] = 0;
    buf[n++] = 2;
    put_tag(buf, &n, 26, 5);               /* PlaceObject2: character 1 at depth 1 */
    buf[n++] = 0x02;
    put_u16(buf, &n, 1);
    put_u16(buf, &n, 1);
    put_tag(buf, &n, 1, 0);                /* ShowFrame */
    put_tag(buf, &n, 0, 0);                /* End */
    buf[4] = n & 0xFF; buf[5] = n >> 8 & 0xFF; buf[6] = n >> 16 & 0xFF; buf[7] = n >> 24 & 0xFF;

    FILE *f = fopen(path, "wb");
    if (!f)
        return -1;
    int ok = fwrite(buf, 1, n, f) == n;
    return fclose(f) == 0 && ok ? 0 : -1;
}

/* ---------- cfg.xml ---------- */

/* A field of an option struct, written as an attribute: i int, f float, s char[] (a path when p: '\' -> '/',
 * b: only its file name, as the player finds the files beside itself). */
typedef struct { const char *name; size_t off, size; char kind; } Field;

#define FI(T, f) {#f, offsetof(T, f), 0, 'i'}
#define FF(T, f) {#f, offsetof(T, f), 0, 'f'}
#define FS(T, f, k) {#f, offsetof(T, f), sizeof(((T *)0)->f), k}

static const Field player_fields[] = {
    FS(FPMUIPlayerOption, PlayerSkinPath, 'p'), FS(FPMUIPlayerOption, PreloaderSkinPath, 'p'),
    FS(FPMUIPlayerOption, EffectSkinPath, 'p'), FS(FPMUIPlayerOption, VideoListStyle, 's'),
    FI(FPMUIPlayerOption, isShowListAtFirst), FI(FPMUIPlayerOption, isShowListWhenPlaying),
    FI(FPMUIPlayerOption, isShowListAtEnd), FI(FPMUIPlayerOption, isHideMuteBtn), FI(FPMUIPlayerOption, ishideStopBtn),
    FI(FPMUIPlayerOption, isHideFullscreenBtn), FI(FPMUIPlayerOption, isHidePreNextBtn),
    FI(FPMUIPlayerOption, isHidePlaylistBtn), FI(FPMUIPlayerOption, isHidePlayingprocessBar),
    FI(FPMUIPlayerOption, isHideVolumeBar), FI(FPMUIPlayerOption, isHidePlayingTime), FI(FPMUIPlayerOption, PlaytimeStyle),
    FI(FPMUIPlayerOption, isPlayerOverMovie), FI(FPMUIPlayerOption, isVideoListOverMovie),
    FI(FPMUIPlayerOption, isSkinAutoHide), FI(FPMUIPlayerOption, isMouseAutoHide), FI(FPMUIPlayerOption, isSliderAutoHide),
    FI(FPMUIPlayerOption, HideDelay), FI(FPMUIPlayerOption, isMaintainAspectRatio), FI(FPMUIPlayerOption, isMute),
    FI(FPMUIPlayerOption, Volume), FS(FPMUIPlayerOption, PlayerAlign, 's'), FS(FPMUIPlayerOption, VideolistAlign, 's'),
    FI(FPMUIPlayerOption, isShowPlayer), FI(FPMUIPlayerOption, isAutoLoad), FI(FPMUIPlayerOption, isUnloadOnStop),
    FI(FPMUIPlayerOption, BufferTime), FI(FPMUIPlayerOption, isAutoRewind), FI(FPMUIPlayerOption, isAutoChooseNext),
    FI(FPMUIPlayerOption, isPauseAtFirstFrame), FI(FPMUIPlayerOption, isPauseAtLastFrame),
    FI(FPMUIPlayerOption, isSkipwatermark), FI(FPMUIPlayerOption, isSkipadvert),
    FS(FPMUIPlayerOption, BigPlayBtnAlign, 's'), FI(FPMUIPlayerOption, BigPlayBtnAlignLeft),
    FI(FPMUIPlayerOption, BigPlayBtnAlignTop), FI(FPMUIPlayerOption, BigPlayBtnWidth),
    FI(FPMUIPlayerOption, BigPlayBtnHeight), FI(FPMUIPlayerOption, isShowBigPlayBtn), FI(FPMUIPlayerOption, isShowReplay),
    FS(FPMUIPlayerOption, textReplay, 's'), FI(FPMUIPlayerOption, Preview_window_width),
    FI(FPMUIPlayerOption, Preview_window_height), FS(FPMUIPlayerOption, WaterURL, 's'), FF(FPMUIPlayerOption, Scale),
    FS(FPMUIPlayerOption, SwfCreateTime, 's'),
};

static const Field media_fields[] = {
    FS(FPMUIMediaOption, Caption, 's'), FS(FPMUIMediaOption, MediaFilename, 'b'),
    FS(FPMUIMediaOption, ImageFilename, 'b'), FI(FPMUIMediaOption, Width), FI(FPMUIMediaOption, Height),
    FS(FPMUIMediaOption, Options, 's'), FS(FPMUIMediaOption, ClickURL, 's'), FS(FPMUIMediaOption, ClickTarget, 's'),
    FS(FPMUIMediaOption, EndUrl, 's'), FS(FPMUIMediaOption, StyleOfTarget, 's'), FS(FPMUIMediaOption, EndTarget, 's'),
};

static const Field insert_fields[] = {
    FS(FPMUIInsertAdOption, Caption, 's'), FI(FPMUIInsertAdOption, Position), FI(FPMUIInsertAdOption, Duration),
    FI(FPMUIInsertAdOption, FileType), FS(FPMUIInsertAdOption, FilePath, 'b'), FS(FPMUIInsertAdOption, ClickURL, 's'),
    FS(FPMUIInsertAdOption, ClickTarget, 's'), FI(FPMUIInsertAdOption, isSound), FI(FPMUIInsertAdOption, isFadein),
    FI(FPMUIInsertAdOption, isFadeout), FS(FPMUIInsertAdOption, Options, 's'), FF(FPMUIInsertAdOption, FlvFrameRate),
    FI(FPMUIInsertAdOption, FlvWidth), FI(FPMUIInsertAdOption, FlvHeight), FS(FPMUIInsertAdOption, FontName, 's'),
    FS(FPMUIInsertAdOption, FontStyle, 's'), FI(FPMUIInsertAdOption, FontSize), FI(FPMUIInsertAdOption, FontX),
    FI(FPMUIInsertAdOption, FontY), FI(FPMUIInsertAdOption, FontR), FI(FPMUIInsertAdOption, FontG),
    FI(FPMUIInsertAdOption, FontB), FI(FPMUIInsertAdOption, BackgroundR), FI(FPMUIInsertAdOption, BackgroundG),
    FI(FPMUIInsertAdOption, BackgroundB),
};

static const Field overlay_fields[] = {
    FS(FPMUIOverlayADOption, Caption, 's'), FI(FPMUIOverlayADOption, Position), FI(FPMUIOverlayADOption, Duration),
    FI(FPMUIOverlayADOption, FileType), FS(FPMUIOverlayADOption, FilePath, 'b'), FS(FPMUIOverlayADOption, ClickURL, 's'),
    FS(FPMUIOverlayADOption, ClickTarget, 's'), FI(FPMUIOverlayADOption, isFadein), FI(FPMUIOverlayADOption, isFadeout),
    FS(FPMUIOverlayADOption, Origin, 's'), FI(FPMUIOverlayADOption, OffsetLeft), FI(FPMUIOverlayADOption, Offsettop),
    FI(FPMUIOverlayADOption, Width), FI(FPMUIOverlayADOption, Height), FI(FPMUIOverlayADOption, Transparency),
    FI(FPMUIOverlayADOption, isSound), FS(FPMUIOverlayADOption, Options, 's'), FI(FPMUIOverlayADOption, Swfwidth),
    FI(FPMUIOverlayADOption, Swfheight), FF(FPMUIOverlayADOption, FlvFrameRate), FI(FPMUIOverlayADOption, FlvWidth),
    FI(FPMUIOverlayADOption, FlvHeight), FS(FPMUIOverlayADOption, FontName, 's'), FI(FPMUIOverlayADOption, FontSize),
    FI(FPMUIOverlayADOption, FontR), FI(FPMUIOverlayADOption, FontG), FI(FPMUIOverlayADOption, FontB),
    FS(FPMUIOverlayADOption, FontStyle, 's'), FI(FPMUIOverlayADOption, AdScope),
};

#define COUNT(a) (sizeof a / sizeof *a)

static void xml_text(FILE *f, const char *s, size_t max, int path)
{
    for (size_t i = 0; i < max && s[i]; i++) {
        char c = s[i];
        switch (c) {
        case '&': fputs("&amp;", f); break;
        case '<': fputs("&lt;", f); break;
        case '>': fputs("&gt;", f); break;
        case '"': fputs("&quot;", f); break;
        case '\\': fputc(path ? '/' : c, f); break;
        default: fputc((unsigned char)c < 0x20 ? ' ' : c, f);
        }
    }
}

static void xml_fields(FILE *f, const void *base, const Field *fl, size_t n)
{
    for (size_t i = 0; i < n; i++) {
        const char *p = (const char *)base + fl[i].off;
        int32_t iv;
        float fv;
        fprintf(f, " %s=\"", fl[i].name);
        switch (fl[i].kind) {
        case 'i': memcpy(&iv, p, 4); fprintf(f, "%d", iv); break;
        case 'f': memcpy(&fv, p, 4); fprintf(f, "%g", fv); break;
        case 'b': {
            const char *name = p;
            for (size_t k = 0; k < fl[i].size && p[k]; k++)
                if (p[k] == '\\' || p[k] == '/')
                    name = p + k + 1;
            xml_text(f, name, fl[i].size - (name - p), 1);
            break;
        }
        default: xml_text(f, p, fl[i].size, fl[i].kind == 'p');
        }
        fputc('"', f);
    }
}

static int write_cfg(const char *path, const FPMUIGroupOption *g, int width, int height, int r, int gr, int b, float fps)
{
    FILE *f = fopen(path, "w");
    if (!f)
        return -1;
    const FPMUIPlayerOption *p = g->PlayerOption;
    const FPMUIGenerateOption *gen = g->GenerateOption;
    fprintf(f, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<config>\n");
    fprintf(f, "  <player width=\"%d\" height=\"%d\" bgcolor=\"#%02x%02x%02x\" framerate=\"%g\"",
            width, height, r, gr, b, fps);
    if (p)
        xml_fields(f, p, player_fields, COUNT(player_fields));
    fprintf(f, "/>\n  <register type=\"%d\" preview=\"%d\"/>\n", g->RegisterType, g->isPreview);
    if (gen)
        fprintf(f, "  <generate flv=\"%d\" swf=\"%d\" swftype=\"%d\" embedxml=\"%d\" html=\"%d\" thumbnail=\"%d\" "
                   "codebase=\"%d\"/>\n", gen->isGenerateFLV, gen->isGenerateSWF, gen->swfType, gen->isEmbedXml,
                gen->isGenerateHTML, gen->isGenerateThumbnail, gen->isEmbedCodebase);
    fprintf(f, "  <medialist>medialist.xml</medialist>\n  <playlist>\n");
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 120 && g->MediaOptions[i]; i++) {
        const FPMUIMediaOption *m = g->MediaOptions[i];
        fprintf(f, "    <playitem");
        xml_fields(f, m, media_fields, COUNT(media_fields));
        fprintf(f, ">\n");
        for (const LinkNode *n = m->InsertAdOptions ? m->InsertAdOptions->node : NULL; n; n = n->next) {
            const FPMUIInsertAdOption *ad = n->data;
            if (!ad || !ad->FilePath[0] || !ad->FileType)
                continue;
            fprintf(f, "      <advert kind=\"%s\"", ad->Position > 0 ? "tail" : "head");
            xml_fields(f, ad, insert_fields, COUNT(insert_fields));
            fprintf(f, "/>\n");
        }
        for (const LinkNode *n = m->OverlayAdOptions ? m->OverlayAdOptions->node : NULL; n; n = n->next) {
            const FPMUIOverlayADOption *ad = n->data;
            if (!ad || (!ad->Caption[0] && !ad->FilePath[0]))
                continue;
            fprintf(f, "      <overlay");
            xml_fields(f, ad, overlay_fields, COUNT(overlay_fields));
            fprintf(f, "/>\n");
        }
        fprintf(f, "    </playitem>\n");
    }
    pthread_mutex_unlock(&lock);
    fprintf(f, "  </playlist>\n</config>\n");
    return fclose(f) == 0 ? 0 : -1;
}

/* Converts, Previews, Customize: 0 = the player (g->OutputFilename) and cfg.xml beside it are written. */
int generateFLVPlayer(const FPMUIGroupOption *g)
{
    char out[1024], cfg[1100];
    if (!g)
        return -1;
    snprintf(out, sizeof out, "%.*s", (int)sizeof g->OutputFilename, g->OutputFilename);
    for (char *c = out; *c; c++)
        if (*c == '\\')
            *c = '/';
    if (!out[0])
        return -1;
    for (char *c = out + 1; *c; c++)   /* its folder, as mkdir -p */
        if (*c == '/') {
            *c = 0;
            mkdir(out, 0777);
            *c = '/';
        }
    const FPMUIPlayerOption *p = g->PlayerOption;
    const FPMUIMediaOption *m = g->MediaOptions[0];
    int w = p && p->Width > 0 ? p->Width : m && m->Width > 0 ? m->Width : 400;
    int h = p && p->Height > 0 ? p->Height : m && m->Height > 0 ? m->Height : 300;
    int r = p ? p->BackgroundR & 0xFF : 0, gr = p ? p->BackgroundG & 0xFF : 0, b = p ? p->BackgroundB & 0xFF : 0;
    float fps = p && p->FrameRate > 0 && p->FrameRate < 120 ? p->FrameRate : 25;

    const char *slash = strrchr(out, '/');
    snprintf(cfg, sizeof cfg, "%.*scfg.xml", slash ? (int)(slash - out + 1) : 0, out);
    if (write_swf(out, w, h, r, gr, b, fps) != 0 || write_cfg(cfg, g, w, h, r, gr, b, fps) != 0)
        return -1;
    return 0;
}
