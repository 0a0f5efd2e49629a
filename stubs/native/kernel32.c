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
 * names are needed. Paths arrive in Windows form and have every '\' turned into '/'; a path that
 * does not exist as written is also looked up case-insensitively, one component at a time, as a
 * Windows file system would match it.
 *
 * Set KERNEL32SHIM_DEBUG=1 in the environment to have each call traced on stderr.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <unistd.h>

#define SHIM_EXPORT __attribute__((visibility("default")))

/* ------------------------------------------------------------------------------------------ */
/* Shared helpers                                                                              */
/* ------------------------------------------------------------------------------------------ */

static int shim_debug_enabled(void)
{
    static int state = -1;
    if (state < 0)
    {
        const char *v = getenv("KERNEL32SHIM_DEBUG");
        state = (v != NULL && *v != '\0' && strcmp(v, "0") != 0) ? 1 : 0;
    }
    return state;
}

static void shim_log(const char *fmt, ...) __attribute__((format(printf, 1, 2)));

static void shim_log(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    fputs("kernel32shim: ", stderr);
    vfprintf(stderr, fmt, ap);
    fputc('\n', stderr);
    va_end(ap);
}

#define SHIM_TRACE(...) do { if (shim_debug_enabled()) { shim_log(__VA_ARGS__); } } while (0)

static int path_exists(const char *path)
{
    struct stat st;
    return lstat(path, &st) == 0;
}

/*
 * Finds name in directory dir ignoring ASCII case. Returns a malloc'ed copy of the entry name as
 * it is on disk, or NULL when there is no such entry.
 */
static char *find_entry_nocase(const char *dir, const char *name)
{
    DIR *d = opendir(dir[0] != '\0' ? dir : ".");
    struct dirent *ent;
    char *found = NULL;

    if (d == NULL)
    {
        return NULL;
    }
    while ((ent = readdir(d)) != NULL)
    {
        if (strcasecmp(ent->d_name, name) == 0)
        {
            found = strdup(ent->d_name);
            break;
        }
    }
    closedir(d);
    return found;
}

/*
 * Turns a Windows path into a Linux one: every '\' becomes '/'. When the result does not exist,
 * each component that does not exist as written is replaced by an entry of the same name in
 * another case, if its directory has one; components with no such entry are kept as written (so
 * a file about to be created keeps the given name). Returns a malloc'ed string, or NULL for NULL.
 */
static char *to_unix_path(const char *winpath)
{
    char *path;
    char *out;
    char *save = NULL;
    size_t len;
    size_t outlen = 0;
    int trailing_slash;
    int missing = 0;

    if (winpath == NULL)
    {
        return NULL;
    }
    path = strdup(winpath);
    if (path == NULL)
    {
        return NULL;
    }
    for (char *p = path; *p != '\0'; p++)
    {
        if (*p == '\\')
        {
            *p = '/';
        }
    }
    if (path[0] == '\0' || path_exists(path))
    {
        return path;
    }

    len = strlen(path);
    trailing_slash = len > 1 && path[len - 1] == '/';
    out = malloc(len + 2);
    if (out == NULL)
    {
        return path;
    }
    if (path[0] == '/')
    {
        out[outlen++] = '/';
    }
    out[outlen] = '\0';

    for (char *part = strtok_r(path, "/", &save); part != NULL; part = strtok_r(NULL, "/", &save))
    {
        size_t dirlen = outlen;
        size_t partlen = strlen(part);

        if (outlen > 0 && out[outlen - 1] != '/')
        {
            out[outlen++] = '/';
        }
        memcpy(out + outlen, part, partlen + 1);

        /* Once a component is missing, nothing below it can exist either. */
        if (!missing && !path_exists(out))
        {
            char saved = out[dirlen];
            char *match;

            /* Cut out back to the directory the component is in ("/" keeps its slash). */
            out[dirlen] = '\0';
            match = find_entry_nocase(dirlen > 0 ? out : ".", part);
            out[dirlen] = saved;
            if (match != NULL && strlen(match) == partlen)
            {
                memcpy(out + outlen, match, partlen);
            }
            else
            {
                missing = 1;
            }
            free(match);
        }
        outlen += partlen;
        out[outlen] = '\0';
    }
    if (trailing_slash && outlen > 0 && out[outlen - 1] != '/')
    {
        out[outlen++] = '/';
        out[outlen] = '\0';
    }

    free(path);
    return out;
}

/* ------------------------------------------------------------------------------------------ */
/* LoadLibrary, LoadLibraryEx, GetProcAddress, FreeLibrary                                     */
/* ------------------------------------------------------------------------------------------ */

static void *load_library(const char *winpath, const char *caller)
{
    char *path;
    void *handle;

    if (winpath == NULL || winpath[0] == '\0')
    {
        errno = EINVAL;
        return NULL;
    }
    path = to_unix_path(winpath);
    if (path == NULL)
    {
        errno = ENOMEM;
        return NULL;
    }
    handle = dlopen(path, RTLD_NOW | RTLD_LOCAL);
    if (handle == NULL)
    {
        const char *err = dlerror();
        /* Printed always: the managed callers only report that loading failed, not why. */
        shim_log("%s(\"%s\") failed: %s", caller, path, err != NULL ? err : "unknown error");
        errno = ENOENT;
    }
    else
    {
        SHIM_TRACE("%s(\"%s\") -> %p", caller, path, handle);
    }
    free(path);
    return handle;
}

/* C#: static extern IntPtr LoadLibrary(string lpFileName) */
SHIM_EXPORT void *LoadLibrary(const char *lpFileName)
{
    return load_library(lpFileName, "LoadLibrary");
}

/*
 * C#: static extern IntPtr LoadLibraryEx(string lpLibFileName, int hFile, int dwFlags)
 * hFile is reserved on Windows and ignored. dwFlags is ignored: the one flag the program passes,
 * LOAD_WITH_ALTERED_SEARCH_PATH (8), asks for dependencies to be found beside the library, which
 * on Linux is up to the library's own RUNPATH ($ORIGIN) or LD_LIBRARY_PATH.
 */
SHIM_EXPORT void *LoadLibraryEx(const char *lpLibFileName, int hFile, int dwFlags)
{
    (void)hFile;
    (void)dwFlags;
    return load_library(lpLibFileName, "LoadLibraryEx");
}

/* C#: static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName) */
SHIM_EXPORT void *GetProcAddress(void *hModule, const char *lpProcName)
{
    void *sym;
    const char *err;

    if (hModule == NULL || lpProcName == NULL)
    {
        errno = EINVAL;
        return NULL;
    }
    dlerror();
    sym = dlsym(hModule, lpProcName);
    err = dlerror();
    if (err != NULL)
    {
        SHIM_TRACE("GetProcAddress(%p, \"%s\") failed: %s", hModule, lpProcName, err);
        errno = ENOENT;
        return NULL;
    }
    SHIM_TRACE("GetProcAddress(%p, \"%s\") -> %p", hModule, lpProcName, sym);
    return sym;
}

/* C#: static extern bool FreeLibrary(IntPtr hModule)  (bool is marshalled as a 4-byte BOOL) */
SHIM_EXPORT int FreeLibrary(void *hModule)
{
    if (hModule == NULL)
    {
        errno = EINVAL;
        return 0;
    }
    if (dlclose(hModule) != 0)
    {
        const char *err = dlerror();
        SHIM_TRACE("FreeLibrary(%p) failed: %s", hModule, err != NULL ? err : "unknown error");
        return 0;
    }
    SHIM_TRACE("FreeLibrary(%p)", hModule);
    return 1;
}

/* ------------------------------------------------------------------------------------------ */
/* OpenMutex, CreateMutex                                                                      */
/* ------------------------------------------------------------------------------------------ */

/*
 * A named mutex is the file /tmp/renbevia-mutex-<name>.lock. Every handle to it, in any process,
 * holds a shared flock on its own descriptor for as long as the process lives (the program never
 * closes these handles), so the mutex exists exactly while some live process holds a handle,
 * as on Windows. Whether it exists is told by trying an exclusive flock on a fresh descriptor:
 * that fails with EWOULDBLOCK only while some handle is open, in this process or another. A lock
 * file left behind by a process that has ended holds no lock and so counts as absent.
 *
 * The "Global\" and "Local\" namespace prefixes are dropped, so both name the same file. Bytes
 * other than letters, digits, '.', '_' and '-' are written as %XX so that distinct names stay
 * distinct files; over-long names are shortened with a hash.
 */
#define MUTEX_MAGIC 0x4d555458u

struct shim_mutex
{
    unsigned int magic;
    int fd;
    char *name;
    struct shim_mutex *next;
};

static pthread_mutex_t g_mutex_list_lock = PTHREAD_MUTEX_INITIALIZER;
static struct shim_mutex *g_mutex_list;

static char *mutex_lock_path(const char *name)
{
    static const char hex[] = "0123456789ABCDEF";
    const size_t max_encoded = 180;
    char encoded[3 * 256 + 1];
    size_t n = 0;
    char *path;

    if (strncmp(name, "Global\\", 7) == 0)
    {
        name += 7;
    }
    else if (strncmp(name, "Local\\", 6) == 0)
    {
        name += 6;
    }

    for (const unsigned char *p = (const unsigned char *)name; *p != '\0' && n < sizeof(encoded) - 4; p++)
    {
        if (isalnum(*p) || *p == '.' || *p == '_' || *p == '-')
        {
            encoded[n++] = (char)*p;
        }
        else
        {
            encoded[n++] = '%';
            encoded[n++] = hex[*p >> 4];
            encoded[n++] = hex[*p & 15];
        }
    }
    encoded[n] = '\0';

    if (n > max_encoded || strlen(name) > 255)
    {
        /* FNV-1a of the whole name keeps long names apart after shortening. */
        uint64_t h = 1469598103934665603ull;
        for (const unsigned char *p = (const unsigned char *)name; *p != '\0'; p++)
        {
            h ^= *p;
            h *= 1099511628211ull;
        }
        snprintf(encoded + 100, sizeof(encoded) - 100, "~%016llx", (unsigned long long)h);
    }

    if (asprintf(&path, "/tmp/renbevia-mutex-%s.lock", encoded) < 0)
    {
        return NULL;
    }
    return path;
}

/* Handle already held by this process for name, or NULL. Caller holds g_mutex_list_lock. */
static struct shim_mutex *find_own_mutex(const char *name)
{
    for (struct shim_mutex *m = g_mutex_list; m != NULL; m = m->next)
    {
        if (m->name != NULL && strcmp(m->name, name) == 0)
        {
            return m;
        }
    }
    return NULL;
}

static struct shim_mutex *add_mutex(int fd, const char *name)
{
    struct shim_mutex *m = calloc(1, sizeof(*m));
    if (m == NULL)
    {
        return NULL;
    }
    m->magic = MUTEX_MAGIC;
    m->fd = fd;
    m->name = name != NULL ? strdup(name) : NULL;
    m->next = g_mutex_list;
    g_mutex_list = m;
    return m;
}

/*
 * Takes a shared lock on fd. Another process's exclusive lock is only ever a momentary probe, so
 * this retries for up to about two seconds, then gives up rather than hang.
 */
static int hold_shared(int fd)
{
    for (int tries = 0; tries < 2000; tries++)
    {
        if (flock(fd, LOCK_SH | LOCK_NB) == 0)
        {
            return 0;
        }
        if (errno != EWOULDBLOCK && errno != EINTR)
        {
            return -1;
        }
        usleep(1000);
    }
    return -1;
}

/*
 * 1 when some open descriptor other than fd holds a lock on the file, 0 when none does. A failed
 * probe is tried again a few times, so that another process's momentary probe of the same file is
 * not taken for a held handle.
 */
static int lock_file_is_held(int fd)
{
    for (int tries = 0; tries < 5; tries++)
    {
        if (flock(fd, LOCK_EX | LOCK_NB) == 0)
        {
            flock(fd, LOCK_UN);
            return 0;
        }
        if (errno != EWOULDBLOCK && errno != EINTR)
        {
            return 0;
        }
        usleep(2000);
    }
    return 1;
}

/*
 * C#: static extern IntPtr OpenMutex(uint dwDesiredAccess, int bInheritHandle, string lpName)
 * Returns a non-zero handle when a mutex of that name exists (held by this or another live
 * process), NULL when it does not.
 */
SHIM_EXPORT void *OpenMutex(unsigned int dwDesiredAccess, int bInheritHandle, const char *lpName)
{
    struct shim_mutex *m;
    char *path;
    int fd;

    (void)dwDesiredAccess;
    (void)bInheritHandle;
    if (lpName == NULL || lpName[0] == '\0')
    {
        errno = EINVAL;
        return NULL;
    }

    pthread_mutex_lock(&g_mutex_list_lock);
    m = find_own_mutex(lpName);
    if (m != NULL)
    {
        pthread_mutex_unlock(&g_mutex_list_lock);
        SHIM_TRACE("OpenMutex(\"%s\") -> %p (held by this process)", lpName, (void *)m);
        return m;
    }

    path = mutex_lock_path(lpName);
    if (path == NULL)
    {
        pthread_mutex_unlock(&g_mutex_list_lock);
        errno = ENOMEM;
        return NULL;
    }
    fd = open(path, O_RDONLY | O_CLOEXEC);
    if (fd < 0)
    {
        SHIM_TRACE("OpenMutex(\"%s\") -> NULL (no %s)", lpName, path);
        free(path);
        pthread_mutex_unlock(&g_mutex_list_lock);
        errno = ENOENT;
        return NULL;
    }
    if (!lock_file_is_held(fd))
    {
        SHIM_TRACE("OpenMutex(\"%s\") -> NULL (%s not held by any process)", lpName, path);
        close(fd);
        free(path);
        pthread_mutex_unlock(&g_mutex_list_lock);
        errno = ENOENT;
        return NULL;
    }
    /*
     * The mutex exists; this handle now keeps it alive too, as an open handle does on Windows. A
     * failed shared lock still leaves a valid handle to an existing mutex.
     */
    if (hold_shared(fd) != 0)
    {
        SHIM_TRACE("OpenMutex(\"%s\"): could not take a shared lock on %s", lpName, path);
    }
    if ((m = add_mutex(fd, lpName)) == NULL)
    {
        close(fd);
        free(path);
        pthread_mutex_unlock(&g_mutex_list_lock);
        return NULL;
    }
    pthread_mutex_unlock(&g_mutex_list_lock);
    SHIM_TRACE("OpenMutex(\"%s\") -> %p (%s)", lpName, (void *)m, path);
    free(path);
    return m;
}

/*
 * C#: static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, int bInitialOwner, string lpName)
 * Creates the named mutex, or opens it when it already exists (errno is then EEXIST, as Windows
 * sets ERROR_ALREADY_EXISTS). Returns a non-zero handle, or NULL when the lock file cannot be
 * opened. An unnamed mutex is private to the process and needs no file. Ownership by a thread
 * (bInitialOwner) is not modelled: the program only uses the mutex to tell whether it exists.
 */
SHIM_EXPORT void *CreateMutex(void *lpMutexAttributes, int bInitialOwner, const char *lpName)
{
    struct shim_mutex *m;
    char *path;
    int fd;
    int existed;

    (void)lpMutexAttributes;
    (void)bInitialOwner;

    pthread_mutex_lock(&g_mutex_list_lock);
    if (lpName == NULL || lpName[0] == '\0')
    {
        m = add_mutex(-1, NULL);
        pthread_mutex_unlock(&g_mutex_list_lock);
        SHIM_TRACE("CreateMutex(unnamed) -> %p", (void *)m);
        return m;
    }

    m = find_own_mutex(lpName);
    if (m != NULL)
    {
        pthread_mutex_unlock(&g_mutex_list_lock);
        SHIM_TRACE("CreateMutex(\"%s\") -> %p (already held by this process)", lpName, (void *)m);
        errno = EEXIST;
        return m;
    }

    path = mutex_lock_path(lpName);
    if (path == NULL)
    {
        pthread_mutex_unlock(&g_mutex_list_lock);
        errno = ENOMEM;
        return NULL;
    }
    fd = open(path, O_RDONLY | O_CREAT | O_CLOEXEC, 0666);
    if (fd < 0 && errno == EACCES)
    {
        /* Another user's lock file in sticky /tmp may refuse O_CREAT but still open for reading. */
        fd = open(path, O_RDONLY | O_CLOEXEC);
    }
    if (fd < 0)
    {
        int err = errno;
        shim_log("CreateMutex(\"%s\"): cannot open %s: %s", lpName, path, strerror(err));
        free(path);
        pthread_mutex_unlock(&g_mutex_list_lock);
        errno = err;
        return NULL;
    }
    existed = lock_file_is_held(fd);
    if (hold_shared(fd) != 0)
    {
        shim_log("CreateMutex(\"%s\"): could not lock %s: %s", lpName, path, strerror(errno));
    }
    if ((m = add_mutex(fd, lpName)) == NULL)
    {
        close(fd);
        free(path);
        pthread_mutex_unlock(&g_mutex_list_lock);
        return NULL;
    }
    pthread_mutex_unlock(&g_mutex_list_lock);
    SHIM_TRACE("CreateMutex(\"%s\") -> %p (%s%s)", lpName, (void *)m, path, existed ? ", already existed" : "");
    free(path);
    errno = existed ? EEXIST : 0;
    return m;
}

/* ------------------------------------------------------------------------------------------ */
/* GetPrivateProfileInt, WritePrivateProfileString                                             */
/* ------------------------------------------------------------------------------------------ */

/*
 * INI files: "[Section]" lines open a section; "key=value" lines inside it hold the values; lines
 * starting with ';' are comments. Section and key names match without regard to ASCII case, and
 * the first match wins. Whitespace around names and values is ignored, and a value wrapped in a
 * pair of matching quotes is read without them. A leading UTF-8 BOM is skipped. Both CRLF and LF
 * line ends are read; a rewritten file keeps the line end it uses (CRLF for a new file, as
 * Windows writes). Lines that are not changed are written back byte for byte.
 */
enum ini_line_kind
{
    INI_BLANK,
    INI_COMMENT,
    INI_SECTION,
    INI_KEY
};

struct ini_line
{
    size_t start;        /* offset of the line in the buffer */
    size_t full_len;     /* length including the line end */
    int kind;
    size_t name;         /* offset and length of the section name or key */
    size_t name_len;
    size_t value;        /* offset and length of the value (INI_KEY only) */
    size_t value_len;
    int has_value;       /* the key line has an '=' */
};

struct ini_file
{
    char *data;
    size_t size;
    struct ini_line *lines;
    size_t count;
    const char *eol;     /* line end used by the file */
};

static pthread_mutex_t g_ini_lock = PTHREAD_MUTEX_INITIALIZER;

static int is_blank_char(char c)
{
    return c == ' ' || c == '\t' || c == '\r' || c == '\v' || c == '\f';
}

static void trim(const char *data, size_t *start, size_t *len)
{
    while (*len > 0 && is_blank_char(data[*start]))
    {
        (*start)++;
        (*len)--;
    }
    while (*len > 0 && is_blank_char(data[*start + *len - 1]))
    {
        (*len)--;
    }
}

/* ASCII case-insensitive comparison of a buffer slice with a C string. */
static int slice_equals_nocase(const char *data, size_t start, size_t len, const char *s)
{
    size_t slen = strlen(s);
    size_t ss = 0;

    /* The name being looked up is compared trimmed, as the names in the file are. */
    trim(s, &ss, &slen);
    if (len != slen)
    {
        return 0;
    }
    for (size_t i = 0; i < len; i++)
    {
        if (tolower((unsigned char)data[start + i]) != tolower((unsigned char)s[ss + i]))
        {
            return 0;
        }
    }
    return 1;
}

static void ini_free(struct ini_file *ini)
{
    free(ini->data);
    free(ini->lines);
    memset(ini, 0, sizeof(*ini));
}

static int ini_parse(struct ini_file *ini)
{
    size_t cap = 16;
    size_t pos = 0;

    ini->count = 0;
    ini->eol = NULL;
    ini->lines = malloc(cap * sizeof(struct ini_line));
    if (ini->lines == NULL)
    {
        return -1;
    }

    while (pos < ini->size)
    {
        struct ini_line *ln;
        size_t end = pos;
        size_t text;
        size_t text_len;

        while (end < ini->size && ini->data[end] != '\n')
        {
            end++;
        }
        if (ini->count == cap)
        {
            struct ini_line *grown = realloc(ini->lines, cap * 2 * sizeof(struct ini_line));
            if (grown == NULL)
            {
                return -1;
            }
            ini->lines = grown;
            cap *= 2;
        }
        ln = &ini->lines[ini->count++];
        memset(ln, 0, sizeof(*ln));
        ln->start = pos;
        ln->full_len = (end < ini->size ? end + 1 : end) - pos;
        if (ini->eol == NULL && end < ini->size)
        {
            ini->eol = (end > pos && ini->data[end - 1] == '\r') ? "\r\n" : "\n";
        }

        text = pos;
        text_len = end - pos;
        if (pos == 0 && text_len >= 3 && memcmp(ini->data, "\xEF\xBB\xBF", 3) == 0)
        {
            text += 3;
            text_len -= 3;
        }
        trim(ini->data, &text, &text_len);

        if (text_len == 0)
        {
            ln->kind = INI_BLANK;
        }
        else if (ini->data[text] == ';')
        {
            ln->kind = INI_COMMENT;
        }
        else if (ini->data[text] == '[')
        {
            size_t close = text + 1;
            while (close < text + text_len && ini->data[close] != ']')
            {
                close++;
            }
            ln->kind = INI_SECTION;
            ln->name = text + 1;
            ln->name_len = close - (text + 1);
            trim(ini->data, &ln->name, &ln->name_len);
        }
        else
        {
            size_t eq = text;
            while (eq < text + text_len && ini->data[eq] != '=')
            {
                eq++;
            }
            ln->kind = INI_KEY;
            ln->name = text;
            ln->name_len = eq - text;
            trim(ini->data, &ln->name, &ln->name_len);
            if (eq < text + text_len)
            {
                ln->has_value = 1;
                ln->value = eq + 1;
                ln->value_len = text + text_len - (eq + 1);
                trim(ini->data, &ln->value, &ln->value_len);
            }
        }
        pos = end < ini->size ? end + 1 : end;
    }
    if (ini->eol == NULL)
    {
        ini->eol = "\r\n";
    }
    return 0;
}

/* Reads all of fd into ini->data and parses it. */
static int ini_read_fd(int fd, struct ini_file *ini)
{
    size_t cap = 4096;
    size_t size = 0;

    memset(ini, 0, sizeof(*ini));
    ini->data = malloc(cap + 1);
    if (ini->data == NULL)
    {
        return -1;
    }
    for (;;)
    {
        ssize_t n;
        if (size == cap)
        {
            char *grown = realloc(ini->data, cap * 2 + 1);
            if (grown == NULL)
            {
                return -1;
            }
            ini->data = grown;
            cap *= 2;
        }
        n = read(fd, ini->data + size, cap - size);
        if (n < 0)
        {
            if (errno == EINTR)
            {
                continue;
            }
            return -1;
        }
        if (n == 0)
        {
            break;
        }
        size += (size_t)n;
    }
    ini->data[size] = '\0';
    ini->size = size;
    return ini_parse(ini);
}

/* Index of the first section named section, or -1. *end gets the index just past its lines. */
static long ini_find_section(const struct ini_file *ini, const char *section, size_t *end)
{
    for (size_t i = 0; i < ini->count; i++)
    {
        const struct ini_line *ln = &ini->lines[i];
        if (ln->kind == INI_SECTION && slice_equals_nocase(ini->data, ln->name, ln->name_len, section))
        {
            size_t j = i + 1;
            while (j < ini->count && ini->lines[j].kind != INI_SECTION)
            {
                j++;
            }
            *end = j;
            return (long)i;
        }
    }
    return -1;
}

/* Index of the first line for key between first and end, or -1. */
static long ini_find_key(const struct ini_file *ini, size_t first, size_t end, const char *key)
{
    for (size_t i = first; i < end; i++)
    {
        const struct ini_line *ln = &ini->lines[i];
        if (ln->kind == INI_KEY && slice_equals_nocase(ini->data, ln->name, ln->name_len, key))
        {
            return (long)i;
        }
    }
    return -1;
}

/*
 * C#: static extern int GetPrivateProfileInt(string section, string key, int defVal, string filepath)
 * Returns the leading decimal integer of the value (optional sign, then digits; 0 when the value
 * does not start with one). Returns defVal when the file, the section or the key is missing, or
 * the value is empty.
 */
SHIM_EXPORT int GetPrivateProfileInt(const char *lpAppName, const char *lpKeyName, int nDefault,
                                     const char *lpFileName)
{
    struct ini_file ini;
    char *path;
    int fd;
    int result = nDefault;
    size_t end = 0;
    long sec;
    long key;

    if (lpAppName == NULL || lpKeyName == NULL || lpFileName == NULL)
    {
        return nDefault;
    }
    path = to_unix_path(lpFileName);
    if (path == NULL)
    {
        return nDefault;
    }

    pthread_mutex_lock(&g_ini_lock);
    fd = open(path, O_RDONLY | O_CLOEXEC);
    if (fd < 0)
    {
        pthread_mutex_unlock(&g_ini_lock);
        SHIM_TRACE("GetPrivateProfileInt([%s] %s, \"%s\") -> %d (no file)", lpAppName, lpKeyName, path, nDefault);
        free(path);
        return nDefault;
    }
    flock(fd, LOCK_SH);
    if (ini_read_fd(fd, &ini) != 0)
    {
        ini_free(&ini);
        close(fd);
        pthread_mutex_unlock(&g_ini_lock);
        free(path);
        return nDefault;
    }
    close(fd);
    pthread_mutex_unlock(&g_ini_lock);

    sec = ini_find_section(&ini, lpAppName, &end);
    key = sec >= 0 ? ini_find_key(&ini, (size_t)sec + 1, end, lpKeyName) : -1;
    if (key >= 0 && ini.lines[key].has_value && ini.lines[key].value_len > 0)
    {
        const char *v = ini.data + ini.lines[key].value;
        size_t n = ini.lines[key].value_len;
        size_t i = 0;
        int negative = 0;
        unsigned long long acc = 0;

        if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0])
        {
            v++;
            n -= 2;
        }
        while (i < n && is_blank_char(v[i]))
        {
            i++;
        }
        if (i < n && (v[i] == '-' || v[i] == '+'))
        {
            negative = v[i] == '-';
            i++;
        }
        while (i < n && v[i] >= '0' && v[i] <= '9')
        {
            /* Wraps like a 32-bit value rather than overflowing. */
            acc = (acc * 10u + (unsigned)(v[i] - '0')) & 0xFFFFFFFFull;
            i++;
        }
        result = (int)(uint32_t)(negative ? (0u - (uint32_t)acc) : (uint32_t)acc);
    }
    SHIM_TRACE("GetPrivateProfileInt([%s] %s, \"%s\") -> %d", lpAppName, lpKeyName, path, result);
    ini_free(&ini);
    free(path);
    return result;
}

struct out_buf
{
    char *data;
    size_t len;
    size_t cap;
    int failed;
};

static void out_append(struct out_buf *b, const char *s, size_t n)
{
    if (b->failed)
    {
        return;
    }
    if (b->len + n + 1 > b->cap)
    {
        size_t cap = b->cap ? b->cap : 256;
        char *grown;
        while (b->len + n + 1 > cap)
        {
            cap *= 2;
        }
        grown = realloc(b->data, cap);
        if (grown == NULL)
        {
            b->failed = 1;
            return;
        }
        b->data = grown;
        b->cap = cap;
    }
    memcpy(b->data + b->len, s, n);
    b->len += n;
    b->data[b->len] = '\0';
}

static void out_str(struct out_buf *b, const char *s)
{
    out_append(b, s, strlen(s));
}

/* Appends line i as it is in the file, adding a line end if it is the last line and has none. */
static void out_line(struct out_buf *b, const struct ini_file *ini, size_t i)
{
    const struct ini_line *ln = &ini->lines[i];
    out_append(b, ini->data + ln->start, ln->full_len);
    if (ln->full_len == 0 || ini->data[ln->start + ln->full_len - 1] != '\n')
    {
        out_str(b, ini->eol);
    }
}

/* Appends "key=value" and a line end; key and value are written trimmed. */
static void out_key_value(struct out_buf *b, const char *key, size_t key_len, const char *value,
                          const char *eol)
{
    size_t vs = 0;
    size_t vl = strlen(value);
    trim(value, &vs, &vl);
    out_append(b, key, key_len);
    out_str(b, "=");
    out_append(b, value + vs, vl);
    out_str(b, eol);
}

static int write_all(int fd, const char *data, size_t len)
{
    size_t done = 0;
    while (done < len)
    {
        ssize_t n = pwrite(fd, data + done, len - done, (off_t)done);
        if (n < 0)
        {
            if (errno == EINTR)
            {
                continue;
            }
            return -1;
        }
        done += (size_t)n;
    }
    return ftruncate(fd, (off_t)len);
}

/*
 * C#: static extern long WritePrivateProfileString(string section, string key, string val,
 *                                                   string filepath)
 * Sets key in section to val, adding the file, section and key as needed. A NULL val deletes the
 * key; a NULL key deletes the whole section. Returns nonzero on success, 0 on failure. The return
 * is a C long, 64 bits on x86_64 Linux, matching the C# long.
 */
SHIM_EXPORT long WritePrivateProfileString(const char *lpAppName, const char *lpKeyName,
                                           const char *lpString, const char *lpFileName)
{
    struct ini_file ini;
    struct out_buf out = { NULL, 0, 0, 0 };
    char *path;
    int fd;
    int deleting = (lpKeyName == NULL || lpString == NULL);
    int changed = 0;
    size_t end = 0;
    long sec;
    long key = -1;
    long ok = 0;

    if (lpAppName == NULL)
    {
        /* On Windows this only flushes the INI cache; there is none here. */
        return lpFileName != NULL ? 1 : 0;
    }
    if (lpFileName == NULL)
    {
        errno = EINVAL;
        return 0;
    }
    path = to_unix_path(lpFileName);
    if (path == NULL)
    {
        return 0;
    }

    pthread_mutex_lock(&g_ini_lock);
    fd = open(path, deleting ? (O_RDWR | O_CLOEXEC) : (O_RDWR | O_CREAT | O_CLOEXEC), 0666);
    if (fd < 0)
    {
        int err = errno;
        pthread_mutex_unlock(&g_ini_lock);
        if (deleting && err == ENOENT)
        {
            /* Nothing to delete from a file that does not exist. */
            SHIM_TRACE("WritePrivateProfileString([%s] %s, delete, \"%s\") -> 1 (no file)",
                       lpAppName, lpKeyName != NULL ? lpKeyName : "(section)", path);
            free(path);
            return 1;
        }
        SHIM_TRACE("WritePrivateProfileString(\"%s\"): cannot open: %s", path, strerror(err));
        free(path);
        errno = err;
        return 0;
    }
    while (flock(fd, LOCK_EX) != 0 && errno == EINTR)
    {
    }
    if (ini_read_fd(fd, &ini) != 0)
    {
        goto done;
    }

    sec = ini_find_section(&ini, lpAppName, &end);
    if (sec >= 0 && lpKeyName != NULL)
    {
        key = ini_find_key(&ini, (size_t)sec + 1, end, lpKeyName);
    }

    if (lpKeyName == NULL)
    {
        /* Delete the section: its header and every line up to the next section. */
        if (sec >= 0)
        {
            for (size_t i = 0; i < ini.count; i++)
            {
                if (i < (size_t)sec || i >= end)
                {
                    out_line(&out, &ini, i);
                }
            }
            changed = 1;
        }
    }
    else if (lpString == NULL)
    {
        /* Delete the key line. */
        if (key >= 0)
        {
            for (size_t i = 0; i < ini.count; i++)
            {
                if (i != (size_t)key)
                {
                    out_line(&out, &ini, i);
                }
            }
            changed = 1;
        }
    }
    else if (key >= 0)
    {
        /* Replace the value, keeping the key as it is spelt in the file. */
        const struct ini_line *ln = &ini.lines[key];
        for (size_t i = 0; i < ini.count; i++)
        {
            if (i == (size_t)key)
            {
                out_key_value(&out, ini.data + ln->name, ln->name_len, lpString, ini.eol);
            }
            else
            {
                out_line(&out, &ini, i);
            }
        }
        changed = 1;
    }
    else if (sec >= 0)
    {
        /* Add the key after the last non-blank line of the section. */
        size_t after = (size_t)sec;
        size_t ks = 0;
        size_t kl = strlen(lpKeyName);
        trim(lpKeyName, &ks, &kl);
        for (size_t i = (size_t)sec + 1; i < end; i++)
        {
            if (ini.lines[i].kind != INI_BLANK)
            {
                after = i;
            }
        }
        for (size_t i = 0; i < ini.count; i++)
        {
            out_line(&out, &ini, i);
            if (i == after)
            {
                out_key_value(&out, lpKeyName + ks, kl, lpString, ini.eol);
            }
        }
        changed = 1;
    }
    else
    {
        /* Add the section, with a blank line before it, and the key at the end of the file. */
        size_t ss = 0;
        size_t sl = strlen(lpAppName);
        size_t ks = 0;
        size_t kl = strlen(lpKeyName);
        trim(lpAppName, &ss, &sl);
        trim(lpKeyName, &ks, &kl);
        for (size_t i = 0; i < ini.count; i++)
        {
            out_line(&out, &ini, i);
        }
        if (ini.count > 0 && ini.lines[ini.count - 1].kind != INI_BLANK)
        {
            out_str(&out, ini.eol);
        }
        out_str(&out, "[");
        out_append(&out, lpAppName + ss, sl);
        out_str(&out, "]");
        out_str(&out, ini.eol);
        out_key_value(&out, lpKeyName + ks, kl, lpString, ini.eol);
        changed = 1;
    }

    if (out.failed)
    {
        goto done;
    }
    if (changed && write_all(fd, out.data != NULL ? out.data : "", out.len) != 0)
    {
        goto done;
    }
    ok = 1;

done:
    SHIM_TRACE("WritePrivateProfileString([%s] %s=%s, \"%s\") -> %ld", lpAppName,
               lpKeyName != NULL ? lpKeyName : "(section)", lpString != NULL ? lpString : "(delete)",
               path, ok);
    close(fd);
    pthread_mutex_unlock(&g_ini_lock);
    ini_free(&ini);
    free(out.data);
    free(path);
    return ok;
}
