/*
 * Stand-in for App/LibEncrypt.dll, the product's file encryption and key verification library,
 * built as a Linux shared object with that file name and bound by AppAuthenticationImporter
 * (AppDllHelper/AppAuthenticationImporter.cs). The product's encryption is not reproduced:
 * files are read and written as they are (plain), a request to encrypt is refused, and key files
 * are never accepted.
 *
 * Exports (cdecl; CharSet.Unicode, so strings are UTF-16 and paths come in Windows form; a C# bool
 * is a 4-byte int, 1 for true; ENC_RET is an int):
 *
 *   ENC_RET ENC_VerifyKeyFile(const uint16_t *lpPath, const uint16_t *lpTypeFilter)
 *   ENC_RET ENC_LoadFile(const uint16_t *lpFile, void *strBuf, uint32_t nBufSize,
 *                        uint32_t *nReadLen)
 *   ENC_RET ENC_SaveFile(const uint16_t *lpFile, int nEncryptType, void *aeskey, int bReadOnly,
 *                        const void *strBuf, uint32_t nBufLen)
 *   void    ENC_GetErrMsg(uint16_t *lpErrMsg, uint32_t nErrMsgLen)
 *   int     ENC_GetAesKeyFromHexStr(const uint16_t *lpStr, uint8_t *aeskey)
 *   ENC_RET ENC_ProcessEncryptFiles(const uint16_t *lpPath, const uint16_t *lpTypeFilter,
 *                                   int nEncryptType, void *aeskey, int bReadOnly)
 *   ENC_RET ENC_GetFileLengh(const uint16_t *lpFile, uint32_t *nFileSize)
 *   int     ENC_IsFileReadOnly(const uint16_t *lpFile)
 *
 * ENC_IsFileReadOnly answers whether a file is an encrypted, read-only one; the stand-in reads and
 * writes plain files only and makes no encrypted file, so it answers 0 for every file (a file's
 * write bit does not count), and SeqParserHelper.LoadSeq's check that, with SupportEncryptSeq on,
 * only privilege 0xff may open an unencrypted file stays in force. ENC_GetAesKeyFromHexStr refuses
 * (returns 0). The last error message is kept per thread.
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o App/LibEncrypt.dll LibEncrypt.c
 */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <unistd.h>
#include "utf16path.h"

typedef enum
{
    ENC_TYPE_AUTO,
    ENC_TYPE_ENABLE,
    ENC_TYPE_DISABLE
} ENC_SAVE_TYPE;

typedef enum
{
    ENC_SUCCESS = 0,
    ENC_INVALID_PARAM,
    ENC_FILE_NOT_CREAT,
    ENC_FILE_NOT_OPEN,
    ENC_FILE_VERIFY_FAIL,
    ENC_FILE_VERIFY_MISS,
    ENC_FILE_NOT_WRITE,
    ENC_FILE_NOT_READ,
    ENC_FILE_NOT_DELETE,
    ENC_INVALID_ENCRYPTFILE,
    ENC_BUFLEN_TOOSMALL,
    ENC_FILE_READONLY
} ENC_RET;

#define ERR_MSG_LEN 1024

static _Thread_local uint16_t g_err[ERR_MSG_LEN];

/* Sets the last error message to text (ASCII) followed by path (UTF-16, may be NULL). */
static ENC_RET set_error(ENC_RET ret, const char *text, const uint16_t *path)
{
    size_t o = 0;
    while (*text != '\0' && o + 1 < ERR_MSG_LEN)
    {
        g_err[o++] = (uint8_t)*text++;
    }
    while (path != NULL && *path != 0 && o + 1 < ERR_MSG_LEN)
    {
        g_err[o++] = *path++;
    }
    g_err[o] = 0;
    return ret;
}

/* stat()s lpFile, failing with "File not found" unless it is a regular file. */
static ENC_RET stat_file(const uint16_t *lpFile, struct stat *st)
{
    char *path;
    int found;

    if (lpFile == NULL)
    {
        return set_error(ENC_INVALID_PARAM, "Invalid parameter", NULL);
    }
    path = path_from_utf16(lpFile);
    if (path == NULL)
    {
        return set_error(ENC_INVALID_PARAM, "Out of memory", NULL);
    }
    found = stat(path, st) == 0 && S_ISREG(st->st_mode);
    free(path);
    return found ? ENC_SUCCESS : set_error(ENC_FILE_NOT_OPEN, "File not found: ", lpFile);
}

/* Key files are never accepted: the stand-in has no keys to check them against. */
ENC_RET ENC_VerifyKeyFile(const uint16_t *lpPath, const uint16_t *lpTypeFilter)
{
    (void)lpTypeFilter;
    return set_error(ENC_FILE_VERIFY_FAIL,
                     "Key file verification is not available in this stand-in: ", lpPath);
}

/* Reads the whole file into strBuf, which must hold nBufSize >= the file's length bytes. */
ENC_RET ENC_LoadFile(const uint16_t *lpFile, void *strBuf, uint32_t nBufSize, uint32_t *nReadLen)
{
    char *path;
    struct stat st;
    size_t done = 0;
    ENC_RET ret = ENC_SUCCESS;
    int fd;

    if (lpFile == NULL || nReadLen == NULL || (strBuf == NULL && nBufSize > 0))
    {
        return set_error(ENC_INVALID_PARAM, "Invalid parameter", NULL);
    }
    *nReadLen = 0;
    path = path_from_utf16(lpFile);
    if (path == NULL)
    {
        return set_error(ENC_INVALID_PARAM, "Out of memory", NULL);
    }
    fd = open(path, O_RDONLY | O_CLOEXEC);
    free(path);
    if (fd < 0)
    {
        return set_error(ENC_FILE_NOT_OPEN,
                         errno == ENOENT ? "File not found: " : "Cannot open file: ", lpFile);
    }
    if (fstat(fd, &st) != 0 || !S_ISREG(st.st_mode))
    {
        ret = set_error(ENC_FILE_NOT_READ, "Cannot read file: ", lpFile);
    }
    else if ((uint64_t)st.st_size > nBufSize)
    {
        ret = set_error(ENC_BUFLEN_TOOSMALL, "Buffer too small for file: ", lpFile);
    }
    while (ret == ENC_SUCCESS && done < (size_t)st.st_size)
    {
        ssize_t n = read(fd, (char *)strBuf + done, (size_t)st.st_size - done);
        if (n < 0 && errno == EINTR)
        {
            continue;
        }
        if (n <= 0)
        {
            ret = set_error(ENC_FILE_NOT_READ, "Cannot read file: ", lpFile);
            break;
        }
        done += (size_t)n;
    }
    close(fd);
    if (ret == ENC_SUCCESS)
    {
        *nReadLen = (uint32_t)done;
    }
    return ret;
}

/*
 * Writes the bytes to lpFile as they are, replacing it; a read-only file is made writable first.
 * With bReadOnly the file is made read-only (chmod a-w) afterwards. Only ENC_TYPE_AUTO and
 * ENC_TYPE_DISABLE are accepted, as the stand-in cannot encrypt; aeskey is not used.
 */
ENC_RET ENC_SaveFile(const uint16_t *lpFile, int nEncryptType, void *aeskey, int bReadOnly,
                     const void *strBuf, uint32_t nBufLen)
{
    char *path;
    struct stat st;
    size_t done = 0;
    ENC_RET ret = ENC_SUCCESS;
    int fd;

    (void)aeskey;
    if (lpFile == NULL || (strBuf == NULL && nBufLen > 0))
    {
        return set_error(ENC_INVALID_PARAM, "Invalid parameter", NULL);
    }
    if (nEncryptType != ENC_TYPE_AUTO && nEncryptType != ENC_TYPE_DISABLE)
    {
        return set_error(ENC_INVALID_PARAM, "Encryption is not supported by this stand-in: ",
                         lpFile);
    }
    path = path_from_utf16(lpFile);
    if (path == NULL)
    {
        return set_error(ENC_INVALID_PARAM, "Out of memory", NULL);
    }
    if (stat(path, &st) == 0 && !(st.st_mode & S_IWUSR))
    {
        chmod(path, (st.st_mode | S_IWUSR) & 07777);
    }
    fd = open(path, O_WRONLY | O_CREAT | O_TRUNC | O_CLOEXEC, 0666);
    if (fd < 0)
    {
        free(path);
        return set_error(ENC_FILE_NOT_CREAT, "Cannot create file: ", lpFile);
    }
    while (done < nBufLen)
    {
        ssize_t n = write(fd, (const char *)strBuf + done, nBufLen - done);
        if (n < 0 && errno == EINTR)
        {
            continue;
        }
        if (n <= 0)
        {
            ret = set_error(ENC_FILE_NOT_WRITE, "Cannot write file: ", lpFile);
            break;
        }
        done += (size_t)n;
    }
    if (close(fd) != 0 && ret == ENC_SUCCESS)
    {
        ret = set_error(ENC_FILE_NOT_WRITE, "Cannot write file: ", lpFile);
    }
    if (ret == ENC_SUCCESS && bReadOnly && stat(path, &st) == 0)
    {
        chmod(path, st.st_mode & 07555);
    }
    free(path);
    return ret;
}

/* Copies the last error message, cut to nErrMsgLen - 1 characters, and a closing 0. */
void ENC_GetErrMsg(uint16_t *lpErrMsg, uint32_t nErrMsgLen)
{
    uint32_t i = 0;
    if (lpErrMsg == NULL || nErrMsgLen == 0)
    {
        return;
    }
    while (i + 1 < nErrMsgLen && g_err[i] != 0)
    {
        lpErrMsg[i] = g_err[i];
        i++;
    }
    lpErrMsg[i] = 0;
}

/* AES keys are not used: the stand-in cannot encrypt. */
int ENC_GetAesKeyFromHexStr(const uint16_t *lpStr, uint8_t *aeskey)
{
    (void)aeskey;
    set_error(ENC_INVALID_PARAM, "Encryption is not supported by this stand-in: ", lpStr);
    return 0;
}

/* Encrypting or decrypting a folder of files is not available. */
ENC_RET ENC_ProcessEncryptFiles(const uint16_t *lpPath, const uint16_t *lpTypeFilter,
                                int nEncryptType, void *aeskey, int bReadOnly)
{
    (void)lpTypeFilter;
    (void)nEncryptType;
    (void)aeskey;
    (void)bReadOnly;
    return set_error(ENC_INVALID_PARAM, "Encryption is not supported by this stand-in: ", lpPath);
}

ENC_RET ENC_GetFileLengh(const uint16_t *lpFile, uint32_t *nFileSize)
{
    struct stat st;
    ENC_RET ret;

    if (nFileSize == NULL)
    {
        return set_error(ENC_INVALID_PARAM, "Invalid parameter", NULL);
    }
    ret = stat_file(lpFile, &st);
    if (ret == ENC_SUCCESS)
    {
        *nFileSize = (uint32_t)st.st_size;
    }
    return ret;
}

/* No file is an encrypted (read-only) one here, so this answers 0 for every file. */
int ENC_IsFileReadOnly(const uint16_t *lpFile)
{
    (void)lpFile;
    return 0;
}
