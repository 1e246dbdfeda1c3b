/*
 * Stand-in for Windows' drive C: (loaded with LD_PRELOAD).
 *
 * GTAbrowser hard-codes Windows paths such as C:\Program Files\Rockstar Games\GTA San Andreas\.
 * Mono on Linux reads a backslash as part of a file name, so this library wraps the libc calls
 * taking a path that Mono's runtime and System.Native make. A path with no backslash passes
 * untouched; in any other path every backslash becomes '/', and a path holding C:\ anywhere
 * (Mono puts the working folder in front of a path it does not see as rooted) becomes the folder
 * named by the environment variable DRIVE_C plus the rest. mkdir on such a path first makes the
 * missing parent folders, as Windows' CreateDirectory does.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_PATH_LENGTH 4096

static const char *map(const char *path, char *buf)
{
    const char *drive = strstr(path ? path : "", "C:\\");
    size_t n = 0;
    if (path == NULL || strchr(path, '\\') == NULL)
    {
        return path;
    }
    if (drive != NULL && getenv("DRIVE_C") != NULL)
    {
        n = snprintf(buf, MAX_PATH_LENGTH, "%s/", getenv("DRIVE_C"));
        path = drive + 3;
    }
    for (; *path != '\0' && n < MAX_PATH_LENGTH - 1; path++)
    {
        buf[n++] = *path == '\\' ? '/' : *path;
    }
    buf[n] = '\0';
    return buf;
}

#define REAL(name) static __typeof__(&name) real; if (!real) real = dlsym(RTLD_NEXT, #name)

#define WRAP1(type, name) \
    type name(const char *p) { char b[MAX_PATH_LENGTH]; REAL(name); return real(map(p, b)); }
#define WRAP2(type, name, t2) \
    type name(const char *p, t2 a) { char b[MAX_PATH_LENGTH]; REAL(name); return real(map(p, b), a); }
#define WRAPV(name) \
    int name(int v, const char *p, void *a) { char b[MAX_PATH_LENGTH]; REAL(name); return real(v, map(p, b), a); }
#define WRAPOPEN(name) \
    int name(const char *p, int flags, ...) \
    { \
        char b[MAX_PATH_LENGTH]; \
        va_list ap; \
        va_start(ap, flags); \
        unsigned int mode = va_arg(ap, unsigned int); \
        va_end(ap); \
        REAL(name); \
        return real(map(p, b), flags, mode); \
    }

int open(const char *p, int flags, ...);
int open64(const char *p, int flags, ...);
int stat(const char *p, void *s);
int stat64(const char *p, void *s);
int lstat(const char *p, void *s);
int lstat64(const char *p, void *s);
int __xstat(int v, const char *p, void *s);
int __xstat64(int v, const char *p, void *s);
int __lxstat(int v, const char *p, void *s);
int __lxstat64(int v, const char *p, void *s);
int access(const char *p, int mode);
int chmod(const char *p, unsigned int mode);
int unlink(const char *p);
int rmdir(const char *p);
int mkdir(const char *p, unsigned int mode);
int rename(const char *from, const char *to);
void *opendir(const char *p);
int utime(const char *p, const void *t);
int utimes(const char *p, const void *t);

WRAPOPEN(open)
WRAPOPEN(open64)
WRAP2(int, stat, void *)
WRAP2(int, stat64, void *)
WRAP2(int, lstat, void *)
WRAP2(int, lstat64, void *)
WRAPV(__xstat)
WRAPV(__xstat64)
WRAPV(__lxstat)
WRAPV(__lxstat64)
WRAP2(int, access, int)
WRAP2(int, chmod, unsigned int)
WRAP1(int, unlink)
WRAP1(int, rmdir)
WRAP1(void *, opendir)
WRAP2(int, utime, const void *)
WRAP2(int, utimes, const void *)

int rename(const char *from, const char *to)
{
    char b1[MAX_PATH_LENGTH], b2[MAX_PATH_LENGTH];
    REAL(rename);
    return real(map(from, b1), map(to, b2));
}

int mkdir(const char *p, unsigned int mode)
{
    char b[MAX_PATH_LENGTH];
    const char *mapped = map(p, b);
    REAL(mkdir);
    if (mapped == b)
    {
        for (char *s = b + 1; *s != '\0'; s++)
        {
            if (*s == '/')
            {
                *s = '\0';
                real(b, 0777);
                *s = '/';
            }
        }
    }
    return real(mapped, mode);
}
