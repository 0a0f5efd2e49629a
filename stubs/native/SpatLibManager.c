/*
 * Stand-in for App/SpatLibManager.dll, the product's manager of SpatLib test libraries, built as a
 * Linux shared object with that file name and bound by AppSpatLibImporter
 * (AppDllHelper/AppSpatLibImporter.cs). It loads every *.dll file in one folder (not its
 * subfolders) with dlopen and describes each in a SPATLIB_INFO: the library's name (the file name
 * without ".dll") and path, as UTF-16, and in Fn the library's exports named like the fields of
 * SPAT_EXPORT_FUNCS (Startup, Cleanup, ...), NULL where it has none. lpData stays NULL. A file that
 * dlopen cannot load is skipped. The log object passed to SP_LoadSpatLib is not used.
 *
 * Exports (cdecl; a C# bool is a 4-byte int, 1 for true):
 *
 *   int                 SP_LoadSpatLib(const uint16_t *LibDirPath, void *LogUtil)
 *   void                SP_FreeSpatLib(void)
 *   int                 SP_GetSpatLibCount(void)
 *   const SPATLIB_INFO *SP_GetSpatLibInfoByIndex(uint32_t Index)
 *
 * LibDirPath is UTF-16 in Windows form. The SPATLIB_INFO pointers stay valid until the next
 * SP_LoadSpatLib or SP_FreeSpatLib.
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o App/SpatLibManager.dll SpatLibManager.c -ldl
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "utf16path.h"

#define MAX_PATH 260
#define SPAT_FN_COUNT 13

/* SPATLIB_INFO as Marshal.PtrToStructure reads it (Pack = 8, 8-byte pointers). */
typedef struct
{
    void *lpData;
    /* SPAT_EXPORT_FUNCS: one pointer per name in fn_names, in that order. */
    void *Fn[SPAT_FN_COUNT];
    uint16_t LibaryName[MAX_PATH];
    uint16_t LibaryPath[MAX_PATH];
} SPATLIB_INFO;

_Static_assert(offsetof(SPATLIB_INFO, Fn) == 8, "Fn");
_Static_assert(offsetof(SPATLIB_INFO, LibaryName) == 112, "LibaryName");
_Static_assert(offsetof(SPATLIB_INFO, LibaryPath) == 632, "LibaryPath");
_Static_assert(sizeof(SPATLIB_INFO) == 1152, "SPATLIB_INFO");

static const char *const fn_names[SPAT_FN_COUNT] =
{
    "Startup", "Cleanup", "CreateAction", "FreeAction", "SetCallBack", "SetDriver", "InitAction",
    "EnterAction", "DoAction", "LeaveAction", "FinalAction", "SetProperty", "GetProperty"
};

typedef struct
{
    void *handle;
    SPATLIB_INFO info;
} SpatLib;

static SpatLib *g_libs;
static int g_count;

/*
 * Converts the first len bytes of UTF-8 s to UTF-16 in out, which holds cap units, cutting it to
 * cap - 1 units and a closing 0. Bytes that are not valid UTF-8 become U+FFFD.
 */
static void utf16_from_utf8(uint16_t *out, size_t cap, const char *s, size_t len)
{
    const unsigned char *p = (const unsigned char *)s;
    const unsigned char *end = p + len;
    size_t o = 0;

    while (p < end && o + 1 < cap)
    {
        uint32_t c = *p++;
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (c >= 0xF8 || (c >= 0x80 && c < 0xC0))
        {
            c = 0xFFFD;
        }
        else if (extra > 0)
        {
            c &= 0x3F >> extra;
            while (extra > 0 && p < end && (*p & 0xC0) == 0x80)
            {
                c = (c << 6) | (*p++ & 0x3F);
                extra--;
            }
            if (extra > 0 || c > 0x10FFFF)
            {
                c = 0xFFFD;
            }
        }
        if (c >= 0x10000)
        {
            if (o + 2 >= cap)
            {
                break;
            }
            out[o++] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10));
            out[o++] = (uint16_t)(0xDC00 + ((c - 0x10000) & 0x3FF));
        }
        else
        {
            out[o++] = (uint16_t)c;
        }
    }
    out[o] = 0;
}

/* scandir filter: names ending in ".dll", in any case. */
static int is_dll_name(const struct dirent *ent)
{
    size_t len = strlen(ent->d_name);
    return len > 4 && strcasecmp(ent->d_name + len - 4, ".dll") == 0;
}

void SP_FreeSpatLib(void)
{
    for (int i = 0; i < g_count; i++)
    {
        dlclose(g_libs[i].handle);
    }
    free(g_libs);
    g_libs = NULL;
    g_count = 0;
}

/*
 * Frees the libraries loaded before, then loads those in LibDirPath. Returns 1 when the folder
 * could be read, even if it holds no library that loads, and 0 otherwise.
 */
int SP_LoadSpatLib(const uint16_t *LibDirPath, void *LogUtil)
{
    struct dirent **names = NULL;
    char *dir;
    size_t dirlen;
    int n;

    (void)LogUtil;
    SP_FreeSpatLib();
    if (LibDirPath == NULL)
    {
        return 0;
    }
    dir = path_from_utf16(LibDirPath);
    if (dir == NULL)
    {
        return 0;
    }
    dirlen = strlen(dir);
    while (dirlen > 1 && dir[dirlen - 1] == '/')
    {
        dir[--dirlen] = '\0';
    }
    n = scandir(dirlen > 0 ? dir : ".", &names, is_dll_name, alphasort);
    if (n < 0)
    {
        free(dir);
        return 0;
    }
    g_libs = calloc(n > 0 ? (size_t)n : 1, sizeof(SpatLib));
    for (int i = 0; i < n; i++)
    {
        const char *name = names[i]->d_name;
        char *path = NULL;
        void *handle = NULL;

        if (g_libs != NULL && asprintf(&path, "%s/%s", dirlen > 0 ? dir : ".", name) >= 0)
        {
            handle = dlopen(path, RTLD_NOW | RTLD_LOCAL);
        }
        if (handle != NULL)
        {
            SPATLIB_INFO *info = &g_libs[g_count].info;
            g_libs[g_count].handle = handle;
            for (int f = 0; f < SPAT_FN_COUNT; f++)
            {
                info->Fn[f] = dlsym(handle, fn_names[f]);
            }
            utf16_from_utf8(info->LibaryName, MAX_PATH, name, strlen(name) - 4);
            utf16_from_utf8(info->LibaryPath, MAX_PATH, path, strlen(path));
            g_count++;
        }
        free(path);
        free(names[i]);
    }
    free(names);
    free(dir);
    return 1;
}

int SP_GetSpatLibCount(void)
{
    return g_count;
}

/* Returns NULL for an index outside 0 .. SP_GetSpatLibCount() - 1. */
const SPATLIB_INFO *SP_GetSpatLibInfoByIndex(uint32_t Index)
{
    if (Index >= (uint32_t)g_count)
    {
        return NULL;
    }
    return &g_libs[Index].info;
}
