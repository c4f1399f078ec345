/*
 * Stand-in for HCVideoSDK.dll, the video platform's native SDK, which fetches, decodes and renders
 * the platform's streams. That SDK, its renderer and the devices behind it can't be had here: this
 * plain stand-in exports the same functions so that QualeNor's own code runs. It fetches and draws
 * nothing: it times each stream on its own thread, sends the callbacks from there, and writes the
 * files it is asked for (snapshots are blank BMP images, recordings empty, talks silent WAV files).
 * Windows paths given to it ("dir\name") are written as "dir/name".
 * Build: gcc -shared -fPIC -pthread -o libHCVideoSDK.so HCVideoSDK.c
 */
#include <pthread.h>
#include <stdio.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define MSG_STREAM_START 10
#define MSG_STREAM_END 11
#define ERR_PARAM 1
#define ERR_HANDLE 2
#define ERR_FILE 3
#define ERR_BUSY 4
#define WIDTH 1920
#define HEIGHT 1080
#define FPS 25
#define MAX_SESSIONS 64
#define DOWNLOAD_STEPS 40

typedef void (*MsgCallback)(int handle, int msg, void *user);
typedef void (*DecodeCallback)(int handle, const char *data, int len, int width, int height, int frame_type, int time_stamp, void *user);
typedef void (*DownloadCallback)(int handle, float percent, int msg, void *user);

typedef struct
{
    int iHardWareDecode;
    void *fnStream;
    MsgCallback fnMsg;
    DecodeCallback fnDecodedStream;
    void *pUserData;
    char szReserve[64];
} PlayParam;

#pragma pack(push, 1)
typedef struct
{
    DownloadCallback fnDownload;
    void *pUserData;
    int lFileMaxSize;
    int lMaxRecordSize;
    int lStartTimeStamp;
    int lEndTimeStamp;
    char szReserve[64];
} DownloadParam;

typedef struct
{
    int iWidth;
    int iHeight;
    int iEncodeType;
    int iEncapsulationType;
    int iFrameRate;
    char szReserve[64];
} DetailInfo;
#pragma pack(pop)

enum { PREVIEW = 1, PLAYBACK, DOWNLOAD };

typedef struct
{
    int kind;           /* 0: free */
    int stop;           /* asks the thread to end */
    int paused;
    int step;           /* single frame: one frame to show while paused */
    int ended;
    double clock;       /* playback: the stream's time, in seconds */
    double end;
    double speed;
    int sound;
    int volume;
    PlayParam play;
    DownloadParam down;
    FILE *file;         /* download or recording */
    pthread_t thread;
} Session;

static Session g_sessions[MAX_SESSIONS];
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static int g_last_error;
static char g_frame[WIDTH * HEIGHT * 3 / 2];

static struct
{
    int active;
    int stop;
    FILE *file;
    pthread_t thread;
} g_talk;

static int Fail(int error)
{
    g_last_error = error;
    return -1;
}

/* the "url" of the JSON that the caller sends: {"url":"...","authentication":"..."} */
static int HasUrl(const char *json)
{
    const char *p = json ? strstr(json, "\"url\"") : NULL;
    if (!p)
    {
        return 0;
    }
    for (p += 5; *p == ' ' || *p == ':'; p++)
    {
    }
    return p[0] == '"' && p[1] != '"' && p[1] != 0;
}

static FILE *CreateFile(const char *name)
{
    char path[4096];
    size_t i;
    for (i = 0; name && name[i] && i + 1 < sizeof path; i++)
    {
        path[i] = name[i] == '\\' ? '/' : name[i];
    }
    path[i] = 0;
    FILE *file = i ? fopen(path, "wb") : NULL;
    if (!file)
    {
        g_last_error = ERR_FILE;
    }
    return file;
}

static void PutLE(unsigned char *p, unsigned value, int bytes)
{
    for (int i = 0; i < bytes; i++)
    {
        p[i] = (unsigned char)(value >> (8 * i));
    }
}

/* a session of the given kind and handle, or NULL; called under g_lock */
static Session *Find(int handle, int kind)
{
    if (handle < 1 || handle > MAX_SESSIONS || !g_sessions[handle - 1].kind)
    {
        return NULL;
    }
    Session *s = &g_sessions[handle - 1];
    return kind == 0 || s->kind == kind || (kind < 0 && s->kind != DOWNLOAD) ? s : NULL;
}

static void *PlayThread(void *arg)
{
    Session *s = arg;
    int handle = (int)(s - g_sessions) + 1;
    double direction = s->end >= s->clock ? 1 : -1;
    if (s->play.fnMsg)
    {
        s->play.fnMsg(handle, MSG_STREAM_START, s->play.pUserData);
    }
    for (;;)
    {
        int frame = 0, finished = 0, stamp;
        pthread_mutex_lock(&g_lock);
        if (s->stop)
        {
            pthread_mutex_unlock(&g_lock);
            break;
        }
        if (s->kind == PREVIEW)
        {
            frame = 1;
            s->clock = (double)time(NULL);
        }
        else if (!s->ended && (!s->paused || s->step))
        {
            s->clock += direction * (s->paused ? 1 : s->speed) / FPS;
            s->step = 0;
            if ((s->clock - s->end) * direction >= 0)
            {
                s->clock = s->end;
                s->ended = finished = 1;
            }
            frame = 1;
        }
        stamp = (int)s->clock;
        pthread_mutex_unlock(&g_lock);
        if (frame && s->play.fnDecodedStream)
        {
            s->play.fnDecodedStream(handle, g_frame, sizeof g_frame, WIDTH, HEIGHT, 0, stamp, s->play.pUserData);
        }
        if (finished && s->play.fnMsg)
        {
            s->play.fnMsg(handle, MSG_STREAM_END, s->play.pUserData);
        }
        usleep(1000000 / FPS);
    }
    return NULL;
}

static void *DownloadThread(void *arg)
{
    Session *s = arg;
    int handle = (int)(s - g_sessions) + 1;
    static const char chunk[4096];
    for (int done = 0; done < DOWNLOAD_STEPS;)
    {
        pthread_mutex_lock(&g_lock);
        int stop = s->stop, paused = s->paused;
        pthread_mutex_unlock(&g_lock);
        if (stop)
        {
            return NULL;
        }
        if (!paused)
        {
            fwrite(chunk, 1, sizeof chunk, s->file);
            done++;
            if (s->down.fnDownload)
            {
                s->down.fnDownload(handle, (float)done / DOWNLOAD_STEPS, 1, s->down.pUserData);
            }
        }
        usleep(100000);
    }
    pthread_mutex_lock(&g_lock);
    fclose(s->file);
    s->file = NULL;
    s->ended = 1;
    pthread_mutex_unlock(&g_lock);
    if (s->down.fnDownload)
    {
        s->down.fnDownload(handle, 1.0f, 2, s->down.pUserData);
    }
    return NULL;
}

/* takes a free slot (or one of a finished download), starts its thread, and gives its handle */
static int Start(int kind, const PlayParam *play, const DownloadParam *down, FILE *file, double from, double to)
{
    pthread_mutex_lock(&g_lock);
    int i = 0;
    while (i < MAX_SESSIONS && g_sessions[i].kind && !(g_sessions[i].kind == DOWNLOAD && g_sessions[i].ended))
    {
        i++;
    }
    if (i == MAX_SESSIONS)
    {
        pthread_mutex_unlock(&g_lock);
        if (file)
        {
            fclose(file);
        }
        return Fail(ERR_BUSY);
    }
    Session *s = &g_sessions[i];
    if (s->kind)
    {
        pthread_join(s->thread, NULL);
    }
    memset(s, 0, sizeof *s);
    s->kind = kind;
    s->clock = from;
    s->end = to;
    s->speed = 1;
    s->volume = 50;
    s->file = file;
    if (play)
    {
        s->play = *play;
    }
    if (down)
    {
        s->down = *down;
    }
    pthread_create(&s->thread, NULL, kind == DOWNLOAD ? DownloadThread : PlayThread, s);
    pthread_mutex_unlock(&g_lock);
    return i + 1;
}

static int Stop(int handle, int kind)
{
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, kind);
    if (!s)
    {
        pthread_mutex_unlock(&g_lock);
        return Fail(ERR_HANDLE);
    }
    s->stop = 1;
    pthread_mutex_unlock(&g_lock);
    pthread_join(s->thread, NULL);
    pthread_mutex_lock(&g_lock);
    if (s->file)
    {
        fclose(s->file);
    }
    memset(s, 0, sizeof *s);
    pthread_mutex_unlock(&g_lock);
    return 0;
}

static void *TalkThread(void *arg)
{
    static const char silence[320];  /* 20 ms of 8 kHz, 16-bit mono */
    while (!__atomic_load_n(&g_talk.stop, __ATOMIC_SEQ_CST))
    {
        fwrite(silence, 1, sizeof silence, g_talk.file);
        usleep(20000);
    }
    return arg;
}

int Video_Init(const char *env)
{
    (void)env;
    return 0;
}

int Video_StopTalk(void);

int Video_Fini(void)
{
    for (int handle = 1; handle <= MAX_SESSIONS; handle++)
    {
        pthread_mutex_lock(&g_lock);
        int used = g_sessions[handle - 1].kind != 0;
        pthread_mutex_unlock(&g_lock);
        if (used)
        {
            Stop(handle, 0);
        }
    }
    if (g_talk.active)
    {
        Video_StopTalk();
    }
    return 0;
}

int Video_StartPreview(const char *url, void *window, const PlayParam *param)
{
    (void)window;
    if (!HasUrl(url) || !param)
    {
        return Fail(ERR_PARAM);
    }
    return Start(PREVIEW, param, NULL, NULL, (double)time(NULL), 0);
}

int Video_StopPreview(int handle)
{
    return Stop(handle, PREVIEW);
}

int Video_StartPlayback(const char *url, void *window, int start, int end, const PlayParam *param)
{
    (void)window;
    if (!HasUrl(url) || !param || start == end)
    {
        return Fail(ERR_PARAM);
    }
    return Start(PLAYBACK, param, NULL, NULL, start, end);
}

int Video_StopPlayback(int handle)
{
    return Stop(handle, PLAYBACK);
}

/* 0 pause, 1 resume, 2 seek to the time stamp, 3 speed (n faster, -n 1/n), 4 and 5 pause and resume a download */
int Video_PlayCtrl(int handle, int ctrl, int param)
{
    int result = 0;
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, ctrl >= 4 ? DOWNLOAD : PLAYBACK);
    if (!s)
    {
        result = Fail(ERR_HANDLE);
    }
    else if (ctrl == 0 || ctrl == 4)
    {
        s->paused = 1;
    }
    else if (ctrl == 1 || ctrl == 5)
    {
        s->paused = 0;
    }
    else if (ctrl == 2)
    {
        s->clock = param;
        s->paused = 0;
        s->ended = 0;
        s->speed = 1;
    }
    else if (ctrl == 3 && param != 0)
    {
        s->speed = param > 0 ? param : -1.0 / param;
    }
    else
    {
        result = Fail(ERR_PARAM);
    }
    pthread_mutex_unlock(&g_lock);
    return result;
}

int Video_GetCurrentPlayTime(int handle)
{
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, PLAYBACK);
    int result = s ? (int)s->clock : Fail(ERR_HANDLE);
    pthread_mutex_unlock(&g_lock);
    return result;
}

int Video_StartSingleFrame(int handle)
{
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, PLAYBACK);
    if (s)
    {
        s->paused = 1;
        s->step = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return s ? 0 : Fail(ERR_HANDLE);
}

int Video_StartDownload(const char *url, const char *file_name, const DownloadParam *param)
{
    if (!HasUrl(url) || !param)
    {
        return Fail(ERR_PARAM);
    }
    FILE *file = CreateFile(file_name);
    return file ? Start(DOWNLOAD, NULL, param, file, 0, 0) : -1;
}

int Video_StopDownload(int handle)
{
    return Stop(handle, DOWNLOAD);
}

int Video_PlaySnap(int handle, const char *file_name)
{
    pthread_mutex_lock(&g_lock);
    int found = Find(handle, -1) != NULL;
    pthread_mutex_unlock(&g_lock);
    if (!found)
    {
        return Fail(ERR_HANDLE);
    }
    FILE *file = CreateFile(file_name);
    if (!file)
    {
        return -1;
    }
    /* a blank 16x9 BMP, 24 bits a pixel: rows of 48 bytes */
    unsigned char image[54 + 16 * 9 * 3] = { 'B', 'M' };
    PutLE(image + 2, sizeof image, 4);
    PutLE(image + 10, 54, 4);
    PutLE(image + 14, 40, 4);
    PutLE(image + 18, 16, 4);
    PutLE(image + 22, 9, 4);
    PutLE(image + 26, 1, 2);
    PutLE(image + 28, 24, 2);
    fwrite(image, 1, sizeof image, file);
    return fclose(file) == 0 ? 0 : Fail(ERR_FILE);
}

int Video_SoundCtrl(int handle, int ctrl)
{
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, -1);
    if (s)
    {
        s->sound = ctrl == 0;
    }
    pthread_mutex_unlock(&g_lock);
    return s ? 0 : Fail(ERR_HANDLE);
}

int Video_GetVolume(int handle)
{
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, -1);
    int result = s ? s->volume : Fail(ERR_HANDLE);
    pthread_mutex_unlock(&g_lock);
    return result;
}

int Video_SetVolume(int handle, int volume)
{
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, -1);
    int result = !s ? Fail(ERR_HANDLE) : volume < 0 || volume > 100 ? Fail(ERR_PARAM) : 0;
    if (result == 0)
    {
        s->volume = volume;
    }
    pthread_mutex_unlock(&g_lock);
    return result;
}

int Video_GetVideoInfo(int handle, DetailInfo *info)
{
    pthread_mutex_lock(&g_lock);
    int found = Find(handle, -1) != NULL;
    pthread_mutex_unlock(&g_lock);
    if (!found || !info)
    {
        return Fail(found ? ERR_PARAM : ERR_HANDLE);
    }
    info->iWidth = WIDTH;
    info->iHeight = HEIGHT;
    info->iEncodeType = 1;
    info->iEncapsulationType = 0;
    info->iFrameRate = FPS;
    return 0;
}

int Video_StartRecord(int handle, const char *file_name, const void *param)
{
    (void)param;
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, PREVIEW);
    int result = !s ? Fail(ERR_HANDLE) : s->file ? Fail(ERR_BUSY) : 0;
    if (result == 0)
    {
        s->file = CreateFile(file_name);
        result = s->file ? 0 : -1;
    }
    pthread_mutex_unlock(&g_lock);
    return result;
}

int Video_StopRecord(int handle)
{
    pthread_mutex_lock(&g_lock);
    Session *s = Find(handle, PREVIEW);
    int result = !s ? Fail(ERR_HANDLE) : !s->file ? Fail(ERR_PARAM) : 0;
    if (result == 0)
    {
        result = fclose(s->file) == 0 ? 0 : Fail(ERR_FILE);
        s->file = NULL;
    }
    pthread_mutex_unlock(&g_lock);
    return result;
}

/* writes silence to a WAV file until Video_StopTalk; fnMsg is not called */
int Video_StartTalk(const char *url, const char *file_name, MsgCallback msg, void *user)
{
    (void)msg;
    (void)user;
    if (!HasUrl(url))
    {
        return Fail(ERR_PARAM);
    }
    if (g_talk.active)
    {
        return Fail(ERR_BUSY);
    }
    g_talk.file = CreateFile(file_name);
    if (!g_talk.file)
    {
        return -1;
    }
    unsigned char header[44] = { 'R', 'I', 'F', 'F', 0, 0, 0, 0, 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ', 16, 0, 0, 0, 1, 0, 1, 0 };
    PutLE(header + 24, 8000, 4);
    PutLE(header + 28, 16000, 4);
    PutLE(header + 32, 2, 2);
    PutLE(header + 34, 16, 2);
    memcpy(header + 36, "data", 4);
    fwrite(header, 1, sizeof header, g_talk.file);
    g_talk.stop = 0;
    g_talk.active = 1;
    pthread_create(&g_talk.thread, NULL, TalkThread, NULL);
    return 0;
}

int Video_StopTalk(void)
{
    if (!g_talk.active)
    {
        return Fail(ERR_PARAM);
    }
    __atomic_store_n(&g_talk.stop, 1, __ATOMIC_SEQ_CST);
    pthread_join(g_talk.thread, NULL);
    unsigned char size[4];
    long length = ftell(g_talk.file);
    PutLE(size, (unsigned)(length - 8), 4);
    fseek(g_talk.file, 4, SEEK_SET);
    fwrite(size, 1, 4, g_talk.file);
    PutLE(size, (unsigned)(length - 44), 4);
    fseek(g_talk.file, 40, SEEK_SET);
    fwrite(size, 1, 4, g_talk.file);
    fclose(g_talk.file);
    g_talk.active = 0;
    return 0;
}

int Video_GetLastError(void)
{
    return g_last_error;
}
