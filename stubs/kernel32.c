/*
 * Stand-in for Windows' kernel32.dll, for running synoTro under Mono on Linux.
 * It is not part of synoTro: it holds only the seven functions that src/synoTro/Win32.cs
 * calls, doing their work on the Linux file system and processes. src/synoTro.csproj builds it
 * into libkernel32.so beside the program, and src/App.config maps kernel32.dll to it.
 * Preloaded (LD_PRELOAD), it also lets Mono's FileSystemWatcher take a folder written the
 * Windows way (C:\dir\), as the code sets it: a \ in the folder is a / for inotify too.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <dirent.h>
#include <fnmatch.h>
#include <iconv.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

typedef struct { uint32_t dwLowDateTime, dwHighDateTime; } FILETIME;

typedef struct {
    uint32_t dwFileAttributes;
    FILETIME ftCreationTime, ftLastAccessTime, ftLastWriteTime;
    uint32_t nFileSizeHigh, nFileSizeLow;
} WIN32_FILE_ATTRIBUTE_DATA;

typedef struct {
    WIN32_FILE_ATTRIBUTE_DATA info;  /* the same first fields as WIN32_FILE_ATTRIBUTE_DATA */
    uint32_t dwReserved0, dwReserved1;
    uint16_t cFileName[260];
    uint16_t cAlternateFileName[14];
} WIN32_FIND_DATA;

#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define FILE_ATTRIBUTE_NORMAL 0x80
#define MAX_FIND 1024

/* an open search: the folder and its matching names, in order */
typedef struct { char *dir; struct dirent **names; int count, next; } FindState;
static FindState *finds[MAX_FIND];

static pid_t attachedPid;
static struct sigaction savedInt;
static int savedIntYn;

/* Windows path -> Linux path: a \ is a / */
static char *to_unix(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

/* seconds and nanoseconds since 1970 -> 100 ns since 1601 */
static FILETIME to_filetime(struct timespec t)
{
    uint64_t v = ((uint64_t)t.tv_sec + 11644473600ULL) * 10000000ULL + (uint64_t)t.tv_nsec / 100;
    FILETIME ft = { (uint32_t)v, (uint32_t)(v >> 32) };
    return ft;
}

static int fill_info(const char *path, WIN32_FILE_ATTRIBUTE_DATA *d)
{
    struct stat st;
    if (stat(path, &st) != 0)
        return 0;
    d->dwFileAttributes = S_ISDIR(st.st_mode) ? FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE_NORMAL;
    d->ftCreationTime = to_filetime(st.st_ctim);
    d->ftLastAccessTime = to_filetime(st.st_atim);
    d->ftLastWriteTime = to_filetime(st.st_mtim);
    d->nFileSizeHigh = (uint32_t)((uint64_t)st.st_size >> 32);
    d->nFileSizeLow = (uint32_t)st.st_size;
    return 1;
}

static void fill_find(FindState *f, WIN32_FIND_DATA *d)
{
    const char *name = f->names[f->next++]->d_name;
    char *path = malloc(strlen(f->dir) + strlen(name) + 2);
    char *in = (char *)name, *out = (char *)d->cFileName;
    size_t inLeft = strlen(name), outLeft = sizeof(d->cFileName) - 2;
    iconv_t cd = iconv_open("UTF-16LE", "UTF-8");

    memset(d, 0, sizeof(*d));
    sprintf(path, "%s/%s", f->dir, name);
    fill_info(path, &d->info);
    free(path);
    iconv(cd, &in, &inLeft, &out, &outLeft);
    iconv_close(cd);
}

/* names in the order NTFS gives them: ignoring case */
static int compare_names(const struct dirent **a, const struct dirent **b)
{
    return strcasecmp((*a)->d_name, (*b)->d_name);
}

static void free_find(FindState *f)
{
    int i;
    for (i = 0; i < f->count; i++)
        free(f->names[i]);
    free(f->names);
    free(f->dir);
    free(f);
}

/* lpFileName: a folder and a pattern such as C:\dir\*.* ; returns a handle, -1 when nothing matches */
intptr_t FindFirstFile(const char *lpFileName, WIN32_FIND_DATA *lpFindFileData)
{
    char *path = to_unix(lpFileName), *slash = strrchr(path, '/');
    const char *pattern = slash ? slash + 1 : path;
    FindState *f = calloc(1, sizeof(FindState));
    int n, i;
    intptr_t h;

    if (slash == NULL)
        f->dir = strdup(".");
    else if (slash == path)
        f->dir = strdup("/");
    else {
        *slash = 0;
        f->dir = strdup(path);
    }
    if (strcmp(pattern, "*.*") == 0)
        pattern = "*";  /* on Windows *.* also matches names without a dot */
    n = scandir(f->dir, &f->names, NULL, compare_names);
    for (i = 0; i < n; i++) {
        if (fnmatch(pattern, f->names[i]->d_name, FNM_CASEFOLD) == 0)
            f->names[f->count++] = f->names[i];
        else
            free(f->names[i]);
    }
    free(path);
    for (h = 0; h < MAX_FIND && finds[h]; h++)
        ;
    if (f->count == 0 || h == MAX_FIND) {
        free_find(f);
        return -1;
    }
    finds[h] = f;
    fill_find(f, lpFindFileData);
    return h;
}

int FindNextFile(intptr_t hFindFile, WIN32_FIND_DATA *lpFindFileData)
{
    FindState *f = (hFindFile >= 0 && hFindFile < MAX_FIND) ? finds[hFindFile] : NULL;
    if (f == NULL || f->next >= f->count)
        return 0;
    fill_find(f, lpFindFileData);
    return 1;
}

int FindClose(intptr_t hFindFile)
{
    if (hFindFile < 0 || hFindFile >= MAX_FIND || finds[hFindFile] == NULL)
        return 0;
    free_find(finds[hFindFile]);
    finds[hFindFile] = NULL;
    return 1;
}

int GetFileAttributesEx(const char *lpFileName, int fInfoLevelId, WIN32_FILE_ATTRIBUTE_DATA *lpFileInformation)
{
    char *path = to_unix(lpFileName);
    int ok = fill_info(path, lpFileInformation);
    free(path);
    return ok;
}

int inotify_add_watch(int fd, const char *pathname, uint32_t mask)
{
    static int (*real_add_watch)(int, const char *, uint32_t);
    char *path = to_unix(pathname);
    int wd;
    if (real_add_watch == NULL)
        real_add_watch = (int (*)(int, const char *, uint32_t))dlsym(RTLD_NEXT, "inotify_add_watch");
    wd = real_add_watch(fd, path, mask);
    free(path);
    return wd;
}

/* the interpreter whose console the next Ctrl+C goes to */
int AttachConsole(int dwProcessId)
{
    attachedPid = dwProcessId;
    return 1;
}

/* with no handler: add = ignore Ctrl+C in this process, remove = as before */
int SetConsoleCtrlHandler(void *handlerRoutine, int add)
{
    struct sigaction ignore;
    if (handlerRoutine != NULL)
        return 0;
    if (add && !savedIntYn) {
        memset(&ignore, 0, sizeof(ignore));
        ignore.sa_handler = SIG_IGN;
        savedIntYn = sigaction(SIGINT, &ignore, &savedInt) == 0;
    }
    else if (!add && savedIntYn) {
        sigaction(SIGINT, &savedInt, NULL);
        savedIntYn = 0;
    }
    return 1;
}

/* parent of a process, from /proc; 0 when unknown */
static pid_t parent_of(pid_t pid)
{
    char file[64], buf[512], *end;
    int ppid = 0;
    FILE *fp;
    snprintf(file, sizeof(file), "/proc/%d/stat", (int)pid);
    if ((fp = fopen(file, "r")) == NULL)
        return 0;
    if (fgets(buf, sizeof(buf), fp) && (end = strrchr(buf, ')')))
        sscanf(end + 1, " %*c %d", &ppid);
    fclose(fp);
    return ppid;
}

static int is_below(pid_t pid, pid_t root)
{
    int depth;
    for (depth = 0; pid > 1 && depth < 64; depth++) {
        pid = parent_of(pid);
        if (pid == root)
            return 1;
    }
    return 0;
}

/* Ctrl+C: SIGINT to the processes that the attached interpreter runs, not to the interpreter */
int GenerateConsoleCtrlEvent(int dwCtrlEvent, int dwProcessGroupId)
{
    DIR *proc;
    struct dirent *e;
    if (dwCtrlEvent != 0 || attachedPid <= 0 || (proc = opendir("/proc")) == NULL)
        return 0;
    while ((e = readdir(proc)) != NULL) {
        pid_t pid = (pid_t)atoi(e->d_name);
        if (pid > 0 && isdigit((unsigned char)e->d_name[0]) && is_below(pid, attachedPid))
            kill(pid, SIGINT);
    }
    closedir(proc);
    return 1;
}
