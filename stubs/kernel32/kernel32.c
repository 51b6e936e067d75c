/* Stand-in for the Windows kernel32 library, built as libkernel32.so. Under Mono on Linux each
 * assembly that DllImports "kernel32.dll" ships a <Assembly>.dll.config dllmap to this library.
 * Strings arrive as char* (Mono's default string marshaling on Linux); BOOL results are int.
 *
 * Library loading: LoadLibrary -> dlopen (every '\' turned into '/'), GetProcAddress -> dlsym,
 * FreeLibrary -> dlclose. */
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---- library loading ---- */

void *LoadLibrary(const char *path)
{
    if (!path)
        return NULL;
    char *p = strdup(path);
    if (!p)
        return NULL;
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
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
