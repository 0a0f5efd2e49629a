/*
 * Stand-in for App/iSpLog.dll, the product's logging library, built as a Linux shared object with
 * that file name and bound by AppISpLogImporter (AppDllHelper/AppDllHelper.cs). Each handle
 * writes one local text log file, a line per call:
 *
 *   yyyy-mm-dd hh:mm:ss.mmm [LEVEL] text
 *
 * Logging to a server is not available. The file name suffix flags (modeTimeSuffix,
 * modeDateSuffix), bBackTrack and nMaxLogFileSizeInMB are ignored. Calls on one handle are
 * serialised by its mutex.
 *
 * Exports (cdecl; a C# bool is a 4-byte int, 1 for true):
 *
 *   void *SpLog_CreateObject(void)
 *   void  SpLog_FreeObject(void *hSpLog)
 *   void  SpLog_SetCallBack(void *hSpLog, void *lpCallback)
 *   int   SpLog_Open(void *hSpLog, const OpenArgs_T *lpArg)     layout below
 *   int   SpLog_Close(void *hSpLog, uint32_t nOption)
 *   int   SpLog_SetProperty(void *hSpLog, uint32_t nOption, uint32_t nFlags, uint32_t lpValue)
 *   int   SpLog_LogRawStrA(void *hSpLog, uint32_t nLogLevel, const char *szString)
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o App/iSpLog.dll iSpLog.c -lpthread
 */
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include "utf16path.h"

#define MAX_MODULE_NAME_LEN 12
#define MAX_PATH 260

/* LocalLogOpenFlags */
#define modeCreate 0x1000
#define modeNoTruncate 0x2000

/* LogProperties */
#define LogProp_Level 0x0002

/* LogLevel: SPLOGLV_NONE (0) .. SPLOGLV_VERBOSE (5) */
#define SPLOGLV_VERBOSE 5

/*
 * OpenArgs_T as Marshal.StructureToPtr lays it out (Pack = 8, but no member needs more than 4-byte
 * alignment): szModule is an inline ANSI buffer, local.szLogFile an inline UTF-16 buffer of
 * MAX_PATH units ending in a 0 unit.
 */
typedef struct
{
    uint32_t nSize;
    char szModule[MAX_MODULE_NAME_LEN];
    uint32_t nLogLevel;
    int32_t bBackTrack;
    struct
    {
        int32_t bLogToFile;
        uint16_t szLogFile[MAX_PATH];
        uint32_t nOpenFlags;
        uint32_t nMaxLogFileSizeInMB;
    } local;
} OpenArgs_T;

_Static_assert(offsetof(OpenArgs_T, szModule) == 4, "szModule");
_Static_assert(offsetof(OpenArgs_T, nLogLevel) == 16, "nLogLevel");
_Static_assert(offsetof(OpenArgs_T, bBackTrack) == 20, "bBackTrack");
_Static_assert(offsetof(OpenArgs_T, local.bLogToFile) == 24, "bLogToFile");
_Static_assert(offsetof(OpenArgs_T, local.szLogFile) == 28, "szLogFile");
_Static_assert(offsetof(OpenArgs_T, local.nOpenFlags) == 548, "nOpenFlags");
_Static_assert(offsetof(OpenArgs_T, local.nMaxLogFileSizeInMB) == 552, "nMaxLogFileSizeInMB");
_Static_assert(sizeof(OpenArgs_T) == 556, "OpenArgs_T");

typedef struct
{
    pthread_mutex_t lock;
    FILE *file;
    uint32_t level;
    void *callback;
} SpLog;

static const char *const level_names[SPLOGLV_VERBOSE + 1] =
{
    "NONE", "ERROR", "WARN", "INFO", "DATA", "VERBOSE"
};

/* Creates the folders above the file in path, as mkdir -p does; a failure shows when opening. */
static void make_parent_dirs(char *path)
{
    for (char *p = strchr(path + 1, '/'); p != NULL; p = strchr(p + 1, '/'))
    {
        *p = '\0';
        if (mkdir(path, 0777) != 0 && errno != EEXIST)
        {
            *p = '/';
            return;
        }
        *p = '/';
    }
}

void *SpLog_CreateObject(void)
{
    SpLog *log = calloc(1, sizeof(SpLog));
    if (log == NULL)
    {
        return NULL;
    }
    pthread_mutex_init(&log->lock, NULL);
    return log;
}

void SpLog_FreeObject(void *hSpLog)
{
    SpLog *log = hSpLog;
    if (log == NULL)
    {
        return;
    }
    if (log->file != NULL)
    {
        fclose(log->file);
    }
    pthread_mutex_destroy(&log->lock);
    free(log);
}

/* The callback is kept but never called. */
void SpLog_SetCallBack(void *hSpLog, void *lpCallback)
{
    SpLog *log = hSpLog;
    if (log == NULL)
    {
        return;
    }
    pthread_mutex_lock(&log->lock);
    log->callback = lpCallback;
    pthread_mutex_unlock(&log->lock);
}

/*
 * Opens args->local.szLogFile for appending, closing the file opened before, if any. With
 * modeCreate the file and its folders are created as needed, and an existing file is emptied
 * unless modeNoTruncate is also given; without it the file must exist. Fails when bLogToFile is 0.
 */
int SpLog_Open(void *hSpLog, const OpenArgs_T *args)
{
    SpLog *log = hSpLog;
    int flags = O_WRONLY | O_APPEND | O_CLOEXEC;
    char *path;
    int fd = -1;
    FILE *file = NULL;

    if (log == NULL || args == NULL || args->nSize < sizeof(OpenArgs_T) || !args->local.bLogToFile)
    {
        return 0;
    }
    path = path_from_utf16_n(args->local.szLogFile, MAX_PATH);
    if (path == NULL || path[0] == '\0')
    {
        free(path);
        return 0;
    }
    if (args->local.nOpenFlags & modeCreate)
    {
        flags |= O_CREAT;
        if (!(args->local.nOpenFlags & modeNoTruncate))
        {
            flags |= O_TRUNC;
        }
        make_parent_dirs(path);
    }

    pthread_mutex_lock(&log->lock);
    if (log->file != NULL)
    {
        fclose(log->file);
        log->file = NULL;
    }
    fd = open(path, flags, 0666);
    if (fd >= 0)
    {
        file = fdopen(fd, "a");
        if (file == NULL)
        {
            close(fd);
        }
    }
    log->file = file;
    log->level = args->nLogLevel;
    pthread_mutex_unlock(&log->lock);

    free(path);
    return file != NULL;
}

int SpLog_Close(void *hSpLog, uint32_t nOption)
{
    SpLog *log = hSpLog;
    (void)nOption;
    if (log == NULL)
    {
        return 0;
    }
    pthread_mutex_lock(&log->lock);
    if (log->file != NULL)
    {
        fclose(log->file);
        log->file = NULL;
    }
    pthread_mutex_unlock(&log->lock);
    return 1;
}

/* Only LogProp_Level has an effect; other options are accepted and ignored. */
int SpLog_SetProperty(void *hSpLog, uint32_t nOption, uint32_t nFlags, uint32_t lpValue)
{
    SpLog *log = hSpLog;
    (void)nFlags;
    if (log == NULL)
    {
        return 0;
    }
    if (nOption == LogProp_Level)
    {
        pthread_mutex_lock(&log->lock);
        log->level = lpValue;
        pthread_mutex_unlock(&log->lock);
    }
    return 1;
}

/*
 * Writes one line when 0 < nLogLevel <= the handle's level. Returns 1 when the line is written or
 * filtered out, 0 when the log is not open or the write fails.
 */
int SpLog_LogRawStrA(void *hSpLog, uint32_t nLogLevel, const char *szString)
{
    SpLog *log = hSpLog;
    struct timespec ts;
    struct tm tm;
    int ok = 1;

    if (log == NULL)
    {
        return 0;
    }
    pthread_mutex_lock(&log->lock);
    if (log->file == NULL)
    {
        ok = 0;
    }
    else if (nLogLevel > 0 && nLogLevel <= log->level && nLogLevel <= SPLOGLV_VERBOSE)
    {
        clock_gettime(CLOCK_REALTIME, &ts);
        localtime_r(&ts.tv_sec, &tm);
        if (fprintf(log->file, "%04d-%02d-%02d %02d:%02d:%02d.%03ld [%s] %s\n", tm.tm_year + 1900,
                    tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec,
                    ts.tv_nsec / 1000000, level_names[nLogLevel],
                    szString != NULL ? szString : "") < 0
            || fflush(log->file) != 0)
        {
            ok = 0;
        }
    }
    pthread_mutex_unlock(&log->lock);
    return ok;
}
