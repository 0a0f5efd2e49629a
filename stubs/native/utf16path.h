/*
 * Shared by the native stand-ins (stubs/native): UTF-16 paths as Windows passes them, turned into
 * UTF-8 paths for Linux.
 */
#ifndef UTF16PATH_H
#define UTF16PATH_H

#include <stdint.h>
#include <stdlib.h>

/*
 * Converts a UTF-16 string of at most max units (or up to its 0 unit) to a malloc'ed UTF-8 string,
 * turning every '\' into '/'.
 */
static inline char *path_from_utf16_n(const uint16_t *s, size_t max)
{
    size_t n = 0;
    size_t o = 0;
    char *out;

    while (n < max && s[n] != 0)
    {
        n++;
    }
    out = malloc(n * 3 + 1);
    if (out == NULL)
    {
        return NULL;
    }
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        }
        if (c == '\\')
        {
            c = '/';
        }
        if (c < 0x80)
        {
            out[o++] = (char)c;
        }
        else if (c < 0x800)
        {
            out[o++] = (char)(0xC0 | (c >> 6));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            out[o++] = (char)(0xE0 | (c >> 12));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            out[o++] = (char)(0xF0 | (c >> 18));
            out[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = '\0';
    return out;
}

/* The same for a 0-terminated UTF-16 string. */
static inline char *path_from_utf16(const uint16_t *s)
{
    return path_from_utf16_n(s, SIZE_MAX);
}

#endif
