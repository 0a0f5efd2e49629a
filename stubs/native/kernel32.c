/*
 * Stand-in for the Windows kernel32.dll functions that the program's DllImports call, built as a
 * Linux shared library and reached from Mono through a dllmap. It holds only the functions the
 * program uses:
 *
 *   LoadLibrary, LoadLibraryEx, GetProcAddress, FreeLibrary   (dlopen / dlsym / dlclose)
 *   OpenMutex, CreateMutex                                     (named mutex seen across processes)
 *   GetPrivateProfileInt, WritePrivateProfileString            (INI file read and write)
 *
 * Build: gcc -shared -fPIC -O2 -o libkernel32shim.so kernel32.c -ldl -lpthread
 *
 * Strings arrive as UTF-8 char* (Mono marshals DllImports without CharSet, and with CharSet.Auto
 * on Linux, as UTF-8), and Mono looks up the exact entry-point name first, so no A or W suffixed
 * names are needed. Paths arrive in Windows form and have every '\' turned into '/'.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <unistd.h>

#define SHIM_EXPORT __attribute__((visibility("default")))

/* Copies s into out (size bytes) with every character that is in from turned into to. */
static char *convert(char *out, size_t size, const char *s, const char *from, char to)
{
    snprintf(out, size, "%s", s);
    for (char *p = out; (p = strpbrk(p, from)) != NULL; p++)
    {
        *p = to;
    }
    return out;
}

/* hFile and dwFlags are ignored: the one flag the program passes, LOAD_WITH_ALTERED_SEARCH_PATH,
 * is left to the library's own RUNPATH or to LD_LIBRARY_PATH. */
SHIM_EXPORT void *LoadLibraryEx(const char *lpLibFileName, int hFile, int dwFlags)
{
    char path[PATH_MAX];
    void *handle = dlopen(convert(path, sizeof(path), lpLibFileName, "\\", '/'),
                          RTLD_NOW | RTLD_LOCAL);
    (void)hFile;
    (void)dwFlags;
    if (handle == NULL)
    {
        /* The managed callers only report that loading failed, not why. */
        fprintf(stderr, "kernel32shim: %s\n", dlerror());
    }
    return handle;
}

SHIM_EXPORT void *LoadLibrary(const char *lpFileName)
{
    return LoadLibraryEx(lpFileName, 0, 0);
}

SHIM_EXPORT void *GetProcAddress(void *hModule, const char *lpProcName)
{
    return dlsym(hModule, lpProcName);
}

/* The C# bool return is marshalled as a 4-byte BOOL. */
SHIM_EXPORT int FreeLibrary(void *hModule)
{
    return hModule != NULL && dlclose(hModule) == 0;
}

/*
 * A named mutex is the file /tmp/renbevia-mutex-<name>.lock ('/' and '\' in the name become '_').
 * Every handle, in any process, holds a shared flock on its own descriptor until the process ends
 * (the program never closes them), so the mutex exists while some live process has a handle: then
 * an exclusive non-blocking flock on a fresh descriptor fails. A file left behind by an ended
 * process holds no lock and so counts as absent. A handle is its descriptor plus one. Ownership
 * (bInitialOwner) is not modelled: the program only asks whether the mutex exists, and always
 * passes a name.
 */
static void *mutex_handle(const char *name, int create)
{
    char safe[NAME_MAX];
    char path[PATH_MAX];
    int absent = 0;
    snprintf(path, sizeof(path), "/tmp/renbevia-mutex-%s.lock",
             convert(safe, sizeof(safe), name, "\\/", '_'));
    int fd = open(path, O_RDONLY | O_CLOEXEC | (create ? O_CREAT : 0), 0666);
    /* Retried briefly, so that another process's momentary probe is not taken for a handle. */
    for (int tries = 0; fd >= 0 && !create && !absent && tries < 5; tries++)
    {
        absent = flock(fd, LOCK_EX | LOCK_NB) == 0;
        usleep(absent ? 0 : 2000);
    }
    if (absent)
    {
        close(fd);
    }
    else if (fd >= 0)
    {
        flock(fd, LOCK_SH);
    }
    return fd < 0 || absent ? NULL : (void *)(intptr_t)(fd + 1);
}

/* Returns a handle when the named mutex exists, NULL when it does not. */
SHIM_EXPORT void *OpenMutex(unsigned int dwDesiredAccess, int bInheritHandle, const char *lpName)
{
    (void)dwDesiredAccess;
    (void)bInheritHandle;
    return mutex_handle(lpName, 0);
}

/* Creates the named mutex, or opens it when it exists. */
SHIM_EXPORT void *CreateMutex(void *lpMutexAttributes, int bInitialOwner, const char *lpName)
{
    (void)lpMutexAttributes;
    (void)bInitialOwner;
    return mutex_handle(lpName, 1);
}

/*
 * INI files: "[Section]" lines open a section and "key=value" lines in it hold values; other lines
 * (';' comments, blanks) are kept as they are. Names match without regard to ASCII case, with
 * surrounding whitespace trimmed. A rewritten file keeps its line end (CRLF for a new file, as
 * Windows writes it).
 */
struct ini
{
    char path[PATH_MAX];
    char **lines;       /* without their line ends */
    long count;
    const char *eol;
    long sec;           /* the section's line, -1 when absent */
    long end;           /* the line after the section's last */
    long last;          /* the section's last non-blank line */
    long key;           /* the key's line in the section, -1 when absent */
    const char *value;  /* the key's text after its '=' */
};

static pthread_mutex_t g_ini_lock = PTHREAD_MUTEX_INITIALIZER;

/* Reads the file into ini (a missing file reads as empty) and finds section and key in it. */
static void ini_load(struct ini *ini, const char *file, const char *section, const char *key)
{
    char *buf = NULL;
    size_t cap = 0;
    ssize_t len;
    *ini = (struct ini){ .eol = "\r\n", .sec = -1, .last = -1, .key = -1 };
    FILE *f = fopen(convert(ini->path, sizeof(ini->path), file, "\\", '/'), "r");
    if (f == NULL)
    {
        return;
    }
    while ((len = getline(&buf, &cap, f)) >= 0)
    {
        if (len > 0 && buf[len - 1] == '\n')
        {
            buf[--len] = '\0';
            if (len > 0 && buf[len - 1] == '\r')
            {
                buf[--len] = '\0';
            }
            else if (ini->count == 0)
            {
                ini->eol = "\n";
            }
        }
        ini->lines = realloc(ini->lines, (ini->count + 1) * sizeof(char *));
        ini->lines[ini->count++] = strdup(buf);
    }
    free(buf);
    fclose(f);
    ini->end = ini->count;
    for (long i = 0; i < ini->count; i++)
    {
        const char *name = ini->lines[i] + strspn(ini->lines[i], " \t");
        int is_section = *name == '[';
        const char *stop = is_section ? strchrnul(name, ']') : strchr(name, '=');
        const char *want = is_section ? section : (ini->sec >= 0 && ini->key < 0 ? key : NULL);
        if (is_section && ini->sec >= 0)
        {
            ini->end = i;
            return;
        }
        ini->last = ini->sec >= 0 && *name != '\0' ? i : ini->last;
        if (*name == ';' || stop == NULL || want == NULL)
        {
            continue;
        }
        name += is_section + strspn(name + is_section, " \t");
        while (stop > name && (stop[-1] == ' ' || stop[-1] == '\t'))
        {
            stop--;
        }
        if (strlen(want) == (size_t)(stop - name) && strncasecmp(name, want, stop - name) == 0)
        {
            *(is_section ? &ini->sec : &ini->key) = ini->last = i;
            ini->value = is_section ? NULL : strchr(stop, '=') + 1;
        }
    }
}

static void ini_free(struct ini *ini)
{
    for (long i = 0; i < ini->count; i++)
    {
        free(ini->lines[i]);
    }
    free(ini->lines);
}

SHIM_EXPORT int GetPrivateProfileInt(const char *lpAppName, const char *lpKeyName, int nDefault,
                                     const char *lpFileName)
{
    struct ini ini;
    int result = nDefault;
    pthread_mutex_lock(&g_ini_lock);
    ini_load(&ini, lpFileName, lpAppName, lpKeyName);
    pthread_mutex_unlock(&g_ini_lock);
    if (ini.key >= 0 && ini.value[strspn(ini.value, " \t")] != '\0')
    {
        /* The leading decimal integer; 0 when the value does not start with one. */
        result = (int)strtol(ini.value, NULL, 10);
    }
    ini_free(&ini);
    return result;
}

/* Sets the key, adding file, section and key as needed; a NULL value deletes the key, a NULL key
 * the whole section. Returns nonzero on success; C long is 64 bits, as the C# long. */
SHIM_EXPORT long WritePrivateProfileString(const char *lpAppName, const char *lpKeyName,
                                           const char *lpString, const char *lpFileName)
{
    struct ini ini;
    int setting = lpKeyName != NULL && lpString != NULL;
    pthread_mutex_lock(&g_ini_lock);
    ini_load(&ini, lpFileName, lpAppName, lpKeyName);
    /* Deleting drops the lines from..to-1: the section, or the key's line. */
    long from = setting ? -1 : (lpKeyName == NULL ? ini.sec : ini.key);
    long to = setting ? -1 : (lpKeyName == NULL ? ini.end : ini.key + 1);
    /* Nothing to change (a key or section to delete is absent) is success without a write. */
    FILE *f = setting || from >= 0 ? fopen(ini.path, "w") : NULL;
    long ok = f == NULL && !setting && from < 0;
    for (long i = 0; f != NULL && i < ini.count; i++)
    {
        if (i == ini.key && setting)
        {
            fprintf(f, "%s=%s%s", lpKeyName, lpString, ini.eol);
        }
        else if (i < from || i >= to)
        {
            fprintf(f, "%s%s", ini.lines[i], ini.eol);
        }
        if (i == ini.last && ini.key < 0 && setting)
        {
            /* A new key goes after the section's last non-blank line. */
            fprintf(f, "%s=%s%s", lpKeyName, lpString, ini.eol);
        }
    }
    if (f != NULL && setting && ini.sec < 0)
    {
        /* A new section goes at the end, after a blank line. */
        fputs(ini.count > 0 && ini.lines[ini.count - 1][0] != '\0' ? ini.eol : "", f);
        fprintf(f, "[%s]%s%s=%s%s", lpAppName, ini.eol, lpKeyName, lpString, ini.eol);
    }
    if (f != NULL)
    {
        ok = !ferror(f);
        ok = fclose(f) == 0 && ok;
    }
    pthread_mutex_unlock(&g_ini_lock);
    ini_free(&ini);
    return ok;
}
