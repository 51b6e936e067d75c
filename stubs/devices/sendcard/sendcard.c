/* Stand-in for the sending-card (front end) controller driver that PluginLib.ValdetroTVComm and
 * PluginLib.ValdetroTVCommDll load (the file name comes from their caller; this one is built as
 * sendcard.dll): no hardware, no network, an IP is only a string. It exports exactly the
 * functions those wrappers bind, with the parameter lists of their delegates: C# bool arrives as a
 * 4-byte int, strings as char*, arrays as pointers, ref values as pointers.
 *
 * Every call logs its name and arguments (device.h: stdout and $DEVICE_LOG). tv_OpenDev opens a
 * serial port (nType 0, nLocalport from 1 up) or the network (any other nType, a non-empty szIP);
 * every command returns 0 (success) unless an argument makes it impossible (E_ARG) or a file cannot
 * be read or written (E_FILE). File transfers report their progress to the window set with
 * tv_MonitorProgressOn. tv_Global_SelectPort picks the front end's output port for what follows.
 *
 * What a write sends is kept so that the matching read returns it (zeros before any write), per
 * unit address (addr) where the call takes one; buffers without a length have a fixed one:
 *   unit parameters   256 bytes (tv_ReadParams): tv_WriteFactoryParams writes them and keeps them
 *                     as the factory set, tv_FactoryReset puts the factory set back,
 *                     tv_SetUnitRestorePoint saves them in slot val, tv_SetUnitUseRestorePoint
 *                     loads that slot back (E_ARG for an empty slot).
 *   front parameters  256 bytes (front_GetParams) of the front end: front_SetFactoryParams and
 *                     front_ResetFactoryParams as above; the MAC (bytes 0-5), IP (6-9), gateway
 *                     (10-13) and mask (14-17) are what front_SetMACaddr, front_SetIP[New],
 *                     front_SetGateway and front_SetMask last set.
 *   serial number     16 bytes a board; board colour 6 bytes a board (tv_SetUnitBoardColor),
 *                     tv_ReadUnitBoardColor gives every board of the unit (tv_SetUnitSize's
 *                     nBoardRows x nBoardCols, 1 before) in order.
 *   GAMMA             per colour: tv_WriteGAMMA computes a 512-byte table, tv_WriteGAMMAEx keeps
 *                     the given one, tv_ReadGAMMA writes it to a file. front_StoreGAMMA and
 *                     front_StoreColorTemp keep theirs per group.
 *   files             MAP, correction data (18 bytes a pixel before any write; tv_SetSavetoBoard
 *                     and tv_SetReadFromBoard copy it to and from the unit's boards), the "2"
 *                     correction data, AD values, FPGA programs, the FPGA test file: a write keeps
 *                     the file, the read writes it back. tools_FPGAFile mode 0 writes a 4-byte FPGA
 *                     id and a 2560-byte header to a file, mode 1 reads them back.
 *   FPGA information  tv_/front_FPGAInfoOper mode 1 writes len bytes at pos, mode 0 reads them.
 *   scene table       512 bytes a colour.
 *   front correction  a table of front_SetCorrectionSize's width x height units, each 4 x 4
 *                     modules of 3 sections of (percent1, percent2), 16-bit, in that order:
 *                     front_SetCorrectionDataAll / front_GetCorrectionDataAll carry the whole
 *                     table, front_SetCorrectionData sets one unit's section on every module;
 *                     front_SetCorrectionData2 / front_GetCorrectionData set and get one entry of
 *                     the caller's copy of the table.
 *   run time          tv_SetTotalTimeEn starts and stops the count, tv_ReadTotalTime gives its
 *                     seconds.
 *   readings          fixed: 35.0 degrees C and version 1.0.1.0 (tv_ReadTemperAndVersion), front
 *                     version 0x0100, 1920 x 1080 at 60 Hz, 5.0 V (TEST_ReadVoltage, in 0.1 V),
 *                     MCU information "MCU 1.0". */
#define DEV_NAME "sendcard"
#include "../device.h"
#include <time.h>

#define PARAMS 256
#define SERIAL 16
#define BOARD_COLOR 6
#define GAMMA_TABLE 512
#define SCENE_TABLE 512
#define FPGA_ID 4
#define FPGA_HEADER 2560
#define MODULES 16 /* 4 x 4 a unit */
#define SECTIONS 3

#define CALL(fmt, ...) dev_log("%s(" fmt ")", __func__, __VA_ARGS__)
#define CALL0() dev_log("%s()", __func__)
/* The whole body of a plain setter. */
#define SETTER(fmt, ...)      \
    CALL(fmt, __VA_ARGS__); \
    return E_OK
#define A "addr=%u"

static struct dev_window progress;
static int table_width, table_height; /* front correction table, in units */

static u8 transfer(const char *fn, u8 code)
{
    dev_window_progress(&progress, fn, code == E_OK);
    return code;
}

static u8 file_in(const char *key, const char *path, const char *fn)
{
    return transfer(fn, dev_put_file(key, path) == 0 ? E_OK : E_FILE);
}

static u8 file_out(const char *key, const char *path, long default_len, const char *fn)
{
    return transfer(fn, dev_get_file(key, path, default_len) == 0 ? E_OK : E_FILE);
}

static u8 get(const char *key, void *out, int len)
{
    if (!out)
        return E_ARG;
    dev_get(key, out, len);
    return E_OK;
}

static u8 put(const char *key, const void *data, int len)
{
    if (!data || len < 0)
        return E_ARG;
    dev_put(key, data, len);
    return E_OK;
}

static u8 copy_key(const char *from, const char *to)
{
    return dev_copy(from, to) == 0 ? E_OK : E_ARG;
}

/* ---- driver, connection and monitors ---- */

void tv_Initial(void) { CALL0(); }
void tv_Release(void) { CALL0(); }
void tv_MonitorOn(void *hwnd, unsigned msg) { CALL("hwnd=%p, msg=%u", hwnd, msg); }
void tv_MonitorOff(void) { CALL0(); }

void tv_MonitorProgressOn(void *hwnd, unsigned msg, unsigned languesid)
{
    CALL("hwnd=%p, msg=%u, languesid=%u", hwnd, msg, languesid);
    progress = (struct dev_window){hwnd, msg};
}

void tv_MonitorProgressOff(void)
{
    CALL0();
    progress = (struct dev_window){0};
}

void tv_Global_PacketDelay(int nDelay) { CALL("nDelay=%d", nDelay); }
void tv_Global_SendWait(int nDelay) { CALL("nDelay=%d", nDelay); }
void tv_Global_SelectPort(int nPort) { CALL("nPort=%d", nPort); }
void tv_Global_ReadZeroAddrRespond(int value) { CALL("value=%d", value); }

int tv_OpenDev(int nType, int nLocalport, int nRemotePort, const char *szIP, int baudRate)
{
    int ok = nType == 0 ? nLocalport > 0 : szIP && *szIP;
    dev_log("%s(nType=%d, nLocalport=%d, nRemotePort=%d, szIP=\"%s\", baudRate=%d) = %d", __func__,
            nType, nLocalport, nRemotePort, DEV_STR(szIP), baudRate, ok);
    return ok;
}

void tv_CloseDev(void) { CALL0(); }
void tv_Stop(void) { CALL0(); }

/* ---- unit parameters, restore points, serial numbers ---- */

u8 tv_ReadParams(u16 addr, u8 *pParams)
{
    CALL(A ", pParams=%s", addr, pParams ? "out[256]" : "NULL");
    return get(SUB("params/%u", addr), pParams, PARAMS);
}

u8 tv_WriteFactoryParams(u16 addr, u8 *pParams)
{
    CALL(A ", pParams=%s", addr, DEV_HEX(pParams, PARAMS));
    put(SUB("factory/%u", addr), pParams, PARAMS);
    return put(SUB("params/%u", addr), pParams, PARAMS);
}

u8 tv_FactoryReset(u16 addr)
{
    CALL(A, addr);
    return copy_key(SUB("factory/%u", addr), SUB("params/%u", addr));
}

u8 tv_SetUnitRestorePoint(u16 addr, u8 val)
{
    CALL(A ", val=%u", addr, val);
    char key[DEV_KEY];
    if (!dev_has(dev_key(key, "params/%u", addr)))
        dev_put(key, NULL, PARAMS);
    return copy_key(key, SUB("restore/%u/%u", addr, val));
}

u8 tv_SetUnitUseRestorePoint(u16 addr, u8 val)
{
    CALL(A ", val=%u", addr, val);
    return copy_key(SUB("restore/%u/%u", addr, val), SUB("params/%u", addr));
}

u8 tv_WriteSerialNumber(u16 addr, u8 boardID, u8 *pSerial)
{
    CALL(A ", boardID=%u, pSerial=%s", addr, boardID, DEV_HEX(pSerial, SERIAL));
    return put(SUB("serial/%u/%u", addr, boardID), pSerial, SERIAL);
}

u8 tv_ReadSerialNumber(u16 addr, u8 boardID, u8 *pSerial)
{
    CALL(A ", boardID=%u, pSerial=%s", addr, boardID, pSerial ? "out[16]" : "NULL");
    return get(SUB("serial/%u/%u", addr, boardID), pSerial, SERIAL);
}

/* ---- unit layout, brightness and colour ---- */

u8 tv_SetBrightness(u16 r, u16 g, u16 b) { SETTER("r=%u, g=%u, b=%u", r, g, b); }
u8 tv_SetFPGASection(u16 addr, u8 section) { SETTER(A ", section=%u", addr, section); }
u8 tv_SetPosition(u16 addr, int scale, u16 x, u16 y) { SETTER(A ", scale=%d, x=%u, y=%u", addr, scale, x, y); }
u8 tv_SetWorkMode(u16 addr, u8 displayMode, u8 correction, u8 scale, u8 noSingnal, u8 three_d, u8 correction3D)
{
    SETTER(A ", displayMode=%u, correction=%u, scale=%u, noSingnal=%u, three_d=%u, correction3D=%u", addr, displayMode, correction, scale, noSingnal, three_d, correction3D);
}
u8 tv_SetCurrent(u16 addr, u8 r, u8 g, u8 b) { SETTER(A ", r=%u, g=%u, b=%u", addr, r, g, b); }
u8 tv_SetFPGAScaleValue(u16 addr, u8 rows, u8 cols, u16 scaleRows, u16 scaleCols, u8 nBoardRows, u8 nBoardCols, u8 noScaleRow, u8 noScaleCol)
{
    SETTER(A ", rows=%u, cols=%u, scaleRows=%u, scaleCols=%u, nBoardRows=%u, nBoardCols=%u, noScaleRow=%u, noScaleCol=%u", addr, rows, cols, scaleRows, scaleCols, nBoardRows, nBoardCols, noScaleRow, noScaleCol);
}
u8 tv_SetLeftTop(u16 addr, u8 scale, u16 x, u16 y) { SETTER(A ", scale=%u, x=%u, y=%u", addr, scale, x, y); }
u8 tv_SetRightBottom(u16 addr, u16 x, u16 y, u8 searchX, u8 searchY) { SETTER(A ", x=%u, y=%u, searchX=%u, searchY=%u", addr, x, y, searchX, searchY); }
u8 tv_SetRightBottomScale(u16 addr, u16 x, u16 y, u16 fpga_x1, u16 fpga_y1, u16 size_x2, u16 size_y2)
{
    SETTER(A ", x=%u, y=%u, fpga_x1=%u, fpga_y1=%u, size_x2=%u, size_y2=%u", addr, x, y, fpga_x1, fpga_y1, size_x2, size_y2);
}
u8 tv_SetUnitBrightness(u16 addr, u16 r, u16 g, u16 b) { SETTER(A ", r=%u, g=%u, b=%u", addr, r, g, b); }
u8 tv_SetUnitBaseColor(u16 addr, int bCorrectionOn, u8 nBrightnessPercent, u8 nColorID, u8 nPattern)
{
    SETTER(A ", bCorrectionOn=%d, nBrightnessPercent=%u, nColorID=%u, nPattern=%u", addr, bCorrectionOn, nBrightnessPercent, nColorID, nPattern);
}
u8 tv_SetUnitEcho(u16 addr) { SETTER(A, addr); }
u8 tv_SetUnitBlackBurstTime(u16 addr, u16 val) { SETTER(A ", val=%u", addr, val); }
u8 tv_SetUnitLineBlankingTime(u16 addr, u16 val) { SETTER(A ", val=%u", addr, val); }
u8 tv_SetUnitLVDSOnOff(unsigned addr, int lvds1, int lvds2) { SETTER(A ", lvds1=%d, lvds2=%d", addr, lvds1, lvds2); }
u8 tv_SetFormatFLASH(u16 addr, int waitTime) { SETTER(A ", waitTime=%d", addr, waitTime); }
u8 tv_SetSPIMode(u16 addr, u8 value) { SETTER(A ", value=%u", addr, value); }

u8 tv_PowerControl(u16 addr, u8 *data, int len)
{
    CALL(A ", data=%s, len=%d", addr, DEV_HEX(data, len), len);
    return put(SUB("power/%u", addr), data, len);
}

u8 tv_SetUnitSize(u16 addr, u8 nUnitRows, u8 nUnitCols, u8 nBoardRows, u8 nBoardCols)
{
    CALL(A ", nUnitRows=%u, nUnitCols=%u, nBoardRows=%u, nBoardCols=%u", addr, nUnitRows, nUnitCols, nBoardRows, nBoardCols);
    int boards = nBoardRows * nBoardCols;
    return put(SUB("boards/%u", addr), &boards, sizeof boards);
}

u8 tv_SetUnitBoardColor(u16 addr, u8 nBoardID, u8 *data)
{
    CALL(A ", nBoardID=%u, data=%s", addr, nBoardID, DEV_HEX(data, BOARD_COLOR));
    if (!data)
        return E_ARG;
    dev_mem_write(SUB("boardcolor/%u", addr), nBoardID * BOARD_COLOR, data, BOARD_COLOR);
    return E_OK;
}

u8 tv_ReadUnitBoardColor(u16 addr, u8 *pParams)
{
    int boards = 1;
    if (dev_has(SUB("boards/%u", addr)))
        dev_get(SUB("boards/%u", addr), &boards, sizeof boards);
    CALL(A ", pParams=%s", addr, pParams ? SUB("out[%d]", boards * BOARD_COLOR) : "NULL");
    if (!pParams)
        return E_ARG;
    dev_mem_read(SUB("boardcolor/%u", addr), NULL, 0, pParams, boards * BOARD_COLOR);
    return E_OK;
}

/* ---- readings and run time ---- */

u8 tv_ReadTemperAndVersion(u16 addr, float *fValue, u8 *pData)
{
    CALL(A ", fValue=%s, pData=%s", addr, fValue ? "out" : "NULL", pData ? "out[4]" : "NULL");
    if (!fValue || !pData)
        return E_ARG;
    fValue[0] = 35.0f;
    memcpy(pData, (u8[]){1, 0, 1, 0}, 4);
    return E_OK;
}

u8 tv_SetTotalTimeEn(u16 addr, int bEnable)
{
    CALL(A ", bEnable=%d", addr, bEnable);
    unsigned long t[2] = {0, 0}; /* seconds counted before, start of the running count (0: stopped) */
    dev_get(SUB("runtime/%u", addr), t, sizeof t);
    if (t[1])
        t[0] += time(NULL) - t[1];
    t[1] = bEnable ? (unsigned long)time(NULL) : 0;
    return put(SUB("runtime/%u", addr), t, sizeof t);
}

u8 tv_ReadTotalTime(u16 addr, u8 boardID, unsigned *val)
{
    CALL(A ", boardID=%u, val=%s", addr, boardID, val ? "out" : "NULL");
    unsigned long t[2] = {0, 0};
    if (!val)
        return E_ARG;
    dev_get(SUB("runtime/%u", addr), t, sizeof t);
    val[0] = (unsigned)(t[0] + (t[1] ? time(NULL) - t[1] : 0));
    return E_OK;
}

static u8 mcu_info(u8 *data, int len)
{
    if (!data || len < 0)
        return E_ARG;
    memset(data, 0, len);
    memcpy(data, "MCU 1.0", len < 7 ? len : 7);
    return E_OK;
}

u8 tv_ReadMCUInfo(u16 addr, u8 *data, int len)
{
    CALL(A ", data=%s, len=%d", addr, data ? "out" : "NULL", len);
    return mcu_info(data, len);
}

u8 front_ReadMCUInfo(u16 addr, u8 *data, int len)
{
    CALL(A ", data=%s, len=%d", addr, data ? "out" : "NULL", len);
    return mcu_info(data, len);
}

static u8 fpga_info(const char *kind, u16 addr, u8 mode, u8 pos, u8 *data, int len)
{
    const char *key = SUB("%s/%u/%u", kind, addr, pos);
    return mode == 1 ? put(key, data, len) : len < 0 ? E_ARG : get(key, data, len);
}

u8 tv_FPGAInfoOper(u16 addr, u8 mode, u8 pos, u8 *data, int len)
{
    CALL(A ", mode=%u, pos=%u, data=%s, len=%d", addr, mode, pos, mode == 1 ? DEV_HEX(data, len) : "out", len);
    return fpga_info("fpgainfo", addr, mode, pos, data, len);
}

u8 front_FPGAInfoOper(u16 addr, u8 mode, u8 pos, u8 *data, int len)
{
    CALL(A ", mode=%u, pos=%u, data=%s, len=%d", addr, mode, pos, mode == 1 ? DEV_HEX(data, len) : "out", len);
    return fpga_info("front/fpgainfo", addr, mode, pos, data, len);
}

/* ---- GAMMA and MAP ---- */

u8 tv_WriteGAMMA(u16 addr, u8 color, float fGAMMA)
{
    CALL(A ", color=%u, fGAMMA=%g", addr, color, fGAMMA);
    u8 table[GAMMA_TABLE];
    if (dev_gamma_table(8, fGAMMA, table) < 0)
        return E_ARG;
    return put(SUB("gamma/%u/%u", addr, color), table, GAMMA_TABLE);
}

u8 tv_WriteGAMMAEx(u16 addr, u8 color, u8 *fGAMMA, int len)
{
    CALL(A ", color=%u, fGAMMA=%s, len=%d", addr, color, DEV_HEX(fGAMMA, len), len);
    return put(SUB("gamma/%u/%u", addr, color), fGAMMA, len);
}

u8 tv_ReadGAMMA(u16 addr, u8 color, int packet, const char *szfile)
{
    CALL(A ", color=%u, packet=%d, szfile=\"%s\"", addr, color, packet, DEV_STR(szfile));
    return file_out(SUB("gamma/%u/%u", addr, color), szfile, GAMMA_TABLE, __func__);
}

u8 tv_WriteMAP(u16 addr, const char *szfile)
{
    CALL(A ", szfile=\"%s\"", addr, DEV_STR(szfile));
    return file_in(SUB("map/%u", addr), szfile, __func__);
}

u8 tv_ReadMAP(u16 addr, int packet, const char *szfile)
{
    CALL(A ", packet=%d, szfile=\"%s\"", addr, packet, DEV_STR(szfile));
    return file_out(SUB("map/%u", addr), szfile, 0, __func__);
}

u8 front_StoreGAMMA(u8 nGroup, u8 nColor, u8 *data, int len)
{
    CALL("nGroup=%u, nColor=%u, data=%s, len=%d", nGroup, nColor, DEV_HEX(data, len), len);
    return put(SUB("front/gamma/%u/%u", nGroup, nColor), data, len);
}

u8 front_StoreColorTemp(u8 nGroup, u16 r, u16 g, u16 b)
{
    CALL("nGroup=%u, r=%u, g=%u, b=%u", nGroup, r, g, b);
    return put(SUB("front/colortemp/%u", nGroup), (u16[]){r, g, b}, 6);
}

/* ---- correction data, AD values ---- */

u8 tv_WriteCorrectionData(u16 addr, u8 rows, u8 cols, const char *szfile)
{
    CALL(A ", rows=%u, cols=%u, szfile=\"%s\"", addr, rows, cols, DEV_STR(szfile));
    return file_in(SUB("cd/%u", addr), szfile, __func__);
}

u8 tv_ReadCorrectionData(u16 addr, u8 rows, u8 cols, const char *szfile)
{
    CALL(A ", rows=%u, cols=%u, szfile=\"%s\"", addr, rows, cols, DEV_STR(szfile));
    return file_out(SUB("cd/%u", addr), szfile, 18L * rows * cols, __func__);
}

u8 tv_WriteCorrectionData2(u16 addr, u8 rows, u8 cols, const char *szfile)
{
    CALL(A ", rows=%u, cols=%u, szfile=\"%s\"", addr, rows, cols, DEV_STR(szfile));
    return file_in(SUB("cd2/%u", addr), szfile, __func__);
}

u8 ReadCorrectionData2(u16 addr, u8 rows, u8 cols, const char *szfile)
{
    CALL(A ", rows=%u, cols=%u, szfile=\"%s\"", addr, rows, cols, DEV_STR(szfile));
    return file_out(SUB("cd2/%u", addr), szfile, 18L * rows * cols, __func__);
}

u8 tv_SetSavetoBoard(u16 addr)
{
    CALL(A, addr);
    return copy_key(SUB("cd/%u", addr), SUB("boardcd/%u", addr));
}

u8 tv_SetReadFromBoard(u16 addr)
{
    CALL(A, addr);
    return copy_key(SUB("boardcd/%u", addr), SUB("cd/%u", addr));
}

u8 tv_WriteADfromFile(const char *szFile, int rows, int cols)
{
    CALL("szFile=\"%s\", rows=%d, cols=%d", DEV_STR(szFile), rows, cols);
    return file_in("ad", szFile, __func__);
}

u8 tv_ReadADtoFile(const char *szFile, int rows, int cols, int offset)
{
    CALL("szFile=\"%s\", rows=%d, cols=%d, offset=%d", DEV_STR(szFile), rows, cols, offset);
    return file_out("ad", szFile, 0, __func__);
}

/* ---- front end correction table ---- */

u8 front_SetCorrectionInflexion(u8 value) { SETTER("value=%u", value); }
u8 front_SetCorrectionONOFF(u8 value) { SETTER("value=%u", value); }

u8 front_SetCorrectionSize(int offX, int offY, u8 width, u8 heigth)
{
    CALL("offX=%d, offY=%d, width=%u, heigth=%u", offX, offY, width, heigth);
    table_width = width, table_height = heigth;
    return E_OK;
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

u8 front_SetCorrectionDataAll(u16 *Data)
{
    CALL("Data=%s", DEV_WORDS(Data, table_words()));
    return put("front/cd", Data, 2 * table_words());
}

u8 front_GetCorrectionDataAll(u16 *data)
{
    CALL("data=%s", data ? SUB("out[%d]", table_words()) : "NULL");
    return get("front/cd", data, 2 * table_words());
}

u8 front_SetCorrectionData(u8 nRowID, u8 nColID, u8 nSection, u16 percent1, u16 percent2)
{
    CALL("nRowID=%u, nColID=%u, nSection=%u, percent1=%u, percent2=%u", nRowID, nColID, nSection, percent1, percent2);
    u16 *all = calloc(1, 2 * table_words() + 1);
    if (!all || entry(nRowID, nColID, 0, 0, nSection) < 0)
        return free(all), E_ARG;
    dev_get("front/cd", all, 2 * table_words());
    for (int m = 0; m < MODULES; m++) {
        int i = entry(nRowID, nColID, m / 4, m % 4, nSection);
        all[i] = percent1, all[i + 1] = percent2;
    }
    dev_put("front/cd", all, 2 * table_words());
    free(all);
    return E_OK;
}

u8 front_SetCorrectionData2(u16 *data, u8 nRowID, u8 nColID, u8 nModuleRowID, u8 nModuleColID, u8 nSection, u16 percent1, u16 percent2)
{
    CALL("data=%s, nRowID=%u, nColID=%u, nModuleRowID=%u, nModuleColID=%u, nSection=%u, percent1=%u, percent2=%u", data ? "in/out" : "NULL",
         nRowID, nColID, nModuleRowID, nModuleColID, nSection, percent1, percent2);
    int i = entry(nRowID, nColID, nModuleRowID, nModuleColID, nSection);
    if (!data || i < 0)
        return E_ARG;
    data[i] = percent1, data[i + 1] = percent2;
    return E_OK;
}

u8 front_GetCorrectionData(u16 *data, u8 nRowID, u8 nColID, u8 nModuleRowID, u8 nModuleColID, u8 nSection, u16 *percent1, u16 *percent2)
{
    CALL("data=%s, nRowID=%u, nColID=%u, nModuleRowID=%u, nModuleColID=%u, nSection=%u", data ? "in" : "NULL",
         nRowID, nColID, nModuleRowID, nModuleColID, nSection);
    int i = entry(nRowID, nColID, nModuleRowID, nModuleColID, nSection);
    if (!data || !percent1 || !percent2 || i < 0)
        return E_ARG;
    *percent1 = data[i], *percent2 = data[i + 1];
    return E_OK;
}

/* ---- front end: parameters and network ---- */

u8 front_GetParams(u16 addr, u8 *data)
{
    CALL(A ", data=%s", addr, data ? "out[256]" : "NULL");
    return get("front/params", data, PARAMS);
}

u8 front_SetFactoryParams(u16 addr, u8 *data)
{
    CALL(A ", data=%s", addr, DEV_HEX(data, PARAMS));
    put("front/factory", data, PARAMS);
    return put("front/params", data, PARAMS);
}

u8 front_ResetFactoryParams(u16 addr)
{
    CALL(A, addr);
    return copy_key("front/factory", "front/params");
}

/* Writes len bytes at offset of the front parameters. */
static u8 front_param(int offset, const u8 *bytes, int len)
{
    u8 params[PARAMS];
    dev_get("front/params", params, PARAMS);
    memcpy(params + offset, bytes, len);
    dev_put("front/params", params, PARAMS);
    return E_OK;
}

/* "a.b.c.d" at offset; E_ARG when it is no address. */
static u8 front_ip(int offset, const char *text)
{
    unsigned v[4];
    char end;
    if (!text || sscanf(text, "%u.%u.%u.%u%c", &v[0], &v[1], &v[2], &v[3], &end) != 4 || (v[0] | v[1] | v[2] | v[3]) > 255)
        return E_ARG;
    return front_param(offset, (u8[]){v[0], v[1], v[2], v[3]}, 4);
}

u8 front_SetMACaddr(u16 addr, u8 d1, u8 d2, u8 d3, u8 d4, u8 d5, u8 d6)
{
    CALL(A ", d1=%u, d2=%u, d3=%u, d4=%u, d5=%u, d6=%u", addr, d1, d2, d3, d4, d5, d6);
    return front_param(0, (u8[]){d1, d2, d3, d4, d5, d6}, 6);
}

/* ip and mask with the first octet in the high byte. */
u8 front_SetIP(u16 addr, unsigned ip, unsigned mask)
{
    CALL(A ", ip=0x%08x, mask=0x%08x", addr, ip, mask);
    front_param(6, (u8[]){ip >> 24, ip >> 16, ip >> 8, ip}, 4);
    return front_param(14, (u8[]){mask >> 24, mask >> 16, mask >> 8, mask}, 4);
}

/* mac as six hex bytes with '-' or ':' between them. */
u8 front_SetIPNew(const char *ip, const char *mac)
{
    CALL("ip=\"%s\", mac=\"%s\"", DEV_STR(ip), DEV_STR(mac));
    unsigned m[6];
    char end;
    if (!mac || sscanf(mac, "%x%*1[-:]%x%*1[-:]%x%*1[-:]%x%*1[-:]%x%*1[-:]%x%c", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5], &end) != 6 ||
        (m[0] | m[1] | m[2] | m[3] | m[4] | m[5]) > 255 || front_ip(6, ip) != E_OK)
        return E_ARG;
    return front_param(0, (u8[]){m[0], m[1], m[2], m[3], m[4], m[5]}, 6);
}

u8 front_SetGateway(const char *gateway)
{
    CALL("gateway=\"%s\"", DEV_STR(gateway));
    return front_ip(10, gateway);
}

u8 front_SetMask(const char *mask)
{
    CALL("mask=\"%s\"", DEV_STR(mask));
    return front_ip(14, mask);
}

/* ---- front end: display, 3D, scan, output, signals ---- */

u8 front_SetOrigin(u16 addr, u16 x, u16 y) { SETTER(A ", x=%u, y=%u", addr, x, y); }
u8 front_SetOriginEx(u16 addr, u16 port, u16 x, u16 y) { SETTER(A ", port=%u, x=%u, y=%u", addr, port, x, y); }
u8 front_Set2D3D(u16 addr, int is2D, u8 input1, u8 input2) { SETTER(A ", is2D=%d, input1=%u, input2=%u", addr, is2D, input1, input2); }
u8 front_SetDeviceEnable(u16 addr, int bEnable, u8 *pType) { SETTER(A ", bEnable=%d, pType=%s", addr, bEnable, DEV_HEX(pType, 1)); }
u8 front_3Dpolarity(u16 addr, u8 value) { SETTER(A ", value=%u", addr, value); }
u8 front_TestLines(u16 addr, u8 value) { SETTER(A ", value=%u", addr, value); }
u8 front_SetScanMode(u16 addr, u8 value) { SETTER(A ", value=%u", addr, value); }
u8 front_Set3DSync(u16 addr, u8 value, u8 signal) { SETTER(A ", value=%u, signal=%u", addr, value, signal); }
u8 front_SetRunTestLine(u16 addr, u8 value) { SETTER(A ", value=%u", addr, value); }
u8 front_SetOutputONOFF(u16 addr, u8 value) { SETTER(A ", value=%u", addr, value); }
u8 front_SetUpdateMCUStart(u16 addr) { SETTER(A, addr); }
u8 front_SetSPIMode(u16 addr, u8 value) { SETTER(A ", value=%u", addr, value); }
u8 front_SetControlSignalDelay(u16 addr, u16 value) { SETTER(A ", value=%u", addr, value); }
u8 front_SetDataSignalDelay(u16 addr, u16 value) { SETTER(A ", value=%u", addr, value); }
u8 front_SetSPITestLine(u16 addr, u16 value) { SETTER(A ", value=%u", addr, value); }
u8 front_SetMode(u8 nMode) { SETTER("nMode=%u", nMode); }
u8 front_InputPortSelect(int addr, u8 nPort) { SETTER("addr=%d, nPort=%u", addr, nPort); }
u8 HDMI_InputSelect(u8 nPort) { SETTER("nPort=%u", nPort); }

/* The output state comes back in result[0]. */
u8 front_SetLVDSOutput(u16 addr, u8 value, u8 *result)
{
    CALL(A ", value=%u, result=%s", addr, value, result ? "out" : "NULL");
    return put("front/lvds", &value, 1) == E_OK ? get("front/lvds", result, 1) : E_ARG;
}

u8 front_GetResolution(u16 addr, u16 *width, u16 *height, u8 *frame)
{
    CALL(A ", width=%s, height=%s, frame=%s", addr, width ? "out" : "NULL", height ? "out" : "NULL", frame ? "out" : "NULL");
    if (!width || !height || !frame)
        return E_ARG;
    width[0] = 1920, height[0] = 1080, frame[0] = 60;
    return E_OK;
}

u8 front_GetVersion(u16 addr, u16 *data)
{
    CALL(A ", data=%s", addr, data ? "out" : "NULL");
    if (!data)
        return E_ARG;
    data[0] = 0x0100;
    return E_OK;
}

u8 front_WriteSceneTable(u16 addr, u8 clr, u8 *pData)
{
    CALL(A ", clr=%u, pData=%s", addr, clr, DEV_HEX(pData, SCENE_TABLE));
    return put(SUB("front/scene/%u", clr), pData, SCENE_TABLE);
}

u8 front_ReadSceneTable(u16 addr, u8 clr, u8 *pData)
{
    CALL(A ", clr=%u, pData=%s", addr, clr, pData ? "out[512]" : "NULL");
    return get(SUB("front/scene/%u", clr), pData, SCENE_TABLE);
}

/* ---- FPGA programs and files ---- */

u8 tv_WriteFPGA(u16 addr, u8 section, const char *szfile)
{
    CALL(A ", section=%u, szfile=\"%s\"", addr, section, DEV_STR(szfile));
    return file_in(SUB("fpga/%u/%u", addr, section), szfile, __func__);
}

u8 front_WriteFPGA(u16 addr, u8 section, const char *szfile)
{
    CALL(A ", section=%u, szfile=\"%s\"", addr, section, DEV_STR(szfile));
    return file_in(SUB("front/fpga/%u", section), szfile, __func__);
}

u8 front_WriteFPGA2(u16 addr, const char *szfile)
{
    CALL(A ", szfile=\"%s\"", addr, DEV_STR(szfile));
    return file_in("front/fpga2", szfile, __func__);
}

u8 tv_FPGATest(const char *szFile)
{
    CALL("szFile=\"%s\"", DEV_STR(szFile));
    return file_in("fpgatest", szFile, __func__);
}

u8 tv_FPGATestRead(const char *szFile)
{
    CALL("szFile=\"%s\"", DEV_STR(szFile));
    return file_out("fpgatest", szFile, 0, __func__);
}

u8 tools_FPGAFile(int mode, const char *path, u8 *fpgaId, u8 *pData)
{
    CALL("mode=%d, path=\"%s\", fpgaId=%s, pData=%s", mode, DEV_STR(path), mode ? "out[4]" : DEV_HEX(fpgaId, FPGA_ID), mode ? "out[2560]" : DEV_HEX(pData, FPGA_HEADER));
    u8 file[FPGA_ID + FPGA_HEADER];
    if (!fpgaId || !pData)
        return E_ARG;
    if (mode == 0) {
        memcpy(file, fpgaId, FPGA_ID);
        memcpy(file + FPGA_ID, pData, FPGA_HEADER);
        dev_put("fpgafile", file, sizeof file);
        return dev_get_file("fpgafile", path, 0) == 0 ? E_OK : E_FILE;
    }
    if (dev_put_file("fpgafile", path) != 0 || dev_get("fpgafile", file, sizeof file) < (int)sizeof file)
        return E_FILE;
    memcpy(fpgaId, file, FPGA_ID);
    memcpy(pData, file + FPGA_ID, FPGA_HEADER);
    return E_OK;
}

/* ---- factory tests ---- */

u8 TEST_FLASH(int id) { SETTER("id=%d", id); }
u8 TEST_ReadFPGAStatus(void) { SETTER("%s", ""); }
u8 TEST_SetLightFreq(u8 value) { SETTER("value=%u", value); }
u8 TEST_LoadInnerCorrectionData(void) { SETTER("%s", ""); }
u8 TEST_CommPort(u8 mode) { SETTER("mode=%u", mode); }

u8 TEST_ReadVoltage(u8 *value)
{
    CALL("value=%s", value ? "out" : "NULL");
    if (!value)
        return E_ARG;
    value[0] = 50;
    return E_OK;
}

/* op 0 reads the flash mode into value[0], any other op sets it from value[0]. */
u8 TEST_FLASHmode(int op, u8 *value)
{
    CALL("op=%d, value=%s", op, op ? DEV_HEX(value, 1) : "out");
    return op ? put("flashmode", value, 1) : get("flashmode", value, 1);
}
