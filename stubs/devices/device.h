/* Shared helpers for the device-library stand-ins in stubs/devices/: no hardware, no network.
 * A stand-in defines DEV_NAME (e.g. #define DEV_NAME "tws") and includes this header once;
 * everything here is static, so each stand-in library keeps its own state.
 *
 *   dev_log(fmt, ...)        one line "<DEV_NAME>: ..." to stdout (flushed), and appended to the
 *                            file named by $DEVICE_LOG when that is set.
 *   DEV_HEX / DEV_WORDS      "[N: first bytes/words in hex]" for logging a buffer.
 *   dev_put / dev_get ...    a keyed byte store (what a write sends, for the matching read).
 *   dev_mem_write/_read      a byte-addressable memory (flash) on top of the store, in pages.
 *   dev_put_file/get_file    whole files in and out of the store (file up/downloads).
 *   dev_progress             drives a progress callback from 0 to exactly 100, in steps that
 *                            take DEV_STEP_US each, so that dev_stop can break a transfer off.
 *   dev_set_monitor/packet   per-device monitor callback for sent (0) and received (1) packets.
 */
#ifndef DEVICE_H
#define DEVICE_H

#ifndef DEV_NAME
#error "define DEV_NAME before including device.h"
#endif

#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef void (*dev_progress_cb)(int device, int percent, const char *info);
typedef void (*dev_monitor_cb)(int device, int mode, void *data, int len);

#define DEV_KEY 96      /* key buffer size */
#define DEV_PAGE 256    /* page size of dev_mem_* */
#define DEV_PATH 4096
#define DEV_STEP_US 100000 /* one of the four steps of a transfer */
#define DEV_FN static __attribute__((unused))

static pthread_mutex_t dev_lock = PTHREAD_MUTEX_INITIALIZER;     /* store, ids, monitors */
static pthread_mutex_t dev_log_lock = PTHREAD_MUTEX_INITIALIZER; /* log lines */

/* ---- log ---- */

DEV_FN void dev_log(const char *fmt, ...) __attribute__((format(printf, 1, 2)));
DEV_FN void dev_log(const char *fmt, ...)
{
    char line[2048];
    int n = snprintf(line, sizeof line, "%s: ", DEV_NAME);
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(line + n, sizeof line - n, fmt, ap);
    va_end(ap);
    for (char *p = line; *p; p++)
        if (*p == '\n' || *p == '\r')
            *p = ' ';
    pthread_mutex_lock(&dev_log_lock);
    printf("%s\n", line);
    fflush(stdout);
    const char *file = getenv("DEVICE_LOG");
    if (file && *file) {
        FILE *f = fopen(file, "a");
        if (f) {
            fprintf(f, "%s\n", line);
            fclose(f);
        }
    }
    pthread_mutex_unlock(&dev_log_lock);
}

/* "[N: 01 02 ...]" with the first 8 bytes (or 16-bit words); out must hold 64 chars. */
DEV_FN const char *dev_hex(char *out, const void *data, int len, int words)
{
    const unsigned char *b = data;
    const unsigned short *w = data;
    if (!data)
        return "NULL";
    int n = snprintf(out, 64, "[%d:", len);
    for (int i = 0; i < len && i < 8 && n < 56; i++)
        n += words ? snprintf(out + n, 64 - n, " %04x", w[i]) : snprintf(out + n, 64 - n, " %02x", b[i]);
    snprintf(out + n, 64 - n, len > 8 ? " ..]" : "]");
    return out;
}
#define DEV_HEX(p, len) dev_hex((char[64]){0}, (p), (len), 0)
#define DEV_WORDS(p, len) dev_hex((char[64]){0}, (p), (len), 1)
#define DEV_STR(s) ((s) ? (s) : "(null)")

/* ---- keyed byte store ---- */

struct dev_entry {
    char key[DEV_KEY];
    unsigned char *data;
    int len;
    struct dev_entry *next;
};
static struct dev_entry *dev_store;

DEV_FN const char *dev_key(char *key, const char *fmt, ...) __attribute__((format(printf, 2, 3)));
DEV_FN const char *dev_key(char *key, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(key, DEV_KEY, fmt, ap);
    va_end(ap);
    return key;
}

DEV_FN struct dev_entry *dev_find(const char *key) /* caller holds dev_lock */
{
    for (struct dev_entry *e = dev_store; e; e = e->next)
        if (strcmp(e->key, key) == 0)
            return e;
    return NULL;
}

/* Keeps a copy of len bytes under key (replacing what was there). */
DEV_FN void dev_put(const char *key, const void *data, int len)
{
    if (len < 0)
        len = 0;
    unsigned char *copy = malloc(len ? len : 1);
    if (!copy)
        return;
    if (data && len)
        memcpy(copy, data, len);
    else
        memset(copy, 0, len);
    pthread_mutex_lock(&dev_lock);
    struct dev_entry *e = dev_find(key);
    if (!e && (e = calloc(1, sizeof *e))) {
        snprintf(e->key, DEV_KEY, "%s", key);
        e->next = dev_store;
        dev_store = e;
    }
    if (e) {
        free(e->data);
        e->data = copy;
        e->len = len;
    } else
        free(copy);
    pthread_mutex_unlock(&dev_lock);
}

/* Copies up to len stored bytes into out, zeros where nothing was stored; returns the stored
 * length (0 when nothing is stored). */
DEV_FN int dev_get(const char *key, void *out, int len)
{
    pthread_mutex_lock(&dev_lock);
    struct dev_entry *e = dev_find(key);
    int stored = e ? e->len : 0;
    if (out && len > 0) {
        int n = stored < len ? stored : len;
        if (n)
            memcpy(out, e->data, n);
        memset((unsigned char *)out + n, 0, len - n);
    }
    pthread_mutex_unlock(&dev_lock);
    return stored;
}

DEV_FN int dev_has(const char *key)
{
    pthread_mutex_lock(&dev_lock);
    int found = dev_find(key) != NULL;
    pthread_mutex_unlock(&dev_lock);
    return found;
}

DEV_FN void dev_del(const char *key)
{
    pthread_mutex_lock(&dev_lock);
    for (struct dev_entry **p = &dev_store; *p; p = &(*p)->next)
        if (strcmp((*p)->key, key) == 0) {
            struct dev_entry *e = *p;
            *p = e->next;
            free(e->data);
            free(e);
            break;
        }
    pthread_mutex_unlock(&dev_lock);
}

/* ---- byte-addressable memory: pages of DEV_PAGE bytes under "<prefix>/<page>" ---- */

DEV_FN void dev_mem_write(const char *prefix, unsigned addr, const void *data, int len)
{
    const unsigned char *src = data;
    char key[DEV_KEY];
    unsigned char page[DEV_PAGE];
    while (len > 0) {
        unsigned pno = addr / DEV_PAGE, off = addr % DEV_PAGE;
        int n = DEV_PAGE - (int)off < len ? DEV_PAGE - (int)off : len;
        dev_key(key, "%s/%x", prefix, pno);
        dev_get(key, page, DEV_PAGE);
        memcpy(page + off, src, n);
        dev_put(key, page, DEV_PAGE);
        addr += n, src += n, len -= n;
    }
}

/* Reads len bytes at addr; a page missing under prefix is taken from fallback (if not NULL),
 * else reads as zeros. */
DEV_FN void dev_mem_read(const char *prefix, const char *fallback, unsigned addr, void *out, int len)
{
    unsigned char *dst = out, page[DEV_PAGE];
    char key[DEV_KEY];
    while (len > 0) {
        unsigned pno = addr / DEV_PAGE, off = addr % DEV_PAGE;
        int n = DEV_PAGE - (int)off < len ? DEV_PAGE - (int)off : len;
        dev_key(key, "%s/%x", prefix, pno);
        if (fallback && !dev_has(key))
            dev_key(key, "%s/%x", fallback, pno);
        dev_get(key, page, DEV_PAGE);
        memcpy(dst, page + off, n);
        addr += n, dst += n, len -= n;
    }
}

/* ---- files ---- */

/* Copies path into out with every '\' turned into '/' (the callers build Windows paths). */
DEV_FN const char *dev_path(char *out, const char *path)
{
    snprintf(out, DEV_PATH, "%s", DEV_STR(path));
    for (char *p = out; *p; p++)
        if (*p == '\\')
            *p = '/';
    return out;
}

/* Stores the whole file under key. Returns 0, or -1 when the file cannot be read. */
DEV_FN int dev_put_file(const char *key, const char *path)
{
    char p[DEV_PATH];
    if (!path || !*path)
        return -1;
    FILE *f = fopen(dev_path(p, path), "rb");
    if (!f)
        return -1;
    int cap = 65536, len = 0, n;
    unsigned char *buf = malloc(cap);
    while (buf && (n = fread(buf + len, 1, cap - len, f)) > 0)
        if ((len += n) == cap) {
            unsigned char *bigger = realloc(buf, cap *= 2);
            if (!bigger)
                free(buf);
            buf = bigger;
        }
    int bad = !buf || ferror(f);
    fclose(f);
    if (!bad)
        dev_put(key, buf, len);
    free(buf);
    return bad ? -1 : 0;
}

/* Writes what is stored under key to path; when nothing is stored, writes default_len zeros
 * (an empty file for 0). Returns 0, or -1 when the file cannot be written. */
DEV_FN int dev_get_file(const char *key, const char *path, long default_len)
{
    char p[DEV_PATH];
    if (!path || !*path)
        return -1;
    int len = dev_has(key) ? dev_get(key, NULL, 0) : (default_len > 0 ? (int)default_len : 0);
    unsigned char *buf = calloc(1, len ? len : 1);
    if (!buf)
        return -1;
    dev_get(key, buf, len);
    FILE *f = fopen(dev_path(p, path), "wb");
    int bad = !f || (len && fwrite(buf, 1, len, f) != (size_t)len);
    if (f && fclose(f) != 0)
        bad = 1;
    free(buf);
    return bad ? -1 : 0;
}

/* ---- callbacks ---- */

/* Asks the transfer under way on device (if any) to break off. */
DEV_FN void dev_stop(int device)
{
    char key[DEV_KEY];
    dev_put(dev_key(key, "stop/%d", device), NULL, 0);
}

/* The steps of a transfer: drives cb (if set) 0, 25, 50, 75, one step of DEV_STEP_US each.
 * Returns 0 when dev_stop(device) came meanwhile (the transfer breaks off), else 1; the caller
 * ends a transfer with dev_progress. */
DEV_FN int dev_steps(dev_progress_cb cb, int device, const char *what)
{
    char key[DEV_KEY];
    dev_key(key, "stop/%d", device);
    dev_del(key);
    for (int pct = 0; pct < 100; pct += 25) {
        if (cb)
            cb(device, pct, what);
        usleep(DEV_STEP_US);
        if (dev_has(key)) {
            dev_del(key);
            return 0;
        }
    }
    return 1;
}

/* Ends a transfer: cb (if set) 100, saying whether the call succeeded. */
DEV_FN void dev_progress(dev_progress_cb cb, int device, const char *what, int ok)
{
    char info[160];
    if (!cb)
        return;
    snprintf(info, sizeof info, "%s %s", what, ok ? "done" : "failed");
    cb(device, 100, info);
}

struct dev_monitor {
    int device;
    dev_monitor_cb cb;
    struct dev_monitor *next;
};
static struct dev_monitor *dev_monitors;
static int dev_last_id;

/* A new device id: 1, 2, 3 ... */
DEV_FN int dev_open(void)
{
    pthread_mutex_lock(&dev_lock);
    int id = ++dev_last_id;
    pthread_mutex_unlock(&dev_lock);
    return id;
}

/* Remembers cb for device; NULL clears it. */
DEV_FN void dev_set_monitor(int device, dev_monitor_cb cb)
{
    pthread_mutex_lock(&dev_lock);
    struct dev_monitor **p = &dev_monitors;
    while (*p && (*p)->device != device)
        p = &(*p)->next;
    if (*p && !cb) {
        struct dev_monitor *m = *p;
        *p = m->next;
        free(m);
    } else if (*p)
        (*p)->cb = cb;
    else if (cb && (*p = calloc(1, sizeof **p))) {
        (*p)->device = device;
        (*p)->cb = cb;
    }
    pthread_mutex_unlock(&dev_lock);
}

/* Reports a sent packet (mode 0) and its reply (mode 1) to the device's monitor, if one is set.
 * Either packet may be left out with a NULL pointer. */
DEV_FN void dev_packet(int device, const void *sent, int slen, const void *reply, int rlen)
{
    dev_monitor_cb cb = NULL;
    pthread_mutex_lock(&dev_lock);
    for (struct dev_monitor *m = dev_monitors; m; m = m->next)
        if (m->device == device)
            cb = m->cb;
    pthread_mutex_unlock(&dev_lock);
    if (cb && sent)
        cb(device, 0, (void *)sent, slen);
    if (cb && reply)
        cb(device, 1, (void *)reply, rlen);
}

#endif
