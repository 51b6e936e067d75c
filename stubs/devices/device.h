/* Shared helpers for the device-library stand-ins in stubs/devices/: no hardware, no network.
 * A stand-in defines DEV_NAME (e.g. #define DEV_NAME "tws") and includes this header once;
 * everything here is static, so each stand-in library keeps its own state.
 *
 *   dev_log(fmt, ...)        one line "<DEV_NAME>: ..." to stdout (flushed), and appended to the
 *                            file named by $DEVICE_LOG when that is set.
 *   DEV_HEX / DEV_WORDS      "[N: first bytes/words in hex]" for logging a buffer.
 *   dev_put / dev_get ...    a keyed byte store (what a write sends, for the matching read);
 *                            dev_copy copies one key's bytes to another.
 *   dev_mem_write/_read      a byte-addressable memory (flash) on top of the store, in pages.
 *   dev_put_file/get_file    whole files in and out of the store (file up/downloads).
 *   dev_progress             drives a progress callback from 0 to exactly 100, in steps that
 *                            take DEV_STEP_US each, so that dev_stop can break a transfer off.
 *   dev_set_monitor/packet   per-device monitor callback for sent (0) and received (1) packets.
 *   dev_connect/dev_use     handles and their connection targets (DEV_HANDLES, below).
 *   uput / uget / umem_* ... the store keyed by connection target and unit address (broadcast
 *                            and "any unit" reads).
 *   BEGIN / END / PLAIN ...  the frame of an export: log line, monitor packets, result code.
 *   dev_merge/divide_file    cabinet correction files joined from and cut into module files,
 *                            each module its area of the cabinet.
 *   dev_window_progress      progress for drivers that post it to a window (logged instead).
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
#include <errno.h>
#include <math.h>
#include <sys/stat.h>

typedef void (*dev_progress_cb)(int device, int percent, const char *info);
typedef void (*dev_monitor_cb)(int device, int mode, void *data, int len);

#define DEV_KEY 128     /* key buffer size */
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

DEV_FN int dev_copy(const char *from, const char *to)
{
    if (!dev_has(from))
        return -1;
    int len = dev_get(from, NULL, 0);
    unsigned char *buf = malloc(len ? len : 1);
    if (!buf)
        return -1;
    dev_get(from, buf, len);
    dev_put(to, buf, len);
    free(buf);
    return 0;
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

/* Writes len bytes of data to path: 0, or -1 when the file cannot be written. */
DEV_FN int write_bytes(const char *path, const void *data, long len)
{
    char p[DEV_PATH];
    FILE *out = fopen(dev_path(p, path), "wb");
    int ok = out && fwrite(data, 1, len, out) == (size_t)len;
    if (out && fclose(out) != 0)
        ok = 0;
    return ok ? 0 : -1;
}

/* Writes what is stored under key to path; when nothing is stored, writes default_len zeros
 * (an empty file for 0). Returns 0, or -1 when the file cannot be written. */
DEV_FN int dev_get_file(const char *key, const char *path, long default_len)
{
    if (!path || !*path)
        return -1;
    int len = dev_has(key) ? dev_get(key, NULL, 0) : (default_len > 0 ? (int)default_len : 0);
    unsigned char *buf = calloc(1, len ? len : 1);
    if (!buf)
        return -1;
    dev_get(key, buf, len);
    int bad = write_bytes(path, buf, len);
    free(buf);
    return bad;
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

/* ---- connections ----
 * A stand-in whose calls take a handle that its open gave defines DEV_HANDLES before including
 * this header: a call on a handle that is not open (never opened, or closed) is refused with E_ARG,
 * and what a call writes is kept per connection target (the IP or serial port opened) and unit
 * address, so that another handle to the same target reads it. */
#define DEV_TARGET 48
struct dev_conn {
    int id;
    char target[DEV_TARGET];
    struct dev_conn *next;
};
static struct dev_conn *dev_conns;
static __thread char dev_target[DEV_TARGET + 1]; /* "<target>/" of the call under way ("" none) */

/* A new handle to target. */
DEV_FN int dev_connect(const char *target)
{
    struct dev_conn *c = calloc(1, sizeof *c);
    if (!c)
        return -1;
    c->id = dev_open();
    snprintf(c->target, DEV_TARGET, "%s", target);
    pthread_mutex_lock(&dev_lock);
    c->next = dev_conns;
    dev_conns = c;
    pthread_mutex_unlock(&dev_lock);
    return c->id;
}

DEV_FN void dev_disconnect(int device)
{
    pthread_mutex_lock(&dev_lock);
    for (struct dev_conn **p = &dev_conns; *p; p = &(*p)->next)
        if ((*p)->id == device) {
            struct dev_conn *c = *p;
            *p = c->next;
            free(c);
            break;
        }
    pthread_mutex_unlock(&dev_lock);
}

/* Makes device's target the one this thread's calls keep their data under; 0 when device is not
 * open. */
DEV_FN int dev_use(int device)
{
    int found = 0;
    pthread_mutex_lock(&dev_lock);
    for (struct dev_conn *c = dev_conns; c && !found; c = c->next)
        if (c->id == device) {
            snprintf(dev_target, sizeof dev_target, "%s/", c->target);
            found = 1;
        }
    pthread_mutex_unlock(&dev_lock);
    return found;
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

/* ---- units: results, and what a call sends kept per unit address (and connection target) ----
 * Unit address 0 is the broadcast address: a unit that has nothing of its own reads what was
 * broadcast. Address 0xffff reads from whichever unit was written last (every write is also kept
 * under 0xffff). */

#define E_OK 0
#define E_ARG 1
#define E_FILE 2
#define E_STOP 3
#define BCAST 0u
#define ANY 0xffffu

typedef unsigned char u8;
typedef unsigned short u16;

#define SUB(...) dev_key((char[DEV_KEY]){0}, __VA_ARGS__)

DEV_FN const char *ukey(char *k, const char *kind, unsigned mb, const char *sub)
{
    return sub ? dev_key(k, "%s%s/%u/%s", dev_target, kind, mb, sub) : dev_key(k, "%s%s/%u", dev_target, kind, mb);
}

/* The key a read of unit mb uses: its own, else the broadcast one. */
DEV_FN const char *ukey_read(char *k, const char *kind, unsigned mb, const char *sub)
{
    if (!dev_has(ukey(k, kind, mb, sub)) && mb != BCAST)
        ukey(k, kind, BCAST, sub);
    return k;
}

DEV_FN void uput(const char *kind, unsigned mb, const char *sub, const void *data, int len)
{
    char k[DEV_KEY];
    dev_put(ukey(k, kind, mb, sub), data, len);
    if (mb != ANY)
        dev_put(ukey(k, kind, ANY, sub), data, len);
}

DEV_FN int uget(const char *kind, unsigned mb, const char *sub, void *out, int len)
{
    char k[DEV_KEY];
    return dev_get(ukey_read(k, kind, mb, sub), out, len);
}

DEV_FN int uhas(const char *kind, unsigned mb, const char *sub)
{
    char k[DEV_KEY];
    return dev_has(ukey_read(k, kind, mb, sub));
}

DEV_FN void udel(const char *kind, unsigned mb, const char *sub)
{
    char k[DEV_KEY];
    dev_del(ukey(k, kind, mb, sub));
    if (mb != ANY)
        dev_del(ukey(k, kind, ANY, sub));
}

/* Flash-like memory of unit mb. */
DEV_FN void umem_write(const char *kind, unsigned mb, const char *sub, unsigned addr, const void *data, int len)
{
    char k[DEV_KEY];
    dev_mem_write(ukey(k, kind, mb, sub), addr, data, len);
    if (mb != ANY)
        dev_mem_write(ukey(k, kind, ANY, sub), addr, data, len);
}

DEV_FN void umem_read(const char *kind, unsigned mb, const char *sub, unsigned addr, void *out, int len)
{
    char k[DEV_KEY], b[DEV_KEY];
    dev_mem_read(ukey(k, kind, mb, sub), mb != BCAST ? ukey(b, kind, BCAST, sub) : NULL, addr, out, len);
}

/* Whole files in and out (file up/downloads). */
DEV_FN u8 ufile_in(const char *kind, unsigned mb, const char *sub, const char *path)
{
    char k[DEV_KEY];
    if (dev_put_file(ukey(k, kind, mb, sub), path) != 0)
        return E_FILE;
    if (mb != ANY)
        dev_put_file(ukey(k, kind, ANY, sub), path);
    return E_OK;
}

DEV_FN u8 ufile_out(const char *kind, unsigned mb, const char *sub, const char *path, long default_len)
{
    char k[DEV_KEY];
    return dev_get_file(ukey_read(k, kind, mb, sub), path, default_len) == 0 ? E_OK : E_FILE;
}

/* 16-bit register-like values. */
DEV_FN void uput16(const char *kind, unsigned mb, const char *sub, u16 v)
{
    uput(kind, mb, sub, &v, sizeof v);
}

DEV_FN u16 uget16(const char *kind, unsigned mb, const char *sub)
{
    u16 v;
    uget(kind, mb, sub, &v, sizeof v);
    return v;
}

/* Copies what unit mb keeps under from/from_sub to to/to_sub (e.g. parameters to a restore point). */
DEV_FN u8 copy_params(const char *from, unsigned mb, const char *from_sub, const char *to, const char *to_sub)
{
    int len = uget(from, mb, from_sub, NULL, 0);
    u8 *buf = malloc(len ? len : 1);
    if (!buf)
        return E_ARG;
    uget(from, mb, from_sub, buf, len);
    uput(to, mb, to_sub, buf, len);
    free(buf);
    return E_OK;
}

/* Restore point val of unit mb: saving keeps a copy of its parameters, using one copies them back
 * (E_ARG for a slot that holds nothing). */
DEV_FN u8 restore_save(unsigned mb, u8 val)
{
    return copy_params("params", mb, NULL, "restore", SUB("%u", val));
}

DEV_FN u8 restore_use(unsigned mb, u8 val)
{
    if (!uhas("restore", mb, SUB("%u", val)))
        return E_ARG;
    return copy_params("restore", mb, SUB("%u", val), "params", NULL);
}

/* Reads (write 0) or writes len bytes at addr of unit mb's memory kind/sub (a flash). */
DEV_FN u8 umem_io(const char *kind, unsigned mb, const char *sub, int write, unsigned addr, u8 *data, int len)
{
    if (!data || len < 0)
        return E_ARG;
    if (write)
        umem_write(kind, mb, sub, addr, data, len);
    else
        umem_read(kind, mb, sub, addr, data, len);
    return E_OK;
}

/* Fills data with 1, 2, 3 ... (the fixed version bytes a reading gives). */
DEV_FN u8 dev_counting(u8 *data, int len)
{
    if (!data || len < 0)
        return E_ARG;
    for (int i = 0; i < len; i++)
        data[i] = (u8)(i + 1);
    return E_OK;
}

/* Reads (write 0) or writes len bytes at offset of what unit mb keeps under kind/sub, the rest kept
 * (e.g. one row of a correction-data file); it grows with zeros as needed. */
DEV_FN u8 ublob_io(const char *kind, unsigned mb, const char *sub, int offset, u8 *data, int len, int write)
{
    if (!data || offset < 0 || len < 0)
        return E_ARG;
    int size = uget(kind, mb, sub, NULL, 0);
    if (size < offset + len)
        size = offset + len;
    u8 *all = calloc(1, size ? size : 1);
    if (!all)
        return E_ARG;
    uget(kind, mb, sub, all, size);
    if (write) {
        memcpy(all + offset, data, len);
        uput(kind, mb, sub, all, size);
    } else
        memcpy(data, all + offset, len);
    free(all);
    return E_OK;
}

/* What a setter keeps in unit mb's parameter block (what its parameters read gives), at the
 * offset the callers decode: an address (IP, gateway, mask) as 4 bytes from its dotted text, or n
 * (up to 9) 16-bit values big-endian. */
DEV_FN u8 param_ip(unsigned mb, int offset, const char *text)
{
    unsigned a, b, c, d;
    if (!text || sscanf(text, "%u.%u.%u.%u", &a, &b, &c, &d) != 4)
        return E_ARG;
    u8 ip[4] = {(u8)a, (u8)b, (u8)c, (u8)d};
    return ublob_io("params", mb, NULL, offset, ip, 4, 1);
}

DEV_FN u8 param_words(unsigned mb, int offset, const u16 *values, int n)
{
    u8 bytes[18];
    if (!values || n < 0 || n > 9)
        return E_ARG;
    for (int i = 0; i < n; i++)
        bytes[2 * i] = (u8)(values[i] >> 8), bytes[2 * i + 1] = (u8)values[i];
    return ublob_io("params", mb, NULL, offset, bytes, 2 * n, 1);
}

/* Deletes everything kept under a key that starts with prefix (e.g. the pages of a flash). */
DEV_FN void dev_del_prefix(const char *prefix)
{
    size_t n = strlen(prefix);
    pthread_mutex_lock(&dev_lock);
    for (struct dev_entry **p = &dev_store; *p;)
        if (strncmp((*p)->key, prefix, n) == 0) {
            struct dev_entry *e = *p;
            *p = e->next;
            free(e->data);
            free(e);
        } else
            p = &(*p)->next;
    pthread_mutex_unlock(&dev_lock);
}

/* The 16-bit little-endian table (2 << bits bytes) a gamma value implies, as the program's own
 * table files are made (ValneLor AdvForm.CreateGammaData): entry i = round(65535 * i^g /
 * max^g), rounding halves up. Returns its length, or -1 for a bad value; table holds 2048 bytes. */
DEV_FN int dev_gamma_table(int bits, float fGAMMA, u8 *table)
{
    int n = 1 << bits;
    if (!(fGAMMA >= 0) || bits < 1 || bits > 10)
        return -1;
    double k = 65535.0 / pow(n - 1, fGAMMA);
    for (int i = 0; i < n; i++) {
        double x = pow(i, fGAMMA) * k;
        unsigned v = (unsigned)x;
        if (x - v >= 0.5)
            v = (unsigned)ceil(x);
        table[2 * i] = (u8)v;
        table[2 * i + 1] = (u8)(v >> 8);
    }
    return 2 * n;
}

/* An FPGA program file with its header in front: 4 type bytes, then 2560 header bytes, then the
 * program. mode 0 writes fpgaId and pData in front of what the file holds (none: an empty
 * program); mode 1 reads them back. E_OK, or E_FILE (unreadable, or too short for a header). */
#define FPGA_HEAD 2560
DEV_FN u8 dev_fpga_file(int mode, const char *path, u8 *fpgaId, u8 *pData)
{
    char p[DEV_PATH];
    if (!path || !*path || !fpgaId || !pData || (mode != 0 && mode != 1))
        return E_ARG;
    if (mode == 1) {
        FILE *f = fopen(dev_path(p, path), "rb");
        int ok = f && fread(fpgaId, 1, 4, f) == 4 && fread(pData, 1, FPGA_HEAD, f) == FPGA_HEAD;
        if (f)
            fclose(f);
        return ok ? E_OK : E_FILE;
    }
    dev_put_file("fpga-program", path); /* the program, if the file holds one */
    int len = dev_has("fpga-program") ? dev_get("fpga-program", NULL, 0) : 0;
    u8 *prog = malloc(len ? len : 1);
    FILE *f = prog ? fopen(dev_path(p, path), "wb") : NULL;
    dev_get("fpga-program", prog, len);
    dev_del("fpga-program");
    int ok = f && fwrite(fpgaId, 1, 4, f) == 4 && fwrite(pData, 1, FPGA_HEAD, f) == FPGA_HEAD && (int)fwrite(prog, 1, len, f) == len;
    if (f && fclose(f) != 0)
        ok = 0;
    free(prog);
    return ok ? E_OK : E_FILE;
}

/* ---- call frame: log, monitor packets, result ---- */

DEV_FN u8 command_byte(const char *fn)
{
    unsigned h = 0;
    while (*fn)
        h = h * 31 + (u8)*fn++;
    return (u8)h;
}

DEV_FN void sent(int dev, unsigned mb, const char *fn)
{
    u8 pkt[3] = {(u8)(mb >> 8), (u8)mb, command_byte(fn)};
    dev_packet(dev, pkt, sizeof pkt, NULL, 0);
}

DEV_FN u8 reply(int dev, u8 code)
{
    dev_packet(dev, NULL, 0, &code, 1);
    return code;
}

#ifdef DEV_HANDLES
#define DEV_USE(dev) \
    if (!dev_use(dev)) \
    return (dev_log("%s = %u: hDevice=%d is not open", __func__, E_ARG, (dev)), E_ARG)
#else
#define DEV_USE(dev) (void)0
#endif
/* BEGIN logs "name(args)", refuses a handle that is not open (DEV_HANDLES) and reports the sent
 * packet; END(code) reports the reply and gives code. */
#define BEGIN(dev, mb, fmt, ...)                         \
    int dev_ = (dev);                                    \
    dev_log("%s(" fmt ")", __func__, __VA_ARGS__);       \
    DEV_USE(dev_);                                       \
    sent(dev_, (mb), __func__)
#define END(code) reply(dev_, (code))
/* The whole body of a plain setter. */
#define PLAIN(dev, mb, fmt, ...)                         \
    BEGIN(dev, mb, fmt, __VA_ARGS__);                    \
    return END(E_OK)
/* END for a transfer (a call with a progress callback): runs its steps, then code (unless
 * sys_Stop broke it off), and drives the callback to 100. */
#define DONE(func, code) (dev_steps((func), dev_, __func__) ? done(dev_, (func), __func__, (code)) : done(dev_, (func), __func__, E_STOP))
/* An out-buffer in the log: "out[N]" (or "out" where the length is implied). */
#define OUT(p, len) out_buf((char[32]){0}, (p), (len))

DEV_FN u8 done(int dev, dev_progress_cb func, const char *fn, u8 code)
{
    dev_progress(func, dev, fn, code == E_OK);
    return reply(dev, code);
}

DEV_FN const char *out_buf(char *tmp, const void *p, int len)
{
    if (!p)
        return "NULL";
    if (len < 0)
        return "out";
    snprintf(tmp, 32, "out[%d]", len);
    return tmp;
}

#define DM "hDevice=%d, addrMB=%u"
#define DMM DM ", addrModule=%u"

/* ---- correction files ---- */


/* Splits a file list on '|' (the documented separator) or ';' (what the callers use); empty
 * entries are skipped. Returns the number of paths, at most max. */
DEV_FN int split_files(char *list, char **paths, int max)
{
    int n = 0;
    char *save = NULL;
    for (char *p = strtok_r(list, "|;", &save); p && n < max; p = strtok_r(NULL, "|;", &save))
        paths[n++] = p;
    return n;
}

#define CD_PIXEL 18 /* bytes of correction data a pixel */

/* Reads a correction file of w x h pixels of pixel bytes each (rows top to bottom) into pixels:
 * as it is, or, for CD_PIXEL bytes, framed (the .dat files of CalibrationProcessLib's CalibrationProcess: 9 bytes
 * before a row, a checksum after). Returns 0, or -1 when it cannot be read or its size is
 * neither. */
DEV_FN int read_pixels(const char *path, int w, int h, int pixel, u8 *pixels)
{
    char p[DEV_PATH];
    long row = (long)pixel * w, size = -1;
    FILE *in = fopen(dev_path(p, path), "rb");
    if (in && fseek(in, 0, SEEK_END) == 0)
        size = ftell(in);
    int framed = pixel == CD_PIXEL && size == (row + 10) * h, ok = in && w > 0 && h > 0 && (framed || size == row * h);
    for (int y = 0; ok && y < h; y++)
        ok = fseek(in, framed ? (row + 10) * y + 9 : row * y, SEEK_SET) == 0 && fread(pixels + row * y, 1, row, in) == (size_t)row;
    if (in)
        fclose(in);
    return ok ? 0 : -1;
}

/* Copies the area of module (r, c), w x h pixels, of a cabinet cabinetWidth pixels wide into
 * module (to_cabinet 0) or back into the cabinet. */
DEV_FN void module_area(u8 *cabinet, int cabinetWidth, u8 *module, int w, int h, int r, int c, int to_cabinet)
{
    long row = (long)CD_PIXEL * w;
    for (int y = 0; y < h; y++) {
        u8 *area = cabinet + CD_PIXEL * ((long)cabinetWidth * (r * h + y) + (long)c * w);
        memcpy(to_cabinet ? area : module + row * y, to_cabinet ? module + row * y : area, row);
    }
}

/* Joins the nRows*nCols module files of the list szfiles (modules of w x h pixels, row by row, see
 * read_pixels) into the cabinet file szOutfile, each in its area: E_OK, E_ARG (not that many
 * names) or E_FILE (a module file of another size). */
DEV_FN u8 dev_merge_files(int nRows, int nCols, int w, int h, const char *szfiles, const char *szOutfile)
{
    int want = nRows * nCols;
    long size = (long)CD_PIXEL * w * h;
    char *list = strdup(szfiles ? szfiles : ""), **paths = calloc(want > 0 ? want + 1 : 1, sizeof *paths);
    u8 *cabinet = want > 0 && size > 0 ? calloc(want, size) : NULL, *module = malloc(size > 0 ? size : 1);
    u8 code = E_ARG;
    if (list && paths && cabinet && module && szOutfile && *szOutfile && split_files(list, paths, want + 1) == want) {
        code = E_OK;
        for (int i = 0; i < want && code == E_OK; i++)
            if (read_pixels(paths[i], w, h, CD_PIXEL, module) == 0)
                module_area(cabinet, w * nCols, module, w, h, i / nCols, i % nCols, 1);
            else
                code = E_FILE;
        if (code == E_OK && write_bytes(szOutfile, cabinet, want * size) != 0)
            code = E_FILE;
    }
    free(list);
    free(paths);
    free(cabinet);
    free(module);
    return code;
}

/* Cuts szSrcFile, a cabinet of cabinetWidth x cabinetHeight pixels (see read_pixels), into
 * nRows*nCols modules, each its area, written as "<targetFolder>/<row>_<col>.dat" (0-based,
 * module rows top to bottom), so that merging them in order gives it back: E_OK, E_ARG (a size
 * the modules do not divide) or E_FILE (a source of another size). */
DEV_FN u8 dev_divide_file(int nRows, int nCols, int cabinetWidth, int cabinetHeight, const char *szSrcFile, const char *targetFolder)
{
    char dir[DEV_PATH], part[DEV_PATH + 32];
    int w = nCols > 0 ? cabinetWidth / nCols : 0, h = nRows > 0 ? cabinetHeight / nRows : 0;
    long size = (long)CD_PIXEL * w * h;
    if (w <= 0 || h <= 0 || w * nCols != cabinetWidth || h * nRows != cabinetHeight || !szSrcFile || !targetFolder || !*targetFolder)
        return E_ARG;
    u8 *cabinet = malloc(size * nRows * nCols), *module = malloc(size), code = E_FILE;
    dev_path(dir, targetFolder);
    if (cabinet && module && (mkdir(dir, 0777) == 0 || errno == EEXIST) && read_pixels(szSrcFile, cabinetWidth, cabinetHeight, CD_PIXEL, cabinet) == 0) {
        code = E_OK;
        for (int i = 0; i < nRows * nCols && code == E_OK; i++) {
            module_area(cabinet, cabinetWidth, module, w, h, i / nCols, i % nCols, 0);
            snprintf(part, sizeof part, "%s/%d_%d.dat", dir, i / nCols, i % nCols);
            if (write_bytes(part, module, size) != 0)
                code = E_FILE;
        }
    }
    free(cabinet);
    free(module);
    return code;
}

/* Drivers that report progress to a window (a handle and a message id) get no window system here:
 * when a window is set, the stand-in logs the messages it would post, 0 to 100 in one line. */
struct dev_window {
    void *hwnd;
    unsigned msg;
};

DEV_FN void dev_window_progress(const struct dev_window *w, const char *what, int ok)
{
    if (w->hwnd)
        dev_log("progress to hwnd=%p, msg=%u: %s 0 25 50 75 100 %s", w->hwnd, w->msg, what, ok ? "done" : "failed");
}

#endif
