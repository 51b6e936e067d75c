/* Stand-in for the Windows kernel32 library, built as libkernel32.so. Under Mono on Linux each
 * assembly that DllImports "kernel32.dll" ships a <Assembly>.dll.config dllmap to this library.
 * Strings arrive as char* (Mono's default string marshaling on Linux); BOOL results are int.
 *
 * Library loading: LoadLibrary -> dlopen (every '\' turned into '/'), GetProcAddress -> dlsym,
 * FreeLibrary -> dlclose.
 * Files and their mappings (what CalibrationProcessLib's FileMap calls): a file handle is a file
 * descriptor (open), a mapping handle a duplicate of it (dup; a read-write mapping larger than
 * the file extends the file, as on Windows), a view an mmap of it (MAP_SHARED, so writes reach
 * the file); CloseHandle -> close, UnmapViewOfFile -> munmap, FlushViewOfFile -> msync. */
#include <dlfcn.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <unistd.h>

/* A copy of path with every '\' turned into '/' (free it), or NULL. */
static char *unix_path(const char *path)
{
    char *p = path ? strdup(path) : NULL;
    if (p)
        for (char *c = p; *c; c++)
            if (*c == '\\')
                *c = '/';
    return p;
}

/* ---- library loading ---- */

void *LoadLibrary(const char *path)
{
    char *p = unix_path(path);
    if (!p)
        return NULL;
    void *lib = dlopen(p, RTLD_NOW);
    if (!lib)
        fprintf(stderr, "kernel32: LoadLibrary(\"%s\"): %s\n", p, dlerror());
    free(p);
    return lib;
}

void *GetProcAddress(void *lib, const char *name)
{
    if (!lib || !name)
        return NULL;
    return dlsym(lib, name);
}

int FreeLibrary(void *lib)
{
    return lib && dlclose(lib) == 0;
}

/* ---- files and file mappings ---- */

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)
#define GENERIC_READ 0x80000000u
#define GENERIC_WRITE 0x40000000u
#define PAGE_READWRITE 0x04u
#define FILE_MAP_WRITE 0x0002u

/* dwCreationDisposition: CREATE_NEW 1, CREATE_ALWAYS 2, OPEN_EXISTING 3, OPEN_ALWAYS 4,
 * TRUNCATE_EXISTING 5; the share mode, security attributes, flags and template are not needed. */
void *CreateFile(const char *name, uint32_t access, int share, void *security, int disposition,
                 uint32_t flags, void *template_file)
{
    static const int create[] = { 0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
    if (disposition < 1 || disposition > 5)
        return INVALID_HANDLE_VALUE;
    int mode = (access & GENERIC_WRITE) ? ((access & GENERIC_READ) ? O_RDWR : O_WRONLY) : O_RDONLY;
    char *p = unix_path(name);
    int fd = p ? open(p, mode | create[disposition] | O_CLOEXEC, 0666) : -1;
    free(p);
    return fd < 0 ? INVALID_HANDLE_VALUE : (void *)(intptr_t)fd;
}

int CloseHandle(void *handle)
{
    return close((int)(intptr_t)handle) == 0;
}

uint32_t GetFileSize(void *file, uint32_t *high)
{
    struct stat st;
    if (fstat((int)(intptr_t)file, &st) != 0)
        return 0xFFFFFFFFu;
    if (high)
        *high = (uint32_t)((uint64_t)st.st_size >> 32);
    return (uint32_t)st.st_size;
}

/* A mapping of maximum size high:low (0:0 = the file's size); an empty mapping fails. */
void *CreateFileMapping(void *file, void *security, uint32_t protect, uint32_t high, uint32_t low,
                        const char *name)
{
    int fd = (int)(intptr_t)file;
    struct stat st;
    off_t size = (off_t)(((uint64_t)high << 32) | low);
    if (fstat(fd, &st) != 0)
        return NULL;
    if (size == 0)
        size = st.st_size;
    if (size == 0 || (size > st.st_size && (protect != PAGE_READWRITE || ftruncate(fd, size) != 0)))
        return NULL;
    int map = dup(fd);
    return map < 0 ? NULL : (void *)(intptr_t)map;
}

/* The views mapped and not yet unmapped, for their lengths. */
struct view { void *address; size_t length; struct view *next; };
static struct view *views;

void *MapViewOfFile(void *mapping, uint32_t access, uint32_t high, uint32_t low, uint32_t bytes)
{
    int fd = (int)(intptr_t)mapping;
    off_t offset = (off_t)(((uint64_t)high << 32) | low);
    struct stat st;
    if (fstat(fd, &st) != 0 || offset >= st.st_size)
        return NULL;
    size_t length = bytes ? bytes : (size_t)(st.st_size - offset);
    if (offset + (off_t)length > st.st_size)
        return NULL;
    int prot = (access & FILE_MAP_WRITE) ? PROT_READ | PROT_WRITE : PROT_READ;
    void *address = mmap(NULL, length, prot, MAP_SHARED, fd, offset);
    struct view *v = address == MAP_FAILED ? NULL : malloc(sizeof *v);
    if (!v) {
        if (address != MAP_FAILED)
            munmap(address, length);
        return NULL;
    }
    v->address = address;
    v->length = length;
    v->next = views;
    views = v;
    return address;
}

int UnmapViewOfFile(void *address)
{
    for (struct view **v = &views; *v; v = &(*v)->next)
        if ((*v)->address == address) {
            struct view *found = *v;
            *v = found->next;
            int ok = munmap(found->address, found->length) == 0;
            free(found);
            return ok;
        }
    return 0;
}

int FlushViewOfFile(void *address, uint32_t bytes)
{
    uintptr_t page = (uintptr_t)sysconf(_SC_PAGESIZE);
    uintptr_t start = (uintptr_t)address & ~(page - 1);
    return msync((void *)start, bytes + ((uintptr_t)address - start), MS_SYNC) == 0;
}

/* Windows' SYSTEM_INFO; views start at multiples of the allocation granularity, here the page
 * size that mmap needs. */
typedef struct {
    uint32_t oem_id, page_size;
    void *minimum_address, *maximum_address;
    uintptr_t active_processor_mask;
    uint32_t number_of_processors, processor_type, allocation_granularity;
    uint16_t processor_level, processor_revision;
} SYSTEM_INFO;

void GetSystemInfo(SYSTEM_INFO *info)
{
    memset(info, 0, sizeof *info);
    info->page_size = info->allocation_granularity = (uint32_t)sysconf(_SC_PAGESIZE);
    info->number_of_processors = (uint32_t)sysconf(_SC_NPROCESSORS_ONLN);
}
