/* Stand-in for VideoConverterDLL.dll, the media engine (ffPlayer.NativeMethods): probing, thumbnails, snapshots and
 * FLV conversion are done by Debian's ffprobe/ffmpeg; the player is a play clock over the items' time spans. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <signal.h>
#include <spawn.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>
#include "native_surface.h"
#include "x11post.h"

extern char **environ;

#define MSG_CONVERTER_END 2025
#define RENDER_MEDIAITEM_SIZE 1001
#define RENDER_MEDIAITEM_COUNT 1002
#define RENDER_PTHREAD_FAILED 1003
#define PATH_BYTES 4096

enum { WATERMARK_IMAGE = 1, WATERMARK_TEXT = 2 };
enum { VIEW_ORIGINAL = 0, VIEW_16_9 = 1, VIEW_4_3 = 2, VIEW_FULL = 3 };
enum { EFFECT_EMBOSS = 1034, EFFECT_OLD_FILM = 1035, EFFECT_GRAY = 1036 };
enum { EFFECT_3D_RED_BLUE = 1071, EFFECT_3D_YELLOW_BLUE = 1073 };

/* ---------- strings and files ---------- */

/* UTF-16LE (at most n units, stops at NUL) to UTF-8; for paths '\' becomes '/'. */
static void u16_to_utf8(const uint16_t *s, long n, char *out, size_t size, int path)
{
    size_t o = 0;
    for (long i = 0; s && i < n && s[i]; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        }
        if (path && c == '\\')
            c = '/';
        unsigned char b[4];
        int k;
        if (c < 0x80) { b[0] = c; k = 1; }
        else if (c < 0x800) { b[0] = 0xC0 | c >> 6; b[1] = 0x80 | (c & 0x3F); k = 2; }
        else if (c < 0x10000) { b[0] = 0xE0 | c >> 12; b[1] = 0x80 | (c >> 6 & 0x3F); b[2] = 0x80 | (c & 0x3F); k = 3; }
        else { b[0] = 0xF0 | c >> 18; b[1] = 0x80 | (c >> 12 & 0x3F); b[2] = 0x80 | (c >> 6 & 0x3F); b[3] = 0x80 | (c & 0x3F); k = 4; }
        if (o + k >= size)
            break;
        memcpy(out + o, b, k);
        o += k;
    }
    out[o] = 0;
}

/* Creates the folders above a file path (mkdir -p of its directory). */
static void make_parent_dirs(const char *file)
{
    char buf[PATH_BYTES];
    snprintf(buf, sizeof buf, "%s", file);
    for (char *p = buf + 1; *p; p++)
        if (*p == '/') {
            *p = 0;
            mkdir(buf, 0777);
            *p = '/';
        }
}

static int file_nonempty(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && st.st_size > 0;
}

/* A growing argv for ffmpeg/ffprobe. */
typedef struct { char **v; int n, cap; } Args;

static void arg(Args *a, const char *fmt, ...)
{
    if (a->n + 2 > a->cap) {
        a->cap = a->cap ? a->cap * 2 : 64;
        a->v = realloc(a->v, a->cap * sizeof *a->v);
    }
    va_list ap;
    va_start(ap, fmt);
    if (vasprintf(&a->v[a->n], fmt, ap) < 0)
        a->v[a->n] = strdup("");
    va_end(ap);
    a->v[++a->n] = NULL;
}

/* Several literal arguments, NULL-terminated. */
static void lits(Args *a, ...)
{
    va_list ap;
    va_start(ap, a);
    for (const char *s; (s = va_arg(ap, const char *));)
        arg(a, "%s", s);
    va_end(ap);
}

static void args_free(Args *a)
{
    for (int i = 0; i < a->n; i++)
        free(a->v[i]);
    free(a->v);
    a->v = NULL;
    a->n = a->cap = 0;
}

/* ---------- child processes ---------- */

/* Starts argv[0] from PATH; stdin from /dev/null, stdout to out_fd (or /dev/null), stderr inherited. */
static pid_t spawn(char *const argv[], int out_fd)
{
    posix_spawn_file_actions_t fa;
    posix_spawnattr_t at;
    sigset_t none, dflt;
    pid_t pid;

    posix_spawn_file_actions_init(&fa);
    posix_spawn_file_actions_addopen(&fa, 0, "/dev/null", O_RDONLY, 0);
    if (out_fd >= 0)
        posix_spawn_file_actions_adddup2(&fa, out_fd, 1);
    else
        posix_spawn_file_actions_addopen(&fa, 1, "/dev/null", O_WRONLY, 0);
#if defined(__GLIBC__) && (__GLIBC__ > 2 || __GLIBC_MINOR__ >= 34)
    posix_spawn_file_actions_addclosefrom_np(&fa, 3);   /* not the host's X11 socket etc. */
#endif
    posix_spawnattr_init(&at);
    sigemptyset(&none);
    sigemptyset(&dflt);
    sigaddset(&dflt, SIGPIPE);
    sigaddset(&dflt, SIGINT);
    sigaddset(&dflt, SIGTERM);
    sigaddset(&dflt, SIGCHLD);
    posix_spawnattr_setsigmask(&at, &none);
    posix_spawnattr_setsigdefault(&at, &dflt);
    posix_spawnattr_setflags(&at, POSIX_SPAWN_SETSIGMASK | POSIX_SPAWN_SETSIGDEF);
    int rc = posix_spawnp(&pid, argv[0], &fa, &at, argv, environ);
    posix_spawn_file_actions_destroy(&fa);
    posix_spawnattr_destroy(&at);
    return rc == 0 ? pid : -1;
}

/* Exit code of the child; -1 if killed; -2 if someone else reaped it (the caller then checks its output). */
static int wait_child(pid_t pid)
{
    int st;
    pid_t r;
    do
        r = waitpid(pid, &st, 0);
    while (r < 0 && errno == EINTR);
    if (r < 0)
        return -2;
    return WIFEXITED(st) ? WEXITSTATUS(st) : -1;
}

/* Runs argv and returns its stdout (malloc'd, NUL-terminated) or NULL when it failed. */
static char *run_capture(char *const argv[])
{
    int fd[2];
    if (pipe2(fd, O_CLOEXEC) < 0)
        return NULL;
    pid_t pid = spawn(argv, fd[1]);
    close(fd[1]);
    if (pid < 0) {
        close(fd[0]);
        return NULL;
    }
    size_t len = 0, cap = 8192;
    char *buf = malloc(cap);
    ssize_t k;
    while ((k = read(fd[0], buf + len, cap - len - 1)) > 0 || (k < 0 && errno == EINTR))
        if (k > 0 && (len += k) + 1 >= cap)
            buf = realloc(buf, cap *= 2);
    close(fd[0]);
    buf[len] = 0;
    int rc = wait_child(pid);
    if (rc == 0 || (rc == -2 && len > 0))
        return buf;
    free(buf);
    return NULL;
}

/* Runs argv to the end; 0 when it succeeded and (if given) wrote a non-empty output file. */
static int run(char *const argv[], const char *output)
{
    pid_t pid = spawn(argv, -1);
    if (pid < 0)
        return -1;
    int rc = wait_child(pid);
    if (rc == -2)
        rc = 0;
    return rc == 0 && (!output || file_nonempty(output)) ? 0 : -1;
}

/* ---------- probing ---------- */

typedef struct {
    char type[16], codec[32], lang[16];
    int width, height, sar_n, sar_d, fr_n, fr_d, avg_n, avg_d;
    int sample_rate, channels, bits, is_default, attached_pic, rotation;
    double duration;
} Stream;

#define MAX_STREAMS 128

typedef struct {
    Stream s[MAX_STREAMS];
    int n;
    double duration;
} Probe;

static void unquote(char *v)
{
    size_t l = strlen(v);
    if (l >= 2 && v[0] == '"' && v[l - 1] == '"') {
        memmove(v, v + 1, l - 2);
        v[l - 2] = 0;
    }
}

/* ffprobe -of flat: lines such as streams.stream.0.width=320 and format.duration="3.000000". */
static int probe_file(const char *file, Probe *p)
{
    Args a = {0};
    lits(&a, "ffprobe", "-v", "error", "-of", "flat", "-show_entries", NULL);
    arg(&a, "format=duration:stream=index,codec_type,codec_name,width,height,sample_aspect_ratio,avg_frame_rate,"
            "r_frame_rate,sample_rate,channels,bits_per_sample,duration:stream_disposition=default,attached_pic:"
            "stream_tags=language,rotate:stream_side_data=rotation");
    arg(&a, "file:%s", file);
    char *out = run_capture(a.v);
    args_free(&a);
    memset(p, 0, sizeof *p);
    if (!out)
        return -1;
    for (char *line = strtok(out, "\n"); line; line = strtok(NULL, "\n")) {
        char *eq = strchr(line, '=');
        if (!eq)
            continue;
        *eq = 0;
        char *v = eq + 1;
        unquote(v);
        int idx, off = 0;
        if (!strcmp(line, "format.duration")) {
            p->duration = atof(v);
        } else if (sscanf(line, "streams.stream.%d.%n", &idx, &off) == 1 && off > 0 && idx >= 0 && idx < MAX_STREAMS) {
            Stream *s = &p->s[idx];
            const char *k = line + off;
            if (idx + 1 > p->n)
                p->n = idx + 1;
            if (!strcmp(k, "codec_type")) snprintf(s->type, sizeof s->type, "%s", v);
            else if (!strcmp(k, "codec_name")) snprintf(s->codec, sizeof s->codec, "%s", v);
            else if (!strcmp(k, "width")) s->width = atoi(v);
            else if (!strcmp(k, "height")) s->height = atoi(v);
            else if (!strcmp(k, "sample_aspect_ratio")) sscanf(v, "%d:%d", &s->sar_n, &s->sar_d);
            else if (!strcmp(k, "r_frame_rate")) sscanf(v, "%d/%d", &s->fr_n, &s->fr_d);
            else if (!strcmp(k, "avg_frame_rate")) sscanf(v, "%d/%d", &s->avg_n, &s->avg_d);
            else if (!strcmp(k, "sample_rate")) s->sample_rate = atoi(v);
            else if (!strcmp(k, "channels")) s->channels = atoi(v);
            else if (!strcmp(k, "bits_per_sample")) s->bits = atoi(v);
            else if (!strcmp(k, "duration")) s->duration = atof(v);
            else if (!strcmp(k, "disposition.default")) s->is_default = atoi(v);
            else if (!strcmp(k, "disposition.attached_pic")) s->attached_pic = atoi(v);
            else if (!strcmp(k, "tags.language")) snprintf(s->lang, sizeof s->lang, "%s", v);
            else if (!strcmp(k, "tags.rotate") || (strstr(k, "side_data") && strstr(k, ".rotation")))
                s->rotation = atoi(v);
        }
    }
    free(out);
    return p->n > 0 ? 0 : -1;
}

/* Fills a MediaInfo from a probe; returns the index of the video stream or -1. */
static int fill_media_info(const Probe *p, MediaInfo *mi)
{
    int video = -1;
    double dur = p->duration;
    memset(mi, 0, sizeof *mi);
    for (int i = 0; i < p->n; i++) {
        const Stream *s = &p->s[i];
        if (s->duration > dur)
            dur = s->duration;
        if (!strcmp(s->type, "video") && !s->attached_pic && video < 0 && s->width > 0) {
            video = i;
            int w = s->width, h = s->height, dw = w, dh = h;
            if (s->sar_n > 0 && s->sar_d > 0 && s->sar_n != s->sar_d)
                dw = (int)((int64_t)w * s->sar_n / s->sar_d) & ~1;
            if (s->rotation % 180 != 0) {   /* ffmpeg turns such frames upright when decoding */
                int t = w; w = h; h = t;
                t = dw; dw = dh; dh = t;
            }
            mi->m_bVideoStream = 1;
            mi->m_Width = dw;
            mi->m_Height = dh;
            mi->m_CodecWidth = w;
            mi->m_CodecHeight = h;
            mi->m_FrameRateNum = s->avg_n > 0 && s->avg_d > 0 ? s->avg_n : s->fr_n;
            mi->m_FrameRateDen = s->avg_n > 0 && s->avg_d > 0 ? s->avg_d : s->fr_d;
        } else if (!strcmp(s->type, "audio") && mi->m_AudioSteamCnt < 99) {
            AudioStremInfo *ai = &mi->m_AudioStreamInfo[mi->m_AudioSteamCnt];
            snprintf(ai->m_audioStreamName, sizeof ai->m_audioStreamName, "Audio %d (%s%s%s)",
                     mi->m_AudioSteamCnt + 1, s->codec, s->lang[0] ? ", " : "", s->lang);
            ai->m_audioSteamId = i;
            ai->m_bAudioStream = 1;
            ai->m_SampleRate = s->sample_rate;
            ai->m_nChannel = s->channels;
            ai->m_BitsPerSample = s->bits > 0 ? s->bits : 16;
            if (s->is_default && mi->m_defaultAudioStream == 0 && !mi->m_AudioStreamInfo[0].m_bAudioStream)
                mi->m_defaultAudioStream = mi->m_AudioSteamCnt;
            mi->m_AudioSteamCnt++;
        }
    }
    mi->m_Duration = (int64_t)(dur * 1000000.0);
    mi->m_Seekable = 1;
    return video;
}

/* Writes one picture (format from the path's extension) of `file` at `us`, scaled to w x h and cropped when
 * asked; a black picture when the file has no video. */
static int write_frame(const char *file, int has_video, int64_t us, int w, int h, const int *crop, const char *out)
{
    Args a = {0};
    make_parent_dirs(out);
    lits(&a, "ffmpeg", "-hide_banner", "-nostdin", "-loglevel", "error", "-y", NULL);
    if (has_video) {
        arg(&a, "-ss");
        arg(&a, "%.6f", us / 1000000.0);
        arg(&a, "-i");
        arg(&a, "file:%s", file);
        if (crop)
            arg(&a, "-vf"), arg(&a, "scale=%d:%d,setsar=1,crop=%d:%d:%d:%d", w, h, crop[2], crop[3], crop[0], crop[1]);
        else
            arg(&a, "-vf"), arg(&a, "scale=%d:%d,setsar=1", w, h);
    } else {
        lits(&a, "-f", "lavfi", "-i", NULL);
        arg(&a, "color=c=black:s=%dx%d", w > 0 ? w : 320, h > 0 ? h : 240);
    }
    lits(&a, "-frames:v", "1", "-an", "-q:v", "2", "-update", "1", NULL);
    arg(&a, "file:%s", out);
    int rc = run(a.v, out);
    args_free(&a);
    return rc;
}

static __thread MediaInfo probed;   /* the library owns what *out points to; callers copy it at once */

static int get_media_info(const uint16_t *file16, const uint16_t *thumb16, MediaInfo **out, int64_t at)
{
    char file[PATH_BYTES], thumb[PATH_BYTES];
    Probe *p = malloc(sizeof *p);
    if (out)
        *out = &probed;
    u16_to_utf8(file16, PATH_BYTES, file, sizeof file, 1);
    u16_to_utf8(thumb16, PATH_BYTES, thumb, sizeof thumb, 1);
    if (!p || !file[0] || probe_file(file, p) != 0) {
        free(p);
        memset(&probed, 0, sizeof probed);
        return -1;
    }
    int video = fill_media_info(p, &probed);
    free(p);
    if (thumb[0]) {
        /* a list-sized picture: at most 640 wide, display aspect kept */
        int w = probed.m_Width > 0 ? probed.m_Width : 320, h = probed.m_Height > 0 ? probed.m_Height : 240;
        if (w > 640) {
            h = (int)((int64_t)h * 640 / w);
            w = 640;
        }
        w &= ~1;
        h &= ~1;
        if (at < 0)
            at = probed.m_Duration > 2000000 ? 1000000 : probed.m_Duration / 2;
        if (write_frame(file, video >= 0, at, w, h, NULL, thumb) != 0 && write_frame(file, 0, 0, w, h, NULL, thumb) != 0)
            return -1;
        snprintf(probed.m_Thumbnail, sizeof probed.m_Thumbnail, "%.259s", thumb);
    }
    return 0;
}

/* MainForm (Load, AddMediaItem), Customize.7: 0 = success, else "File fails to import." */
int VideoConverter_GetMediaInfo(const uint16_t *file, const uint16_t *thumbPath, MediaInfo **out, int videodisable)
{
    (void)videodisable;
    return get_media_info(file, thumbPath, out, -1);
}

/* MainForm.GetNewImage: the frame at timeUs becomes the thumbnail. */
int VideoConverter_GetMediaInfo2(const uint16_t *file, const uint16_t *thumbPath, MediaInfo **out, int64_t timeUs)
{
    return get_media_info(file, thumbPath, out, timeUs < 0 ? 0 : timeUs);
}

/* ---------- item geometry shared by the player and the converter ---------- */

static int64_t item_span(const MediaItem *m)
{
    int64_t d = m->m_MediaEndPos - m->m_MediaStartPos;
    if (d <= 0)
        d = m->m_Info.m_Duration - m->m_MediaStartPos;
    return d > 0 ? d : 0;
}

/* The item's crop rectangle (display coordinates) when it cuts something off, else NULL. */
static const int *item_crop(const MediaItem *m, int *c)
{
    int W = m->m_Info.m_Width, H = m->m_Info.m_Height;
    c[0] = m->m_cropX < 0 ? 0 : m->m_cropX;
    c[1] = m->m_cropY < 0 ? 0 : m->m_cropY;
    c[2] = m->m_cropW;
    c[3] = m->m_cropH;
    if (W <= 0 || H <= 0 || c[2] <= 0 || c[3] <= 0)
        return NULL;
    if (c[0] + c[2] > W) c[2] = W - c[0];
    if (c[1] + c[3] > H) c[3] = H - c[1];
    c[2] &= ~1;
    c[3] &= ~1;
    if (c[2] <= 0 || c[3] <= 0 || (c[0] == 0 && c[1] == 0 && c[2] >= (W & ~1) && c[3] >= (H & ~1)))
        return NULL;
    return c;
}

/* ---------- the player: a play clock over the items' time spans ---------- */

static pthread_mutex_t play_lock = PTHREAD_MUTEX_INITIALIZER;
static const MediaItem *play_items;   /* live array: managed code keeps rewriting it */
static int play_count, play_state;    /* 0 stopped, 1 playing, 2 paused */
static int64_t play_base, play_t0;    /* position at play_t0 (monotonic us) */
static int play_volume = 100, play_crop[4];
static uintptr_t play_hmsg;

static int64_t now_us(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000000 + ts.tv_nsec / 1000;
}

static int64_t play_total_locked(void)
{
    int64_t t = 0;
    for (int i = 0; play_items && i < play_count; i++)
        t += item_span(&play_items[i]);
    return t;
}

static int64_t play_pos_locked(void)
{
    if (play_state == 0)
        return 0;
    int64_t p = play_base + (play_state == 1 ? now_us() - play_t0 : 0), t = play_total_locked();
    return p > t ? t : p < 0 ? 0 : p;
}

/* ParamLists.PlayVideo from MainForm (Player_Panel) and Edit (Original/Output panels). Draws nothing. */
int VideoConverter_Render(const MediaItem *items, void *parent, int w, int h, int count, void *cropParent, int cw, int ch)
{
    (void)parent; (void)w; (void)h; (void)cropParent; (void)cw; (void)ch;
    if (!items || count <= 0)
        return RENDER_MEDIAITEM_COUNT;
    if (items[0].m_cbsize != (int32_t)sizeof(MediaItem))
        return RENDER_MEDIAITEM_SIZE;
    pthread_mutex_lock(&play_lock);
    play_items = items;
    play_count = count;
    play_state = 1;
    play_base = 0;
    play_t0 = now_us();
    pthread_mutex_unlock(&play_lock);
    return 0;
}

void VideoConverter_SetMsgHWND(void *hwnd)
{
    pthread_mutex_lock(&play_lock);
    play_hmsg = (uintptr_t)hwnd;   /* no player messages are sent by this stand-in */
    pthread_mutex_unlock(&play_lock);
}

int VideoConverter_Pause(void)
{
    pthread_mutex_lock(&play_lock);
    if (play_state == 1) {
        play_base = play_pos_locked();
        play_state = 2;
    }
    pthread_mutex_unlock(&play_lock);
    return 0;
}

int VideoConverter_Resume(void)
{
    pthread_mutex_lock(&play_lock);
    if (play_state == 2) {
        play_t0 = now_us();
        play_state = 1;
    }
    pthread_mutex_unlock(&play_lock);
    return 0;
}

int64_t VideoConverter_GetCurrentTime(void)
{
    pthread_mutex_lock(&play_lock);
    int64_t p = play_pos_locked();
    pthread_mutex_unlock(&play_lock);
    return p;
}

int64_t VideoConverter_GetDuration(void)
{
    pthread_mutex_lock(&play_lock);
    int64_t t = play_state ? play_total_locked() : 0;
    pthread_mutex_unlock(&play_lock);
    return t;
}

/* 0 = done (ParamLists.SetPlayTime checks it); -1 when nothing plays. */
int VideoConverter_RenderSeek(int64_t us)
{
    int rc = -1;
    pthread_mutex_lock(&play_lock);
    if (play_state) {
        int64_t t = play_total_locked();
        play_base = us < 0 ? 0 : us > t ? t : us;
        play_t0 = now_us();
        rc = 0;
    }
    pthread_mutex_unlock(&play_lock);
    return rc;
}

int VideoConverter_Render_SetVolume(int volume)
{
    pthread_mutex_lock(&play_lock);
    play_volume = volume;
    pthread_mutex_unlock(&play_lock);
    return 0;
}

int VideoConverter_Render_SetCrop(int x, int y, int w, int h)
{
    pthread_mutex_lock(&play_lock);
    play_crop[0] = x; play_crop[1] = y; play_crop[2] = w; play_crop[3] = h;
    pthread_mutex_unlock(&play_lock);
    return 0;
}

/* ParamLists.ClipPicture <- MainForm snapshot: the frame at the clock's time. */
int VideoConverter_GetCurrentBitmap2(const uint16_t *path16)
{
    char out[PATH_BYTES], file[PATH_BYTES];
    int crop[4], w = 0, h = 0, video = 0;
    const int *c = NULL;
    int64_t at = -1;
    if (!path16 || !path16[0])
        return -1;
    u16_to_utf8(path16, PATH_BYTES, out, sizeof out, 1);   /* a pinned string: it ends in a NUL */

    pthread_mutex_lock(&play_lock);
    int64_t pos = play_pos_locked();
    for (int i = 0; play_state && i < play_count; i++) {
        const MediaItem *m = &play_items[i];
        int64_t s = item_span(m);
        if (pos < s || i == play_count - 1) {
            at = m->m_MediaStartPos + (pos < s ? pos : s);
            u16_to_utf8(m->m_FileName, 260, file, sizeof file, 1);
            w = m->m_Info.m_Width;
            h = m->m_Info.m_Height;
            video = m->m_Info.m_bVideoStream && !m->m_VideoDisable;
            c = item_crop(m, crop);
            break;
        }
        pos -= s;
    }
    pthread_mutex_unlock(&play_lock);
    if (at < 0)
        return -1;
    return write_frame(file, video, at, w > 0 ? w & ~1 : 320, h > 0 ? h & ~1 : 240, c, out) == 0 ? 0 : -1;
}

/* ---------- conversion ---------- */

typedef struct {
    MediaItem *items;
    int count;
    ConvertOption opt;
    uintptr_t hmsg;
} ConvertJob;

static pthread_mutex_t conv_lock = PTHREAD_MUTEX_INITIALIZER;
static pid_t conv_pid;
static int conv_busy, conv_aborted;

/* Bitrates may come in bit/s or kbit/s: small numbers are kbit/s. */
static int bitrate_bps(int v)
{
    return v <= 0 ? 0 : v < 10000 ? v * 1000 : v;
}

/* Strips what the filter-graph syntax would read as its own. */
static void filter_safe(char *s)
{
    for (char *p = s; *p; p++)
        if (strchr("'\\:,;[]=", *p))
            *p = ' ';
}

/* The view box for the output: Original keeps the picture's aspect, Full stretches, 16:9 / 4:3 force one. */
static void view_filter(FILE *g, int view, int W, int H)
{
    int an = view == VIEW_16_9 ? 16 : 4, ad = view == VIEW_16_9 ? 9 : 3;
    if (view == VIEW_FULL) {
        fprintf(g, ",scale=%d:%d", W, H);
    } else if (view == VIEW_16_9 || view == VIEW_4_3) {
        int bw = W, bh = (int)((int64_t)W * ad / an);
        if (bh > H) {
            bh = H;
            bw = (int)((int64_t)H * an / ad);
        }
        fprintf(g, ",scale=%d:%d,pad=%d:%d:(ow-iw)/2:(oh-ih)/2", bw & ~1, bh & ~1, W, H);
    } else {
        fprintf(g, ",scale=%d:%d:force_original_aspect_ratio=decrease,scale=trunc(iw/2)*2:trunc(ih/2)*2,"
                   "pad=%d:%d:(ow-iw)/2:(oh-ih)/2", W, H, W, H);
    }
    fprintf(g, ",setsar=1");
}

/* Builds the ffmpeg command line of a job into a; tmp is a scratch folder for text watermarks. */
static void build_convert(const ConvertJob *job, const char *tmp, Args *a, char *outfile, size_t outsz)
{
    const ConvertOption *o = &job->opt;
    const MediaItem *first = &job->items[0];
    char *graph = NULL;
    size_t graph_len = 0;
    FILE *g = open_memstream(&graph, &graph_len);
    int nin = 0;

    u16_to_utf8(o->outfile, 256, outfile, outsz, 1);
    int W = o->width > 0 ? o->width : first->m_Info.m_CodecWidth > 0 ? first->m_Info.m_CodecWidth : 320;
    int H = o->height > 0 ? o->height : first->m_Info.m_CodecHeight > 0 ? first->m_Info.m_CodecHeight : 240;
    W &= ~1;
    H &= ~1;
    int fr_n = o->frame_den, fr_d = o->frame_num;   /* fps = frame_den / frame_num */
    if (fr_n <= 0 || fr_d <= 0) {
        fr_n = first->m_Info.m_FrameRateNum > 0 ? first->m_Info.m_FrameRateNum : 25;
        fr_d = first->m_Info.m_FrameRateDen > 0 ? first->m_Info.m_FrameRateDen : 1;
    }
    char format[64], vcodec[64], acodec[64];
    u16_to_utf8(o->format, 64, format, sizeof format, 0);
    u16_to_utf8(o->vcodec, 64, vcodec, sizeof vcodec, 0);
    u16_to_utf8(o->acodec, 64, acodec, sizeof acodec, 0);
    int is_flv = !format[0] || !strcasecmp(format, "flv");
    if (!vcodec[0])
        strcpy(vcodec, "flv");
    if (!acodec[0] || !strcasecmp(acodec, "mp3"))
        strcpy(acodec, "libmp3lame");
    int audio = o->audio_disable != 1 && o->audio_bitrate >= 0;
    int rate = o->audio_sample_rate > 0 ? o->audio_sample_rate : 22050;
    if (is_flv && strstr(acodec, "mp3"))   /* FLV carries MP3 at 44.1, 22.05 or 11.025 kHz only */
        rate = rate >= 33000 ? 44100 : rate >= 16000 ? 22050 : 11025;
    int channels = o->audio_channels == 1 ? 1 : 2;
    const char *layout = channels == 1 ? "mono" : "stereo";

    lits(a, "ffmpeg", "-hide_banner", "-nostdin", "-loglevel", "error", "-y", NULL);

    for (int i = 0; i < job->count; i++) {
        const MediaItem *m = &job->items[i];
        const MediaInfo *mi = &m->m_Info;
        const WatermarkInfo *wm = &m->m_watermarkInfo;
        char file[PATH_BYTES], extra[PATH_BYTES];
        int crop[4];
        double D = item_span(m) / 1000000.0;
        int has_video = mi->m_bVideoStream && !m->m_VideoDisable;
        int astream = m->m_audioStreamIndex >= 0 && m->m_audioStreamIndex < mi->m_AudioSteamCnt ? m->m_audioStreamIndex : 0;
        int has_audio = audio && !m->m_AudioDisable && mi->m_AudioSteamCnt > 0 && mi->m_AudioStreamInfo[astream].m_bAudioStream;
        int fin = -1;

        u16_to_utf8(m->m_FileName, 260, file, sizeof file, 1);
        if (has_video || has_audio) {
            arg(a, "-ss");
            arg(a, "%.6f", m->m_MediaStartPos / 1000000.0);
            arg(a, "-t");
            arg(a, "%.6f", D);
            arg(a, "-i");
            arg(a, "file:%s", file);
            fin = nin++;
        }

        /* video */
        if (has_video) {
            int DW = mi->m_Width & ~1, DH = mi->m_Height & ~1;
            fprintf(g, "[%d:v:0]setpts=PTS-STARTPTS", fin);
            if (DW > 0 && DH > 0)
                fprintf(g, ",scale=%d:%d,setsar=1", DW, DH);   /* crop and watermark use display pixels */
            double opacity = (255 - (wm->transparency < 0 ? 0 : wm->transparency > 255 ? 255 : wm->transparency)) / 255.0;
            if (wm->watermartType == WATERMARK_IMAGE && wm->water_W > 0 && wm->water_H > 0) {
                u16_to_utf8(wm->imagePath, 260, extra, sizeof extra, 1);
                if (file_nonempty(extra)) {
                    lits(a, "-loop", "1", "-i", NULL);
                    arg(a, "file:%s", extra);
                    int win = nin++;
                    fprintf(g, "[pre%d];[%d:v:0]scale=%d:%d,format=rgba", i, win, wm->water_W, wm->water_H);
                    if (wm->m_RotateAngle % 360)
                        fprintf(g, ",rotate=-%d*PI/180:ow=rotw(%d*PI/180):oh=roth(%d*PI/180):c=none",
                                wm->m_RotateAngle, wm->m_RotateAngle, wm->m_RotateAngle);
                    if (wm->m_RotateFlip_X) fprintf(g, ",hflip");
                    if (wm->m_RotateFlip_Y) fprintf(g, ",vflip");
                    fprintf(g, ",colorchannelmixer=aa=%.3f[wm%d];[pre%d][wm%d]overlay=%d:%d:shortest=1",
                            opacity, i, i, i, wm->water_X, wm->water_Y);
                }
            } else if (wm->watermartType == WATERMARK_TEXT) {
                char text[2048 * 3 + 1], font[128], tf[PATH_BYTES];
                u16_to_utf8(wm->waterText, 2048, text, sizeof text, 0);
                u16_to_utf8(wm->fontInfo.fontName, 30, font, sizeof font, 0);
                filter_safe(font);
                snprintf(tf, sizeof tf, "%s/text%d.txt", tmp, i);
                FILE *t = text[0] ? fopen(tf, "w") : NULL;
                if (t) {
                    fputs(text, t);
                    fclose(t);
                    uint32_t col = wm->fontInfo.fontColor;
                    int size = wm->fontInfo.fontSize > 0 ? wm->fontInfo.fontSize : 24;
                    if (wm->water_H > 0 && size > wm->water_H)
                        size = wm->water_H;
                    fprintf(g, ",drawtext=textfile=%s:font=%s:fontsize=%d:fontcolor=0x%06X@%.3f:x=%d:y=%d",
                            tf, font[0] ? font : "Sans", size, col & 0xFFFFFF, opacity, wm->water_X, wm->water_Y);
                }
            }
            const int *c = item_crop(m, crop);
            if (c)
                fprintf(g, ",crop=%d:%d:%d:%d", c[2], c[3], c[0], c[1]);
            switch (((m->m_RotateAngle % 360) + 360) % 360) {
            case 90: fprintf(g, ",transpose=cclock"); break;   /* the program's angles turn counter-clockwise */
            case 180: fprintf(g, ",hflip,vflip"); break;
            case 270: fprintf(g, ",transpose=clock"); break;
            }
            if (m->m_RotateFlip_X) fprintf(g, ",hflip");
            if (m->m_RotateFlip_Y) fprintf(g, ",vflip");
            if (m->m_brightness || m->m_Contrast || m->m_satruation)   /* each -200..200, 0 = unchanged */
                fprintf(g, ",eq=brightness=%.3f:contrast=%.3f:saturation=%.3f",
                        m->m_brightness / 400.0, 1 + m->m_Contrast / 200.0, 1 + m->m_satruation / 200.0);
            if (m->m_EffectID == EFFECT_GRAY)
                fprintf(g, ",hue=s=0");
            else if (m->m_EffectID == EFFECT_EMBOSS)
                fprintf(g, ",convolution=-2 -1 0 -1 1 1 0 1 2:0 0 0 0 1 0 0 0 0:0 0 0 0 1 0 0 0 0:0 0 0 0 1 0 0 0 0");
            else if (m->m_EffectID == EFFECT_OLD_FILM)
                fprintf(g, ",colorchannelmixer=.393:.769:.189:0:.349:.686:.168:0:.272:.534:.131,noise=alls=20:allf=t");
            if (m->m_EffectID_3d >= EFFECT_3D_RED_BLUE && m->m_EffectID_3d <= EFFECT_3D_YELLOW_BLUE) {
                /* anaglyph of the picture and the picture shifted by the depth (-20..20 px) as a stereo pair */
                int d = m->m_pEffectArgs_3D.arg1, s = abs(d);
                static const char *const glasses[] = { "arbg", "argg", "aybg" };
                fprintf(g, ",split[l%d][r%d];[r%d]crop=iw-%d:ih:%d:0,pad=iw+%d:ih:%d:0[s%d];[l%d][s%d]hstack,stereo3d=sbsl:%s",
                        i, i, i, s, d < 0 ? s : 0, s, d > 0 ? s : 0, i, i, i, glasses[m->m_EffectID_3d - EFFECT_3D_RED_BLUE]);
            }
            view_filter(g, m->m_ViewType, W, H);
            fprintf(g, ",fps=%d/%d,format=yuv420p", fr_n, fr_d);
        } else {
            fprintf(g, "color=c=black:s=%dx%d:r=%d/%d:d=%.6f,format=yuv420p,setsar=1", W, H, fr_n, fr_d, D);
        }
        double vin = m->m_Video_fadeIn_len / 1000000.0, vout = m->m_Video_fadeOut_len / 1000000.0;
        if (vin > 0)
            fprintf(g, ",fade=t=in:st=0:d=%.3f", vin < D ? vin : D);
        if (vout > 0)
            fprintf(g, ",fade=t=out:st=%.3f:d=%.3f", vout < D ? D - vout : 0, vout < D ? vout : D);
        fprintf(g, "[v%d];", i);

        /* audio */
        if (audio) {
            if (has_audio)
                fprintf(g, "[%d:a:%d]asetpts=PTS-STARTPTS,volume=%.3f", fin, astream, m->m_volume / 256.0);
            else
                fprintf(g, "anullsrc=r=%d:cl=%s", rate, layout);
            double ain = m->m_fadeIn_len / 1000000.0, aout = m->m_fadeOut_len / 1000000.0;
            if (ain > 0)
                fprintf(g, ",afade=t=in:st=0:d=%.3f", ain < D ? ain : D);
            if (aout > 0)
                fprintf(g, ",afade=t=out:st=%.3f:d=%.3f", aout < D ? D - aout : 0, aout < D ? aout : D);
            fprintf(g, ",aresample=%d,aformat=sample_fmts=fltp:channel_layouts=%s,apad,atrim=0:%.6f[a%d];",
                    rate, layout, D, i);
        }
    }

    /* Merge: the items one after another */
    for (int i = 0; i < job->count; i++)
        fprintf(g, audio ? "[v%d][a%d]" : "[v%d]", i, i);
    fprintf(g, "concat=n=%d:v=1:a=%d[vc]%s", job->count, audio, audio ? "[aout]" : "");

    /* unregistered: the logo burnt in, centred, a third of the width */
    char logo[PATH_BYTES];
    u16_to_utf8(o->logofile, 256, logo, sizeof logo, 1);
    if (o->unregistered == 1 && file_nonempty(logo)) {
        lits(a, "-loop", "1", "-i", NULL);
        arg(a, "file:%s", logo);
        fprintf(g, ";[%d:v:0]scale=%d:-1,format=rgba[logo];[vc][logo]overlay=(main_w-overlay_w)/2:"
                   "(main_h-overlay_h)/2:shortest=1,format=yuv420p[vout]", nin++, (W / 3) & ~1);
    } else {
        fprintf(g, ";[vc]null[vout]");
    }
    fclose(g);

    arg(a, "-filter_complex");
    arg(a, "%s", graph);
    free(graph);
    lits(a, "-map", "[vout]", "-c:v", NULL);
    arg(a, "%s", vcodec);
    if (bitrate_bps(o->video_bitrate))
        arg(a, "-b:v"), arg(a, "%d", bitrate_bps(o->video_bitrate));
    arg(a, "-r");
    arg(a, "%d/%d", fr_n, fr_d);
    if (audio) {
        lits(a, "-map", "[aout]", "-c:a", NULL);
        arg(a, "%s", acodec);
        if (bitrate_bps(o->audio_bitrate))
            arg(a, "-b:a"), arg(a, "%d", bitrate_bps(o->audio_bitrate));
        arg(a, "-ar");
        arg(a, "%d", rate);
        arg(a, "-ac");
        arg(a, "%d", channels);
    } else {
        arg(a, "-an");
    }
    arg(a, "-f");
    arg(a, "%s", is_flv ? "flv" : format);
    arg(a, "file:%s", outfile);
}

static void remove_tree(const char *dir, int count)
{
    char buf[PATH_BYTES];
    for (int i = 0; i < count; i++) {   /* only text<i>.txt files are made there */
        snprintf(buf, sizeof buf, "%s/text%d.txt", dir, i);
        unlink(buf);
    }
    rmdir(dir);
}

static void *convert_thread(void *p)
{
    ConvertJob *job = p;
    char tmp[] = "/tmp/VideoConverterXXXXXX", out[PATH_BYTES];
    Args a = {0};
    int rc = -1;

    if (mkdtemp(tmp)) {
        build_convert(job, tmp, &a, out, sizeof out);
        make_parent_dirs(out);
        pthread_mutex_lock(&conv_lock);
        pid_t pid = conv_aborted ? -1 : spawn(a.v, -1);
        conv_pid = pid > 0 ? pid : 0;
        pthread_mutex_unlock(&conv_lock);
        if (pid > 0) {
            rc = wait_child(pid);
            if (rc == -2)
                rc = 0;
            if (rc == 0 && !file_nonempty(out))
                rc = -1;
        }
        remove_tree(tmp, job->count);
    }
    pthread_mutex_lock(&conv_lock);
    int aborted = conv_aborted;
    conv_pid = 0;
    conv_busy = 0;
    pthread_mutex_unlock(&conv_lock);
    if (aborted || rc != 0)
        unlink(out);
    args_free(&a);
    /* Converts.DefWndProc waits for this on success, failure and abort alike (wParam: 0 ok, 1 failed, 2 aborted) */
    x11_post_message(job->hmsg, MSG_CONVERTER_END, aborted ? 2 : rc == 0 ? 0 : 1, 0);
    free(job->items);
    free(job);
    return NULL;
}

/* Converts.ConvertFLV: 0 = accepted; the FLV is written at opt->outfile in the background and message 2025
 * goes to hMsg when it ends. Several items are joined one after another (Merge). */
int VideoConverter_Convert(const MediaItem *items, int count, const ConvertOption *opt, void *rend, int w, int h, void *hMsg)
{
    (void)rend; (void)w; (void)h;
    if (!items || count <= 0 || !opt)
        return RENDER_MEDIAITEM_COUNT;
    if (items[0].m_cbsize != (int32_t)sizeof(MediaItem))
        return RENDER_MEDIAITEM_SIZE;
    ConvertJob *job = calloc(1, sizeof *job);
    job->items = malloc(sizeof(MediaItem) * count);
    memcpy(job->items, items, sizeof(MediaItem) * count);
    job->count = count;
    job->opt = *opt;
    job->hmsg = (uintptr_t)hMsg;

    pthread_mutex_lock(&conv_lock);
    int busy = conv_busy;   /* one conversion at a time: Converts waits for 2025 before the next */
    if (!busy) {
        conv_busy = 1;
        conv_aborted = 0;
    }
    pthread_mutex_unlock(&conv_lock);
    pthread_t t;
    pthread_attr_t at;
    pthread_attr_init(&at);
    pthread_attr_setdetachstate(&at, PTHREAD_CREATE_DETACHED);
    if (busy || pthread_create(&t, &at, convert_thread, job) != 0) {
        if (!busy) {
            pthread_mutex_lock(&conv_lock);
            conv_busy = 0;
            pthread_mutex_unlock(&conv_lock);
        }
        pthread_attr_destroy(&at);
        free(job->items);
        free(job);
        return RENDER_PTHREAD_FAILED;
    }
    pthread_attr_destroy(&at);
    return 0;
}

/* Stops the player and a running conversion (Converts calls it when its window closes). */
int VideoConverter_Abort(void)
{
    pthread_mutex_lock(&play_lock);
    play_state = 0;
    play_base = 0;
    play_items = NULL;
    play_count = 0;
    pthread_mutex_unlock(&play_lock);
    pthread_mutex_lock(&conv_lock);
    if (conv_busy) {
        conv_aborted = 1;
        if (conv_pid > 0)
            kill(conv_pid, SIGTERM);
    }
    pthread_mutex_unlock(&conv_lock);
    return 0;
}
