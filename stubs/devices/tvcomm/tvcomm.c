/* Stand-in for the sending-card and front-end controller library (the tv_, front_, tools_, tv2_
 * and TEST_ exports), built as ValdetroTVComm.dll: no hardware, no network (an IP is only a
 * string), an ELF shared object. Two wrappers load it:
 *   - TVComm.TVCommunication (TVIOper, TVIIOper, TV71Oper). Its declarations name the library
 *     TVComm.DLL, the name of the managed TVComm assembly in bin/, hence this file name.
 *   - PluginLib.ValdetroTVComm and ValdetroTVCommDll, whose caller names the file.
 * It exports the union of what they bind (TVComm/src/TVCommunication.cs,
 * PluginLib/src/ValdetroTVComm.cs, ValdetroTVCommDll.cs), with the parameter lists of their
 * delegates: C# bool arrives as a 4-byte int, strings as char*, arrays and ref values as pointers,
 * delegates as function pointers. Two exports are declared differently by the wrappers; each takes
 * the shorter list, which every caller can call (the extra argument is left unread):
 * tv_MonitorProgressOn(hwnd, msg) (ValdetroTVComm adds a language id) and tv_SetFormatFLASH(addr)
 * (PluginLib adds a wait time).
 *
 * The library serves one device at a time (tv_OpenDev .. tv_CloseDev: a serial port for nType 0
 * with nLocalport from 1 up, else the network with a non-empty szIP); commands address a unit or a
 * front end (addr; the front end of TVIOper and TVIIOper is 0x101; the front-end calls that take no
 * address set the front end's, 0x101). Every call logs its name and arguments (device.h: stdout and
 * $DEVICE_LOG) and returns 0 (success) unless an argument makes it impossible (E_ARG) or a file
 * cannot be read or written (E_FILE). No window messages are posted: the tv_/front_ file transfers
 * log the progress they would post to the window set with tv_MonitorProgressOn. The tv2_ transfers
 * drive their progress callbacks to 100; they take (percent, text), as the declarations say, except
 * tv2_board_WriteCabinetCD's, which takes (device, percent, text) as its one binding does.
 *
 * What a write sends is kept per address so that the matching read returns it (zeros, or an empty
 * file, before any write):
 *   unit parameters   PARAM_LEN bytes (tv_ReadParams): tv_WriteFactoryParams writes them and keeps
 *                     them as the factory set, tv_FactoryReset puts that back; restore points
 *                     (tv_SetUnitRestorePoint; tv_SetUnitUseRestorePoint: E_ARG for an empty slot).
 *   front parameters  FRONT_LEN bytes (front_GetParams, tv2_GetParams), made of what the setters
 *                     wrote at the offsets the callers decode: MAC 0-5, IP 6-9, gateway 10-13, mask
 *                     14-17, origin 18-21 (16-bit big-endian x, y), 2D 22, inputs 23-24, 3D
 *                     polarity 25, 3D test signal 26, scan mode 27, 3D sync 28 and signal 29, video
 *                     debug 30, control and data signal delays 32-35, correction inflexion 42;
 *                     front_SetFactoryParams and front_ResetFactoryParams as for the units.
 *   boards            serial number SN_LEN bytes a board; board colour 6 bytes a board,
 *                     tv_ReadUnitBoardColor gives every board of the unit (tv_SetUnitSize's
 *                     nBoardRows x nBoardCols, 1 before) in order.
 *   GAMMA             per colour: a value keeps the 8-bit table it implies (dev_gamma_table), a
 *                     table is kept as sent, the reads write the colour's table to a file.
 *   files             MAP, correction data (tv_SetSavetoBoard and tv_SetReadFromBoard copy it to and
 *                     from the unit's boards), the "2" correction data, AD values, FPGA and MCU
 *                     programs, the FPGA test file: a write keeps the file, the read writes it back.
 *   FPGA information  tv_/front_FPGAInfoOper: mode 0 writes len bytes at pos, any other mode reads.
 *   front correction  a table of front_SetCorrectionSize's width x height units, each 4 x 4 modules
 *                     of 3 sections of (percent1, percent2), 16-bit, in that order:
 *                     front_SetCorrectionDataAll / front_GetCorrectionDataAll carry the whole
 *                     table, front_SetCorrectionData sets one unit's section on every module;
 *                     front_SetCorrectionData2 / front_GetCorrectionData set and get one entry of
 *                     the caller's copy of the table.
 *   run time          tv_SetTotalTimeEn starts and stops the count, tv_ReadTotalTime gives its
 *                     seconds.
 *   readings          fixed: 35 degrees C, 1920 x 1080 at 60 Hz, 5.0 V (TEST_ReadVoltage, in 0.1 V),
 *                     front version 0x0102, MCU information and unit versions 1, 2, 3 ...,
 *                     tv_ReadTemperAndVersion's version 1.0.1.0. */
#define DEV_NAME "tvcomm"
#include "../device.h"
#include <time.h>

#define FRONT 0x101u
#define FRONT_LEN 128 /* the smallest buffer a caller reads the block into */
#define PARAM_LEN 256 /* the unit parameter block; the callers pass 256 bytes */
#define SN_LEN 16     /* serial number, where the call gives no length */
#define BOARD_COLOR 6
#define GAMMA_TABLE 512 /* an 8-bit table, what a read gives before any write */
#define SCENE_TABLE 512
#define MODULES 16 /* 4 x 4 a unit */
#define SECTIONS 3
#define ON(func) ((func) ? "set" : "NULL")
#define TV(mb, fmt, ...) PLAIN(0, mb, fmt, __VA_ARGS__)
#define A "addr=%u"

typedef void (*progress71_cb)(int percent, const char *text);
typedef void (*progress_cb)(int device, int percent, const char *text);

/* ---- connection, monitors, timing ---- */

static int opened, port;
static struct dev_window progress;

void tv_Initial(void) { dev_log("%s()", __func__); }
void tv_Release(void) { dev_log("%s()", __func__); }
void tv_Global_SelectPort(int nPort) { dev_log("%s(nPort=%d)", __func__, port = nPort); }
void tv_Global_PacketDelay(int nDelay) { dev_log("%s(nDelay=%d)", __func__, nDelay); }
void tv_Global_SendWait(int nDelay) { dev_log("%s(nDelay=%d)", __func__, nDelay); }
void tv_Global_ReadZeroAddrRespond(int value) { dev_log("%s(value=%d)", __func__, value); }
void tv_MonitorOn(void *hwnd, unsigned msg) { dev_log("%s(hwnd=%p, msg=%u)", __func__, hwnd, msg); }
void tv_MonitorOff(void) { dev_log("%s()", __func__); }
void tv_Stop(void) { dev_log("%s()", __func__); }

void tv_MonitorProgressOn(void *hwnd, unsigned msg)
{
    dev_log("%s(hwnd=%p, msg=%u)", __func__, hwnd, msg);
    progress = (struct dev_window){hwnd, msg};
}

void tv_MonitorProgressOff(void)
{
    dev_log("%s()", __func__);
    progress = (struct dev_window){0};
}

/* END for a tv_/front_ file transfer: logs the progress it would post to the window first. */
#define SHOWN(code) END(shown(__func__, (code)))
static u8 shown(const char *fn, u8 code)
{
    dev_window_progress(&progress, fn, code == E_OK);
    return code;
}

/* nType 0 is a serial port (nLocalport, baudRate), anything else the network (szIP, ports). */
int tv_OpenDev(int nType, int nLocalport, int nRemotePort, const char *szIP, int baudRate)
{
    opened = nType == 0 ? nLocalport > 0 : szIP && *szIP;
    dev_log("%s(nType=%d, nLocalport=%d, nRemotePort=%d, szIP=\"%s\", baudRate=%d) = %d", __func__,
            nType, nLocalport, nRemotePort, DEV_STR(szIP), baudRate, opened);
    return opened;
}

void tv_CloseDev(void)
{
    dev_log("%s()", __func__);
    opened = 0;
}

/* ---- progress callbacks taking (percent, text) ---- */

static progress71_cb current71;

static void percent_text(int device, int percent, const char *text)
{
    (void)device;
    current71(percent, text);
}

#define DONE71(func, code) (current71 = (func), done(dev_, (func) ? percent_text : NULL, __func__, (code)))

/* Copies what unit addr keeps under from to to: E_ARG when it keeps nothing there. */
static u8 copy_kept(const char *from, u16 addr, const char *to)
{
    return uhas(from, addr, NULL) ? copy_params(from, addr, NULL, to, NULL) : E_ARG;
}

/* Keeps len bytes of data (E_ARG for none). */
static u8 keep(const char *kind, unsigned addr, const char *sub, const void *data, int len)
{
    if (!data || len < 0)
        return E_ARG;
    uput(kind, addr, sub, data, len);
    return E_OK;
}

/* Reads len bytes of what unit addr keeps under kind into out (zeros where nothing is kept). */
static u8 kept(const char *kind, unsigned addr, void *out, int len)
{
    if (!out)
        return E_ARG;
    uget(kind, addr, NULL, out, len);
    return E_OK;
}

/* Writes a parameter block and keeps it as the factory set. */
static u8 factory_write(const char *kind, const char *factory, u16 addr, u8 *data, int len)
{
    keep(factory, addr, NULL, data, len);
    return keep(kind, addr, NULL, data, len);
}

/* ---- the front-end parameter block ---- */

static u8 front_set(u16 addr, int offset, const u8 *bytes, int n)
{
    return ublob_io("front", addr, NULL, offset, (u8 *)bytes, n, 1);
}

static void front_word(u16 addr, int offset, unsigned v)
{
    u8 b[2] = {(u8)(v >> 8), (u8)v};
    front_set(addr, offset, b, 2);
}

/* "a.b.c.d" at offset of the front end's block; E_ARG when it is no address. */
static u8 front_ip(int offset, const char *text)
{
    unsigned v[4];
    char end;
    if (!text || sscanf(text, "%u.%u.%u.%u%c", &v[0], &v[1], &v[2], &v[3], &end) != 4 || (v[0] | v[1] | v[2] | v[3]) > 255)
        return E_ARG;
    return front_set(FRONT, offset, (u8[]){v[0], v[1], v[2], v[3]}, 4);
}

#define FRONT_BYTE(name, offset)                                   \
    u8 name(u16 addr, u8 value)                                    \
    {                                                              \
        BEGIN(0, addr, A ", value=%u", addr, value);               \
        front_set(addr, offset, &value, 1);                        \
        return END(E_OK);                                          \
    }

FRONT_BYTE(front_3Dpolarity, 25)
FRONT_BYTE(front_SetScanMode, 27)
FRONT_BYTE(tv2_Set3Dpolarity, 25)
FRONT_BYTE(tv2_Set3DTestSignal, 26)
FRONT_BYTE(tv2_OpenTestMode, 30)

u8 front_SetOrigin(u16 addr, u16 x, u16 y)
{
    BEGIN(0, addr, A ", x=%u, y=%u", addr, x, y);
    front_word(addr, 18, x), front_word(addr, 20, y);
    return END(E_OK);
}

u8 tv2_SetUnitOriginPos(u16 addr, u16 x, u16 y)
{
    BEGIN(0, addr, A ", x=%u, y=%u", addr, x, y);
    front_word(addr, 18, x), front_word(addr, 20, y);
    return END(E_OK);
}

u8 front_Set2D3D(u16 addr, int is2D, u8 input1, u8 input2)
{
    BEGIN(0, addr, A ", is2D=%d, input1=%u, input2=%u", addr, is2D, input1, input2);
    u8 b[3] = {is2D ? 1 : 0, input1, input2};
    front_set(addr, 22, b, 3);
    return END(E_OK);
}

static u8 sync3d(u16 addr, u8 value, u8 signal)
{
    u8 b[2] = {value, signal};
    front_set(addr, 28, b, 2);
    return E_OK;
}

u8 front_Set3DSync(u16 addr, u8 value, u8 signal)
{
    BEGIN(0, addr, A ", value=%u, signal=%u", addr, value, signal);
    return END(sync3d(addr, value, signal));
}

u8 tv2_Set3DSync(u16 addr, u8 value, u8 signal)
{
    BEGIN(0, addr, A ", value=%u, signal=%u", addr, value, signal);
    return END(sync3d(addr, value, signal));
}

u8 tv2_SetProgressiveScan(u16 addr, u8 val1, u8 val2)
{
    BEGIN(0, addr, A ", val1=%u, val2=%u", addr, val1, val2);
    front_set(addr, 27, &val1, 1);
    return END(E_OK);
}

u8 front_SetControlSignalDelay(u16 addr, u16 value)
{
    BEGIN(0, addr, A ", value=%u", addr, value);
    front_word(addr, 32, value);
    return END(E_OK);
}

u8 front_SetDataSignalDelay(u16 addr, u16 value)
{
    BEGIN(0, addr, A ", value=%u", addr, value);
    front_word(addr, 34, value);
    return END(E_OK);
}

u8 front_SetCorrectionInflexion(u8 value)
{
    BEGIN(0, FRONT, "value=%u", value);
    front_set(FRONT, 42, &value, 1);
    return END(E_OK);
}

u8 front_SetMACaddr(u16 addr, u8 d1, u8 d2, u8 d3, u8 d4, u8 d5, u8 d6)
{
    BEGIN(0, addr, A ", d1=%u, d2=%u, d3=%u, d4=%u, d5=%u, d6=%u", addr, d1, d2, d3, d4, d5, d6);
    u8 mac[6] = {d1, d2, d3, d4, d5, d6};
    front_set(addr, 0, mac, 6);
    return END(E_OK);
}

u8 tv2_SetMAC(u16 addr, u8 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, DEV_HEX(data, 6));
    return END(front_set(addr, 0, data, 6));
}

/* ip and mask packed high byte first (TVOperBase.IP2Int). */
u8 front_SetIP(u16 addr, unsigned ip, unsigned mask)
{
    BEGIN(0, addr, A ", ip=0x%08x, mask=0x%08x", addr, ip, mask);
    u8 b[4] = {(u8)(ip >> 24), (u8)(ip >> 16), (u8)(ip >> 8), (u8)ip}, m[4] = {(u8)(mask >> 24), (u8)(mask >> 16), (u8)(mask >> 8), (u8)mask};
    front_set(addr, 6, b, 4), front_set(addr, 14, m, 4);
    return END(E_OK);
}

u8 tv2_SetIPMASK(u16 addr, u8 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, DEV_HEX(data, 8));
    if (!data)
        return END(E_ARG);
    front_set(addr, 6, data, 4), front_set(addr, 14, data + 4, 4);
    return END(E_OK);
}

/* The front end's IP, and its MAC (six hex bytes with '-' or ':' between them) unless mac is NULL
 * (TVCommunication.TV2_SetIPNew sends none for ""); E_ARG when either is malformed. */
static u8 ip_mac(const char *ip, const char *mac)
{
    unsigned m[6];
    char end;
    if (mac && (sscanf(mac, "%x%*1[-:]%x%*1[-:]%x%*1[-:]%x%*1[-:]%x%*1[-:]%x%c", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5], &end) != 6 ||
                (m[0] | m[1] | m[2] | m[3] | m[4] | m[5]) > 255))
        return E_ARG;
    if (front_ip(6, ip) != E_OK)
        return E_ARG;
    return mac ? front_set(FRONT, 0, (u8[]){m[0], m[1], m[2], m[3], m[4], m[5]}, 6) : E_OK;
}

u8 front_SetIPNew(const char *ip, const char *mac)
{
    BEGIN(0, FRONT, "ip=\"%s\", mac=\"%s\"", DEV_STR(ip), DEV_STR(mac));
    return END(ip_mac(ip, mac));
}

u8 tv2_SetIPNew(const char *ip, const char *mac)
{
    BEGIN(0, FRONT, "ip=\"%s\", mac=\"%s\"", DEV_STR(ip), DEV_STR(mac));
    return END(ip_mac(ip, mac));
}

u8 front_SetGateway(const char *gateway)
{
    BEGIN(0, FRONT, "gateway=\"%s\"", DEV_STR(gateway));
    return END(front_ip(10, gateway));
}

u8 tv2_SetGateway(const char *gateway)
{
    BEGIN(0, FRONT, "gateway=\"%s\"", DEV_STR(gateway));
    return END(front_ip(10, gateway));
}

u8 front_SetMask(const char *mask)
{
    BEGIN(0, FRONT, "mask=\"%s\"", DEV_STR(mask));
    return END(front_ip(14, mask));
}

u8 tv2_SetMask(const char *mask)
{
    BEGIN(0, FRONT, "mask=\"%s\"", DEV_STR(mask));
    return END(front_ip(14, mask));
}

u8 front_GetParams(u16 addr, u8 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, OUT(data, FRONT_LEN));
    return END(kept("front", addr, data, FRONT_LEN));
}

u8 tv2_GetParams(u16 addr, u8 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, OUT(data, FRONT_LEN));
    return END(kept("front", addr, data, FRONT_LEN));
}

u8 front_SetFactoryParams(u16 addr, u8 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, DEV_HEX(data, FRONT_LEN));
    return END(factory_write("front", "ffactory", addr, data, FRONT_LEN));
}

u8 front_ResetFactoryParams(u16 addr)
{
    BEGIN(0, addr, A, addr);
    return END(copy_kept("ffactory", addr, "front"));
}

/* ---- front end: other commands ---- */

u8 front_SetUpdateMCUStart(u16 addr) { TV(addr, A, addr); }
u8 front_SetOutputONOFF(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }
u8 front_TestLines(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }
u8 front_SetRunTestLine(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }
u8 front_SetCorrectionONOFF(u8 value) { TV(FRONT, "value=%u", value); }
u8 front_SetOriginEx(u16 addr, u16 port, u16 x, u16 y) { TV(addr, A ", port=%u, x=%u, y=%u", addr, port, x, y); }
u8 front_SetSPIMode(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }
u8 front_SetSPITestLine(u16 addr, u16 value) { TV(addr, A ", value=%u", addr, value); }
u8 front_SetMode(u8 nMode) { TV(FRONT, "nMode=%u", nMode); }
u8 front_InputPortSelect(int addr, u8 nPort) { TV(addr, "addr=%d, nPort=%u", addr, nPort); }
u8 HDMI_InputSelect(u8 nPort) { TV(FRONT, "nPort=%u", nPort); }

/* pType (one byte) is read: the type of device enabled. */
u8 front_SetDeviceEnable(u16 addr, int bEnable, u8 *pType) { TV(addr, A ", bEnable=%d, pType=%s", addr, bEnable, DEV_HEX(pType, 1)); }

/* The output state set comes back in result[0]. */
u8 front_SetLVDSOutput(u16 addr, u8 value, u8 *result)
{
    BEGIN(0, addr, A ", value=%u, result=%s", addr, value, OUT(result, 1));
    if (!result)
        return END(E_ARG);
    result[0] = value;
    return END(E_OK);
}

u8 front_GetVersion(u16 addr, u16 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, OUT(data, 1));
    if (!data)
        return END(E_ARG);
    data[0] = 0x0102;
    return END(E_OK);
}

static u8 resolution(u16 *width, u16 *height, u8 *rate)
{
    if (!width || !height || !rate)
        return E_ARG;
    *width = 1920, *height = 1080, *rate = 60;
    return E_OK;
}

u8 front_GetResolution(u16 addr, u16 *width, u16 *height, u8 *frame)
{
    BEGIN(0, addr, A ", width=%s, height=%s, frame=%s", addr, OUT(width, 1), OUT(height, 1), OUT(frame, 1));
    return END(resolution(width, height, frame));
}

/* Scene tables, SCENE_TABLE bytes a colour. */
u8 front_WriteSceneTable(u16 addr, u8 clr, u8 *pData)
{
    BEGIN(0, addr, A ", clr=%u, pData=%s", addr, clr, DEV_HEX(pData, SCENE_TABLE));
    return END(ublob_io("scene", addr, SUB("%u", clr), 0, pData, SCENE_TABLE, 1));
}

u8 front_ReadSceneTable(u16 addr, u8 clr, u8 *pData)
{
    BEGIN(0, addr, A ", clr=%u, pData=%s", addr, clr, OUT(pData, SCENE_TABLE));
    return END(ublob_io("scene", addr, SUB("%u", clr), 0, pData, SCENE_TABLE, 0));
}

/* Kept per group; nothing reads them back. */
u8 front_StoreGAMMA(u8 nGroup, u8 nColor, u8 *data, int len)
{
    BEGIN(0, FRONT, "nGroup=%u, nColor=%u, data=%s, len=%d", nGroup, nColor, DEV_HEX(data, len), len);
    return END(keep("fgamma", FRONT, SUB("%u/%u", nGroup, nColor), data, len));
}

u8 front_StoreColorTemp(u8 nGroup, u16 r, u16 g, u16 b)
{
    BEGIN(0, FRONT, "nGroup=%u, r=%u, g=%u, b=%u", nGroup, r, g, b);
    return END(keep("fcolortemp", FRONT, SUB("%u", nGroup), (u16[]){r, g, b}, 6));
}

/* ---- front end: the correction table ---- */

static int table_width, table_height; /* in units */

u8 front_SetCorrectionSize(int offX, int offY, u8 width, u8 heigth)
{
    BEGIN(0, FRONT, "offX=%d, offY=%d, width=%u, heigth=%u", offX, offY, width, heigth);
    table_width = width, table_height = heigth;
    return END(E_OK);
}

static int table_words(void)
{
    return table_width * table_height * MODULES * SECTIONS * 2;
}

/* The index of an entry's percent1 in the table, or -1 outside it. */
static int entry(u8 nRowID, u8 nColID, u8 nModuleRowID, u8 nModuleColID, u8 nSection)
{
    if (nRowID >= table_height || nColID >= table_width || nModuleRowID >= 4 || nModuleColID >= 4 || nSection >= SECTIONS)
        return -1;
    return (((nRowID * table_width + nColID) * MODULES + nModuleRowID * 4 + nModuleColID) * SECTIONS + nSection) * 2;
}

u8 front_SetCorrectionDataAll(u16 *data)
{
    BEGIN(0, FRONT, "data=%s", DEV_WORDS(data, table_words()));
    return END(keep("fcd", FRONT, NULL, data, 2 * table_words()));
}

u8 front_GetCorrectionDataAll(u16 *data)
{
    BEGIN(0, FRONT, "data=%s", OUT(data, table_words()));
    return END(kept("fcd", FRONT, data, 2 * table_words()));
}

u8 front_SetCorrectionData(u8 nRowID, u8 nColID, u8 nSection, u16 percent1, u16 percent2)
{
    BEGIN(0, FRONT, "nRowID=%u, nColID=%u, nSection=%u, percent1=%u, percent2=%u", nRowID, nColID, nSection, percent1, percent2);
    u16 *all = calloc(1, 2 * table_words() + 1);
    if (!all || entry(nRowID, nColID, 0, 0, nSection) < 0)
        return free(all), END(E_ARG);
    uget("fcd", FRONT, NULL, all, 2 * table_words());
    for (int m = 0; m < MODULES; m++) {
        int i = entry(nRowID, nColID, m / 4, m % 4, nSection);
        all[i] = percent1, all[i + 1] = percent2;
    }
    uput("fcd", FRONT, NULL, all, 2 * table_words());
    free(all);
    return END(E_OK);
}

#define CD_PART_ARGS "data=%s, nRowID=%u, nColID=%u, nModuleRowID=%u, nModuleColID=%u, nSection=%u"
u8 front_SetCorrectionData2(u16 *data, u8 nRowID, u8 nColID, u8 nModuleRowID, u8 nModuleColID, u8 nSection, u16 percent1, u16 percent2)
{
    BEGIN(0, FRONT, CD_PART_ARGS ", percent1=%u, percent2=%u", OUT(data, -1), nRowID, nColID, nModuleRowID, nModuleColID, nSection, percent1, percent2);
    int i = entry(nRowID, nColID, nModuleRowID, nModuleColID, nSection);
    if (!data || i < 0)
        return END(E_ARG);
    data[i] = percent1, data[i + 1] = percent2;
    return END(E_OK);
}

u8 front_GetCorrectionData(u16 *data, u8 nRowID, u8 nColID, u8 nModuleRowID, u8 nModuleColID, u8 nSection, u16 *percent1, u16 *percent2)
{
    BEGIN(0, FRONT, CD_PART_ARGS ", percent1=%s, percent2=%s", OUT(data, -1), nRowID, nColID, nModuleRowID, nModuleColID, nSection, OUT(percent1, 1), OUT(percent2, 1));
    int i = entry(nRowID, nColID, nModuleRowID, nModuleColID, nSection);
    if (!data || !percent1 || !percent2 || i < 0)
        return END(E_ARG);
    *percent1 = data[i], *percent2 = data[i + 1];
    return END(E_OK);
}

/* ---- units (receiving cards) ---- */

u8 tv_SetBrightness(u16 r, u16 g, u16 b) { TV(BCAST, "r=%u, g=%u, b=%u", r, g, b); }
u8 tv_SetUnitBrightness(u16 addr, u16 r, u16 g, u16 b) { TV(addr, A ", r=%u, g=%u, b=%u", addr, r, g, b); }
u8 tv_SetFormatFLASH(u16 addr) { TV(addr, A, addr); }
u8 tv_SetUnitBlackBurstTime(u16 addr, u16 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv_SetUnitLineBlankingTime(u16 addr, u16 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv_SetFPGASection(u16 addr, u8 section) { TV(addr, A ", section=%u", addr, section); }
u8 tv_SetPosition(u16 addr, int scale, u16 x, u16 y) { TV(addr, A ", scale=%d, x=%u, y=%u", addr, scale, x, y); }
u8 tv_SetWorkMode(u16 addr, u8 displayMode, u8 correction, u8 scale, u8 noSingnal, u8 three_d, u8 correction3D)
{
    TV(addr, A ", displayMode=%u, correction=%u, scale=%u, noSingnal=%u, three_d=%u, correction3D=%u", addr, displayMode, correction, scale, noSingnal, three_d, correction3D);
}
u8 tv_SetCurrent(u16 addr, u8 r, u8 g, u8 b) { TV(addr, A ", r=%u, g=%u, b=%u", addr, r, g, b); }
u8 tv_SetFPGAScaleValue(u16 addr, u8 rows, u8 cols, u16 scaleRows, u16 scaleCols, u8 nBoardRows, u8 nBoardCols, u8 noScaleRow, u8 noScaleCol)
{
    TV(addr, A ", rows=%u, cols=%u, scaleRows=%u, scaleCols=%u, nBoardRows=%u, nBoardCols=%u, noScaleRow=%u, noScaleCol=%u", addr, rows, cols, scaleRows, scaleCols, nBoardRows, nBoardCols, noScaleRow, noScaleCol);
}
u8 tv_SetLeftTop(u16 addr, u8 scale, u16 x, u16 y) { TV(addr, A ", scale=%u, x=%u, y=%u", addr, scale, x, y); }
u8 tv_SetRightBottom(u16 addr, u16 x, u16 y, u8 searchX, u8 searchY) { TV(addr, A ", x=%u, y=%u, searchX=%u, searchY=%u", addr, x, y, searchX, searchY); }
u8 tv_SetRightBottomScale(u16 addr, u16 x, u16 y, u16 fpga_x1, u16 fpga_y1, u16 size_x2, u16 size_y2)
{
    TV(addr, A ", x=%u, y=%u, fpga_x1=%u, fpga_y1=%u, size_x2=%u, size_y2=%u", addr, x, y, fpga_x1, fpga_y1, size_x2, size_y2);
}
u8 tv_SetUnitBaseColor(u16 addr, int bCorrectionOn, u8 nBrightnessPercent, u8 nColorID, u8 nPattern)
{
    TV(addr, A ", bCorrectionOn=%d, nBrightnessPercent=%u, nColorID=%u, nPattern=%u", addr, bCorrectionOn, nBrightnessPercent, nColorID, nPattern);
}
u8 tv_SetUnitEcho(u16 addr) { TV(addr, A, addr); }
u8 tv_SetUnitLVDSOnOff(unsigned addr, int lvds1, int lvds2) { TV(addr, A ", lvds1=%d, lvds2=%d", addr, lvds1, lvds2); }
u8 tv_SetSPIMode(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }

u8 tv_PowerControl(u16 addr, u8 *data, int len)
{
    BEGIN(0, addr, A ", data=%s, len=%d", addr, DEV_HEX(data, len), len);
    return END(keep("power", addr, NULL, data, len));
}

u8 tv_ReadParams(u16 addr, u8 *pParams)
{
    BEGIN(0, addr, A ", pParams=%s", addr, OUT(pParams, PARAM_LEN));
    return END(kept("params", addr, pParams, PARAM_LEN));
}

u8 tv_WriteFactoryParams(u16 addr, u8 *pParams)
{
    BEGIN(0, addr, A ", pParams=%s", addr, DEV_HEX(pParams, PARAM_LEN));
    return END(factory_write("params", "factory", addr, pParams, PARAM_LEN));
}

u8 tv_FactoryReset(u16 addr)
{
    BEGIN(0, addr, A, addr);
    return END(copy_kept("factory", addr, "params"));
}

u8 tv_SetUnitRestorePoint(u16 addr, u8 val)
{
    BEGIN(0, addr, A ", val=%u", addr, val);
    return END(restore_save(addr, val));
}

u8 tv_SetUnitUseRestorePoint(u16 addr, u8 val)
{
    BEGIN(0, addr, A ", val=%u", addr, val);
    return END(restore_use(addr, val));
}

u8 tv_WriteSerialNumber(u16 addr, u8 boardID, u8 *pSerial)
{
    BEGIN(0, addr, A ", boardID=%u, pSerial=%s", addr, boardID, DEV_HEX(pSerial, SN_LEN));
    return END(ublob_io("serial", addr, SUB("%u", boardID), 0, pSerial, SN_LEN, 1));
}

u8 tv_ReadSerialNumber(u16 addr, u8 boardID, u8 *pSerial)
{
    BEGIN(0, addr, A ", boardID=%u, pSerial=%s", addr, boardID, OUT(pSerial, SN_LEN));
    return END(ublob_io("serial", addr, SUB("%u", boardID), 0, pSerial, SN_LEN, 0));
}

/* The unit's size keeps its number of boards, for tv_ReadUnitBoardColor. */
u8 tv_SetUnitSize(u16 addr, u8 nUnitRows, u8 nUnitCols, u8 nBoardRows, u8 nBoardCols)
{
    BEGIN(0, addr, A ", nUnitRows=%u, nUnitCols=%u, nBoardRows=%u, nBoardCols=%u", addr, nUnitRows, nUnitCols, nBoardRows, nBoardCols);
    int boards = nBoardRows * nBoardCols;
    return END(keep("boards", addr, NULL, &boards, sizeof boards));
}

u8 tv_SetUnitBoardColor(u16 addr, u8 nBoardID, u8 *data)
{
    BEGIN(0, addr, A ", nBoardID=%u, data=%s", addr, nBoardID, DEV_HEX(data, BOARD_COLOR));
    return END(umem_io("boardcolor", addr, NULL, 1, nBoardID * BOARD_COLOR, data, BOARD_COLOR));
}

u8 tv_ReadUnitBoardColor(u16 addr, u8 *pParams)
{
    int boards = 1;
    if (uhas("boards", addr, NULL))
        uget("boards", addr, NULL, &boards, sizeof boards);
    BEGIN(0, addr, A ", pParams=%s", addr, OUT(pParams, boards * BOARD_COLOR));
    return END(umem_io("boardcolor", addr, NULL, 0, 0, pParams, boards * BOARD_COLOR));
}

/* ---- readings and run time ---- */

u8 tv_ReadTemperAndVersion(u16 addr, float *fValue, u8 *pData)
{
    BEGIN(0, addr, A ", fValue=%s, pData=%s", addr, OUT(fValue, 1), OUT(pData, 4));
    if (!fValue || !pData)
        return END(E_ARG);
    fValue[0] = 35.0f;
    memcpy(pData, (u8[]){1, 0, 1, 0}, 4);
    return END(E_OK);
}

u8 tv_SetTotalTimeEn(u16 addr, int bEnable)
{
    BEGIN(0, addr, A ", bEnable=%d", addr, bEnable);
    unsigned long t[2] = {0, 0}; /* seconds counted before, start of the running count (0: stopped) */
    uget("runtime", addr, NULL, t, sizeof t);
    if (t[1])
        t[0] += time(NULL) - t[1];
    t[1] = bEnable ? (unsigned long)time(NULL) : 0;
    uput("runtime", addr, NULL, t, sizeof t);
    return END(E_OK);
}

u8 tv_ReadTotalTime(u16 addr, u8 boardID, unsigned *val)
{
    BEGIN(0, addr, A ", boardID=%u, val=%s", addr, boardID, OUT(val, 1));
    unsigned long t[2] = {0, 0};
    if (!val)
        return END(E_ARG);
    uget("runtime", addr, NULL, t, sizeof t);
    val[0] = (unsigned)(t[0] + (t[1] ? time(NULL) - t[1] : 0));
    return END(E_OK);
}

/* FPGA information: mode 0 writes len bytes at pos, any other mode reads them. */
static u8 fpga_info(const char *kind, u16 addr, u8 mode, u8 pos, u8 *data, int len)
{
    return ublob_io(kind, addr, SUB("%u", pos), 0, data, len, mode == 0);
}

u8 tv_FPGAInfoOper(u16 addr, u8 mode, u8 pos, u8 *data, int len)
{
    BEGIN(0, addr, A ", mode=%u, pos=%u, data=%s, len=%d", addr, mode, pos, mode == 0 ? DEV_HEX(data, len) : OUT(data, len), len);
    return END(fpga_info("tvinfo", addr, mode, pos, data, len));
}

u8 front_FPGAInfoOper(u16 addr, u8 mode, u8 pos, u8 *data, int len)
{
    BEGIN(0, addr, A ", mode=%u, pos=%u, data=%s, len=%d", addr, mode, pos, mode == 0 ? DEV_HEX(data, len) : OUT(data, len), len);
    return END(fpga_info("frontinfo", addr, mode, pos, data, len));
}

/* MCU information and versions: bytes 1, 2, 3 ... */
u8 tv_ReadMCUInfo(u16 addr, u8 *data, int len)
{
    BEGIN(0, addr, A ", data=%s, len=%d", addr, OUT(data, len), len);
    return END(dev_counting(data, len));
}

u8 front_ReadMCUInfo(u16 addr, u8 *data, int len)
{
    BEGIN(0, addr, A ", data=%s, len=%d", addr, OUT(data, len), len);
    return END(dev_counting(data, len));
}

u8 tv2_GetUnitVersion(u16 addr, u8 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, OUT(data, 4));
    return END(dev_counting(data, 4)); /* the callers pass 4 bytes */
}

/* ---- GAMMA and MAP ---- */

/* GAMMA tables per colour: a value keeps the 8-bit table it implies (dev_gamma_table), a table is
 * kept as sent; the reads write the colour's table to a file. */
static u8 gamma_value(u16 addr, u8 color, float gamma)
{
    u8 table[2048];
    int len = dev_gamma_table(8, gamma, table);
    return len < 0 ? E_ARG : keep("gamma", addr, SUB("%u", color), table, len);
}

u8 tv_WriteGAMMA(u16 addr, u8 color, float fGAMMA)
{
    BEGIN(0, addr, A ", color=%u, fGAMMA=%g", addr, color, fGAMMA);
    return END(gamma_value(addr, color, fGAMMA));
}

u8 tv2_WriteGAMMA(u16 addr, u8 color, float gamma)
{
    BEGIN(0, addr, A ", color=%u, gamma=%g", addr, color, gamma);
    return END(gamma_value(addr, color, gamma));
}

u8 tv_WriteGAMMAEx(u16 addr, u8 color, u8 *fGAMMA, int len)
{
    BEGIN(0, addr, A ", color=%u, fGAMMA=%s, len=%d", addr, color, DEV_HEX(fGAMMA, len), len);
    return END(keep("gamma", addr, SUB("%u", color), fGAMMA, len));
}

u8 tv2_WriteGAMMAEx(u16 addr, u8 color, u8 *gamma, int len)
{
    BEGIN(0, addr, A ", color=%u, gamma=%s, len=%d", addr, color, DEV_HEX(gamma, len), len);
    return END(keep("gamma", addr, SUB("%u", color), gamma, len));
}

u8 tv_ReadGAMMA(u16 addr, u8 color, int packet, const char *szfile)
{
    BEGIN(0, addr, A ", color=%u, packet=%d, szfile=\"%s\"", addr, color, packet, DEV_STR(szfile));
    return SHOWN(ufile_out("gamma", addr, SUB("%u", color), szfile, GAMMA_TABLE));
}

u8 tv2_ReadGAMMA(u16 addr, u8 color, const char *file)
{
    BEGIN(0, addr, A ", color=%u, file=\"%s\"", addr, color, DEV_STR(file));
    return END(ufile_out("gamma", addr, SUB("%u", color), file, GAMMA_TABLE));
}

u8 tv_WriteMAP(u16 addr, const char *szfile)
{
    BEGIN(0, addr, A ", szfile=\"%s\"", addr, DEV_STR(szfile));
    return SHOWN(ufile_in("map", addr, NULL, szfile));
}

u8 tv_ReadMAP(u16 addr, int packet, const char *szfile)
{
    BEGIN(0, addr, A ", packet=%d, szfile=\"%s\"", addr, packet, DEV_STR(szfile));
    return SHOWN(ufile_out("map", addr, NULL, szfile, 0));
}

/* ---- correction data, AD values ---- */

#define RCF_ARGS A ", rows=%u, cols=%u, szfile=\"%s\""
u8 tv_WriteCorrectionData(u16 addr, u8 rows, u8 cols, const char *szfile)
{
    BEGIN(0, addr, RCF_ARGS, addr, rows, cols, DEV_STR(szfile));
    return SHOWN(ufile_in("cd", addr, NULL, szfile));
}

u8 tv_ReadCorrectionData(u16 addr, u8 rows, u8 cols, const char *szfile)
{
    BEGIN(0, addr, RCF_ARGS, addr, rows, cols, DEV_STR(szfile));
    return SHOWN(ufile_out("cd", addr, NULL, szfile, (long)CD_PIXEL * rows * cols));
}

u8 tv_WriteCorrectionData2(u16 addr, u8 rows, u8 cols, const char *szfile)
{
    BEGIN(0, addr, RCF_ARGS, addr, rows, cols, DEV_STR(szfile));
    return SHOWN(ufile_in("cd2", addr, NULL, szfile));
}

u8 ReadCorrectionData2(u16 addr, u8 rows, u8 cols, const char *szfile)
{
    BEGIN(0, addr, RCF_ARGS, addr, rows, cols, DEV_STR(szfile));
    return SHOWN(ufile_out("cd2", addr, NULL, szfile, (long)CD_PIXEL * rows * cols));
}

u8 tv_SetSavetoBoard(u16 addr)
{
    BEGIN(0, addr, A, addr);
    return END(copy_kept("cd", addr, "boardcd"));
}

u8 tv_SetReadFromBoard(u16 addr)
{
    BEGIN(0, addr, A, addr);
    return END(copy_kept("boardcd", addr, "cd"));
}

u8 tv_WriteADfromFile(const char *szFile, int rows, int cols)
{
    BEGIN(0, BCAST, "szFile=\"%s\", rows=%d, cols=%d", DEV_STR(szFile), rows, cols);
    return SHOWN(ufile_in("ad", BCAST, NULL, szFile));
}

u8 tv_ReadADtoFile(const char *szFile, int rows, int cols, int offset)
{
    BEGIN(0, BCAST, "szFile=\"%s\", rows=%d, cols=%d, offset=%d", DEV_STR(szFile), rows, cols, offset);
    return SHOWN(ufile_out("ad", BCAST, NULL, szFile, 0));
}

/* ---- FPGA programs and files ---- */

u8 tv_WriteFPGA(u16 addr, u8 section, const char *szfile)
{
    BEGIN(0, addr, A ", section=%u, szfile=\"%s\"", addr, section, DEV_STR(szfile));
    return SHOWN(ufile_in("fpga", addr, SUB("%u", section), szfile));
}

u8 front_WriteFPGA(u16 addr, u8 section, const char *szfile)
{
    BEGIN(0, addr, A ", section=%u, szfile=\"%s\"", addr, section, DEV_STR(szfile));
    return SHOWN(ufile_in("ffpga", addr, SUB("%u", section), szfile));
}

u8 front_WriteFPGA2(u16 addr, const char *szfile)
{
    BEGIN(0, addr, A ", szfile=\"%s\"", addr, DEV_STR(szfile));
    return SHOWN(ufile_in("ffpga2", addr, NULL, szfile));
}

u8 tv_FPGATest(const char *szFile)
{
    BEGIN(0, BCAST, "szFile=\"%s\"", DEV_STR(szFile));
    return SHOWN(ufile_in("fpgatest", BCAST, NULL, szFile));
}

u8 tv_FPGATestRead(const char *szFile)
{
    BEGIN(0, BCAST, "szFile=\"%s\"", DEV_STR(szFile));
    return SHOWN(ufile_out("fpgatest", BCAST, NULL, szFile, 0));
}

/* FPGA program files with their header (the file up and down). */
u8 tools_FPGAFile(int mode, const char *path, u8 *fpgaId, u8 *pData)
{
    BEGIN(0, BCAST, "mode=%d, path=\"%s\", fpgaId=%s, pData=%s", mode, DEV_STR(path), mode == 0 ? DEV_HEX(fpgaId, 4) : OUT(fpgaId, 4),
          mode == 0 ? DEV_HEX(pData, FPGA_HEAD) : OUT(pData, FPGA_HEAD));
    return END(dev_fpga_file(mode, path, fpgaId, pData));
}

/* ---- factory tests ---- */

u8 TEST_FLASH(int id) { TV(BCAST, "id=%d", id); }
u8 TEST_ReadFPGAStatus(void) { TV(BCAST, "%s", ""); }
u8 TEST_SetLightFreq(u8 value) { TV(BCAST, "value=%u", value); }
u8 TEST_LoadInnerCorrectionData(void) { TV(BCAST, "%s", ""); }
u8 TEST_CommPort(u8 mode) { TV(BCAST, "mode=%u", mode); }

u8 TEST_ReadVoltage(u8 *value)
{
    BEGIN(0, BCAST, "value=%s", OUT(value, 1));
    if (!value)
        return END(E_ARG);
    value[0] = 50;
    return END(E_OK);
}

/* op 0 reads the flash mode into value[0], any other op sets it from value[0]. */
u8 TEST_FLASHmode(int op, u8 *value)
{
    BEGIN(0, BCAST, "op=%d, value=%s", op, op ? DEV_HEX(value, 1) : OUT(value, 1));
    return END(ublob_io("flashmode", BCAST, NULL, 0, value, 1, op != 0));
}

/* ---- tv2_: the TV71 family ---- */

u8 tv2_SetUpdateMCU(u16 addr) { TV(addr, A, addr); }
u8 tv2_SetVideoONOFF(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }
u8 tv2_ChangeFPGASection(u16 addr, u8 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv2_SetInputResolution(u16 addr, u8 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv2_SetGAMMAONOFF(u16 addr, u8 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv2_SetUnitBrightness(u16 addr, u16 r, u16 g, u16 b) { TV(addr, A ", r=%u, g=%u, b=%u", addr, r, g, b); }
u8 tv2_SetUnitCorrectionColor(u16 addr, u8 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv2_SetUnitSize(u16 addr, u8 boardWidth, u8 boardHeight, u16 unitWidth, u16 unitHeight)
{
    TV(addr, A ", boardWidth=%u, boardHeight=%u, unitWidth=%u, unitHeight=%u", addr, boardWidth, boardHeight, unitWidth, unitHeight);
}
u8 tv2_FrontCorrectionONOFF(u16 addr, short val) { TV(addr, A ", val=%d", addr, val); }
u8 tv2_LoadCorretion(u16 addr) { TV(addr, A, addr); }
u8 tv2_frontScalingResolution(u16 addr, u8 mode, u8 val) { TV(addr, A ", mode=%u, val=%u", addr, mode, val); }
u8 tv2_InputPortSelect(u16 addr, int val) { TV(addr, A ", val=%d", addr, val); }
u8 tv2_ChangeFLASHSpeed(unsigned speed) { TV(BCAST, "speed=%u", speed); }

u8 tv2_GetResolution(u16 addr, u16 *width, u16 *height, u8 *rate)
{
    BEGIN(0, addr, A ", width=%s, height=%s, rate=%s", addr, OUT(width, 1), OUT(height, 1), OUT(rate, 1));
    return END(resolution(width, height, rate));
}

u8 tv2_ReadTemperature(int *val)
{
    BEGIN(0, BCAST, "val=%s", OUT(val, 1));
    if (!val)
        return END(E_ARG);
    val[0] = 35; /* degrees C */
    return END(E_OK);
}

/* Front registers: mode 0 writes one byte, mode 1 reads it. */
u8 tv2_frontRegisterRW(u16 addr, u8 mode, u8 regAddr, u8 *pData)
{
    BEGIN(0, addr, A ", mode=%u, regAddr=0x%x, pData=%s", addr, mode, regAddr, mode == 0 ? DEV_HEX(pData, 1) : OUT(pData, 1));
    return END(ublob_io("freg", addr, NULL, regAddr, pData, 1, mode == 0));
}

u8 tv2_WriteGAMMATag(u8 val)
{
    BEGIN(0, BCAST, "val=%u", val);
    uput("gammatag", BCAST, NULL, &val, 1);
    return END(E_OK);
}

u8 tv2_ReadGAMMATag(u8 *val)
{
    BEGIN(0, BCAST, "val=%s", OUT(val, 1));
    if (!val)
        return END(E_ARG);
    uget("gammatag", BCAST, NULL, val, 1);
    return END(E_OK);
}

/* Flash of a unit; erased flash reads as zeros. A sector is 64 KiB (256 pages of 256 bytes). */
#define FLASH_ARGS A ", startAddr=0x%x, pData=%s, len=%d"
u8 tv2_FLASH_Read(u16 addr, unsigned startAddr, u8 *pData, int len)
{
    BEGIN(0, addr, FLASH_ARGS, addr, startAddr, OUT(pData, len), len);
    return END(umem_io("flash", addr, NULL, 0, startAddr, pData, len));
}

u8 tv2_FLASH_Read1K(u16 addr, unsigned startAddr, u8 *pData, int len)
{
    BEGIN(0, addr, FLASH_ARGS, addr, startAddr, OUT(pData, len), len);
    return END(umem_io("flash", addr, NULL, 0, startAddr, pData, len));
}

u8 tv2_FLASH_Write(u16 addr, unsigned startAddr, u8 *pData, int len)
{
    BEGIN(0, addr, FLASH_ARGS, addr, startAddr, DEV_HEX(pData, len), len);
    return END(umem_io("flash", addr, NULL, 1, startAddr, pData, len));
}

u8 tv2_FLASH_EraseSector(u16 addr, unsigned startAddr, const char *szInfo)
{
    BEGIN(0, addr, A ", startAddr=0x%x, szInfo=\"%s\"", addr, startAddr, DEV_STR(szInfo));
    char k[DEV_KEY], page[DEV_KEY];
    ukey(k, "flash", addr, NULL);
    for (unsigned p = startAddr / 65536 * 256; p < (startAddr / 65536 + 1) * 256; p++)
        dev_del(dev_key(page, "%s/%x", k, p));
    return END(E_OK);
}

u8 tv2_FLASH_EraseAll(u16 addr, const char *szInfo)
{
    BEGIN(0, addr, A ", szInfo=\"%s\"", addr, DEV_STR(szInfo));
    char k[DEV_KEY];
    dev_del_prefix(dev_key(k, "%s/", ukey(k, "flash", addr, NULL)));
    return END(E_OK);
}

/* Correction data of a unit: the whole file, and one row (width pixels) of it. */
u8 tv2_WriteCorrectionData(u16 addr, const char *datafile, progress71_cb func)
{
    BEGIN(0, addr, A ", datafile=\"%s\", func=%s", addr, DEV_STR(datafile), ON(func));
    return DONE71(func, ufile_in("cd", addr, NULL, datafile));
}

u8 tv2_ReadCorrectionData(u16 addr, int width, int height, const char *datafile, progress71_cb func)
{
    BEGIN(0, addr, A ", width=%d, height=%d, datafile=\"%s\", func=%s", addr, width, height, DEV_STR(datafile), ON(func));
    return DONE71(func, ufile_out("cd", addr, NULL, datafile, width > 0 && height > 0 ? (long)CD_PIXEL * width * height : 0));
}

static u8 cd_row(u16 addr, int row, int width, int height, u8 *pData, int write)
{
    if (width <= 0 || row < 0 || row >= height)
        return E_ARG;
    return ublob_io("cd", addr, NULL, CD_PIXEL * width * row, pData, CD_PIXEL * width, write);
}

u8 tv2_ReadOneRowCorrectionData(u16 addr, int row, int width, int height, u8 *pData)
{
    BEGIN(0, addr, A ", row=%d, width=%d, height=%d, pData=%s", addr, row, width, height, OUT(pData, CD_PIXEL * width));
    return END(cd_row(addr, row, width, height, pData, 0));
}

u8 tv2_WriteOneRowCorrectionData(u16 addr, int row, int width, int height, u8 *pData)
{
    BEGIN(0, addr, A ", row=%d, width=%d, height=%d, pData=%s", addr, row, width, height, DEV_HEX(pData, CD_PIXEL * width));
    return END(cd_row(addr, row, width, height, pData, 1));
}

u8 tv2_CorrectionFile_merge(u8 nRows, u8 nCols, u8 boardPixelsWidth, u8 boardPixelsHeight, u8 *defaultV, const char *szfiles, const char *szOutfile)
{
    BEGIN(0, BCAST, "nRows=%u, nCols=%u, boardPixelsWidth=%u, boardPixelsHeight=%u, defaultV=%s, szfiles=\"%s\", szOutfile=\"%s\"", nRows, nCols,
          boardPixelsWidth, boardPixelsHeight, DEV_HEX(defaultV, 18), DEV_STR(szfiles), DEV_STR(szOutfile));
    return END(dev_merge_files(nRows, nCols, boardPixelsWidth, boardPixelsHeight, szfiles, szOutfile));
}

/* Firmware: FPGA per section, MCU program. */
u8 tv2_WriteFPGA(u16 addr, u8 section, const char *szfile, progress71_cb func)
{
    BEGIN(0, addr, A ", section=%u, szfile=\"%s\", func=%s", addr, section, DEV_STR(szfile), ON(func));
    return DONE71(func, ufile_in("fpga", addr, SUB("%u", section), szfile));
}

u8 tv2_UpdateMCU(u16 addr, const char *szfile, progress71_cb func)
{
    BEGIN(0, addr, A ", szfile=\"%s\", func=%s", addr, DEV_STR(szfile), ON(func));
    return DONE71(func, ufile_in("mcu", addr, NULL, szfile));
}

/* ---- tv2_board_: the boards (modules) of a unit ---- */

u8 tv2_board_SetTestLine(u16 addr, int bTestLine, int val) { TV(addr, A ", bTestLine=%d, val=%d", addr, bTestLine, val); }
u8 tv2_board_ReadCorrectionFromBoard(u16 addr) { TV(addr, A, addr); }
u8 tv2_board_3DMode(u16 addr, u8 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv2_board_5060Hz(u16 addr, u8 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv2_board_SetCurrent(u16 addr, u16 r, u16 g, u16 b) { TV(addr, A ", r=%u, g=%u, b=%u", addr, r, g, b); }
u8 tv2_board_PowerControl(u16 addr, u8 dcTurnOn, u8 ramTurnOn) { TV(addr, A ", dcTurnOn=%u, ramTurnOn=%u", addr, dcTurnOn, ramTurnOn); }
u8 tv2_board_SetBlackTime(u16 addr, u16 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv2_board_SetHBlank(u16 addr, u16 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv2_board_SPIConnect(u16 addr, int bConnect) { TV(addr, A ", bConnect=%d", addr, bConnect); }

u8 tv2_board_WriteRegister(u16 addr, u8 regAddr, u16 val)
{
    BEGIN(0, addr, A ", regAddr=0x%x, val=%u", addr, regAddr, val);
    uput16("reg", addr, SUB("%u", regAddr), val);
    return END(E_OK);
}

u8 tv2_board_WriteFPGA(u16 addr, u8 section, const char *szfile, progress71_cb func)
{
    BEGIN(0, addr, A ", section=%u, szfile=\"%s\", func=%s", addr, section, DEV_STR(szfile), ON(func));
    return DONE71(func, ufile_in("bfpga", addr, SUB("%u", section), szfile));
}

u8 tv2_board_SerialNumber(u16 addr, int bWrite, u8 *data, int bSPIControl)
{
    BEGIN(0, addr, A ", bWrite=%d, data=%s, bSPIControl=%d", addr, bWrite, bWrite ? DEV_HEX(data, SN_LEN) : OUT(data, SN_LEN), bSPIControl);
    return END(ublob_io("sn", addr, NULL, 0, data, SN_LEN, bWrite));
}

/* Board flash; a write carries no length: it writes one page (256 bytes) from data + offset. */
u8 tv2_board_WriteBoardFlash(u16 addr, unsigned flashAddr, u8 *data, int offset, int bSPIControl)
{
    BEGIN(0, addr, A ", flashAddr=0x%x, data=%s, offset=%d, bSPIControl=%d", addr, flashAddr, DEV_HEX(data && offset >= 0 ? data + offset : NULL, DEV_PAGE), offset, bSPIControl);
    if (!data || offset < 0)
        return END(E_ARG);
    umem_write("bflash", addr, NULL, flashAddr, data + offset, DEV_PAGE);
    return END(E_OK);
}

u8 tv2_board_ReadBoardFlash(u16 addr, unsigned flashAddr, u8 *target, int readLen, int offset, int bSPIControl)
{
    BEGIN(0, addr, A ", flashAddr=0x%x, target=%s, readLen=%d, offset=%d, bSPIControl=%d", addr, flashAddr, OUT(target, readLen), readLen, offset, bSPIControl);
    if (!target || readLen < 0 || offset < 0)
        return END(E_ARG);
    umem_read("bflash", addr, NULL, flashAddr, target + offset, readLen);
    return END(E_OK);
}

/* Correction data of a board: a file each; all boards: files listed with '|' or ';'. */
u8 tv2_board_ReadCDtoFile(u16 addr, int width, int height, const char *szfile, progress71_cb func)
{
    BEGIN(0, addr, A ", width=%d, height=%d, szfile=\"%s\", func=%s", addr, width, height, DEV_STR(szfile), ON(func));
    return DONE71(func, ufile_out("bcd", addr, NULL, szfile, width > 0 && height > 0 ? (long)CD_PIXEL * width * height : 0));
}

u8 tv2_board_WriteCDfromFile(u16 addr, int width, int height, const char *szfile, progress71_cb func)
{
    BEGIN(0, addr, A ", width=%d, height=%d, szfile=\"%s\", func=%s", addr, width, height, DEV_STR(szfile), ON(func));
    return DONE71(func, ufile_in("bcd", addr, NULL, szfile));
}

u8 tv2_board_ReadCDFromBoardAll(progress71_cb func)
{
    BEGIN(0, BCAST, "func=%s", ON(func));
    return DONE71(func, E_OK);
}

u8 tv2_board_WriteCDAll(int numWidth, int numHeight, int width, int height, const char *szfiles, progress71_cb func)
{
    BEGIN(0, BCAST, "numWidth=%d, numHeight=%d, width=%d, height=%d, szfiles=\"%s\", func=%s", numWidth, numHeight, width, height, DEV_STR(szfiles), ON(func));
    int n = numWidth * numHeight;
    char *list = strdup(szfiles ? szfiles : ""), **paths = calloc(n > 0 ? n + 1 : 1, sizeof *paths);
    u8 code = list && paths && n > 0 && split_files(list, paths, n + 1) == n ? E_OK : E_ARG;
    for (int i = 0; i < n && code == E_OK; i++) /* board i+1, left to right, top to bottom */
        code = ufile_in("bcd", i + 1, NULL, paths[i]);
    free(list);
    free(paths);
    return DONE71(func, code);
}

u8 tv2_board_WriteCabinetCD(const char *szfile, progress_cb func)
{
    BEGIN(0, BCAST, "szfile=\"%s\", func=%s", DEV_STR(szfile), ON(func));
    return DONE(func, ufile_in("cabcd", BCAST, NULL, szfile));
}
