/* Stand-in for the D202 device library that TVComm.D202Oper loads (through D202Communication):
 * no hardware, no network; built as an ELF shared object under the file name ValdetroD202.dll.
 * It exports exactly the functions D202Communication binds, with the parameter lists of its
 * delegates (written from D202Oper's calls): C# bool arrives as a 4-byte int, strings and
 * StringBuilders as char*, arrays as pointers, delegates as function pointers.
 *
 * Compiled with D102B (stubs/devices/d102b/d102b.c) it is the stand-in for the D102B library that
 * TVComm.TVII.D102BOper loads (D102BCommunication) instead, with that subset and its own calls.
 *
 * tv_OpenDev gives device numbers 1, 2, 3 ... (-1 for a serial port 0 or an empty ip); every other
 * call takes the device first, logs its name and arguments (device.h: stdout and $DEVICE_LOG) and
 * returns 0 (success) unless an argument makes it impossible (E_ARG) or a file cannot be read or
 * written (E_FILE). File transfers drive the device's progress callback (tv_SetProgressCallBackFunc)
 * to 100. What a write sends is kept per address so that the matching read returns it (zeros, or an
 * empty file, before any write): parameter blocks (PARAM_LEN bytes, where the call gives no length),
 * restore points, FPGA images, correction data, AD data, GAMMA tables and maps, serial numbers,
 * tags, FPGA information. Readings with no write behind them are fixed, plausible values. Buffers
 * whose length no call gives (board colours, all the front end's correction data) are only logged. */
#ifndef DEV_NAME
#define DEV_NAME "d202"
#endif
#include "../device.h"

#define PARAM_LEN 128
#define SN_LEN 16
#define ON(func) ((func) ? "set" : "NULL")
#define D "device=%d"
#define DA D ", addr=%d"

/* ---- library, connection, timing ---- */

static dev_progress_cb progress[64]; /* by device number */

static dev_progress_cb progress_of(int device)
{
    return device >= 0 ? progress[device % 64] : NULL;
}

/* END for a transfer: drives the device's progress callback to 100 first. */
#define MOVED(code) done(dev_, progress_of(dev_), __func__, (code))

int tv_Initial(void)
{
    dev_log("%s()", __func__);
    return 1;
}

void tv_Release(void) { dev_log("%s()", __func__); }
void tv_CloseDev(int device) { dev_log("%s(" D ")", __func__, device); }
void tv_Stop(int device) { dev_log("%s(" D ")", __func__, device); }
void tv_Global_PacketDelay(int device, int delay) { dev_log("%s(" D ", delay=%d)", __func__, device, delay); }
void tv_Global_SendWait(int device, int delay) { dev_log("%s(" D ", delay=%d)", __func__, device, delay); }
void tv_Global_SelectPort(int device, int port) { dev_log("%s(" D ", port=%d)", __func__, device, port); }

/* type 0 is a serial port (localport, baudrate), anything else the network (ip, ports). */
int tv_OpenDev(int type, int localport, int remotePort, const char *ip, int baudrate)
{
    int id = type == 0 ? localport > 0 : ip && *ip;
    id = id ? dev_open() : -1;
    dev_log("%s(type=%d, localport=%d, remotePort=%d, ip=\"%s\", baudrate=%d) = %d", __func__, type, localport, remotePort, DEV_STR(ip), baudrate, id);
    return id;
}

void tv_SetProgressCallBackFunc(int device, dev_progress_cb func)
{
    dev_log("%s(" D ", func=%s)", __func__, device, ON(func));
    if (device >= 0)
        progress[device % 64] = func;
}

/* ---- calls both libraries have ---- */

u8 tv_SetUnitBrightness(int device, u16 addr, u16 r, u16 g, u16 b) { PLAIN(device, addr, DA ", r=%u, g=%u, b=%u", device, addr, r, g, b); }
u8 tv_SetUnitBoardColor(int device, u16 addr, u8 nBoardId, u8 *data) { PLAIN(device, addr, DA ", nBoardId=%u, data=%s", device, addr, nBoardId, DEV_HEX(data, 1)); }
u8 tv_SetWorkMode(int device, u16 addr, u8 displayMode, u8 correction, u8 scale, u8 noSingnal, u8 threeD, u8 correction3D)
{
    PLAIN(device, addr, DA ", displayMode=%u, correction=%u, scale=%u, noSingnal=%u, threeD=%u, correction3D=%u", device, addr, displayMode, correction, scale, noSingnal, threeD, correction3D);
}
u8 tv_SetUnitBaseColor(int device, u16 addr, int bCorrectionOn, u8 nBrightnessPercent, u8 nColorId, u8 nPattern)
{
    PLAIN(device, addr, DA ", bCorrectionOn=%d, nBrightnessPercent=%u, nColorId=%u, nPattern=%u", device, addr, bCorrectionOn, nBrightnessPercent, nColorId, nPattern);
}
u8 tv_SetUnitBlackBurstTime(int device, u16 addr, u16 val) { PLAIN(device, addr, DA ", val=%u", device, addr, val); }
u8 tv_SetUnitLineBlankingTime(int device, u16 addr, u16 val) { PLAIN(device, addr, DA ", val=%u", device, addr, val); }
u8 front_Set3DSync(int device, u16 addr, u8 value, u8 signal) { PLAIN(device, addr, DA ", value=%u, signal=%u", device, addr, value, signal); }
u8 front_SetOutputONOFF(int device, u16 addr, u8 value) { PLAIN(device, addr, DA ", value=%u", device, addr, value); }
u8 tv_SetRightBottom(int device, u16 addr, u16 x, u16 y, u8 searchX, u8 searchY)
{
    PLAIN(device, addr, DA ", x=%u, y=%u, searchX=%u, searchY=%u", device, addr, x, y, searchX, searchY);
}
u8 front_SetOrigin(int device, u16 addr, u16 x, u16 y) { PLAIN(device, addr, DA ", x=%u, y=%u", device, addr, x, y); }
u8 tv_SetFPGASection(int device, u16 addr, u8 section) { PLAIN(device, addr, DA ", section=%u", device, addr, section); }
u8 front_SetRunTestLine(int device, u16 addr, u8 value) { PLAIN(device, addr, DA ", value=%u", device, addr, value); }
u8 tv_SetReadFromBoard(int device, u16 addr) { PLAIN(device, addr, DA, device, addr); }
u8 front_InputPortSelect(int device, int addr, u8 val) { PLAIN(device, addr, DA ", val=%u", device, addr, val); }

/* GAMMA: a value keeps the 8-bit table it implies (dev_gamma_table), a table is kept as sent. */
u8 tv_WriteGAMMA(int device, u16 addr, u8 color, float fGamma)
{
    BEGIN(device, addr, DA ", color=%u, fGamma=%g", device, addr, color, fGamma);
    u8 table[2048];
    int len = dev_gamma_table(8, fGamma, table);
    if (len < 0)
        return END(E_ARG);
    uput("gamma", addr, SUB("%u", color), table, len);
    return END(E_OK);
}

u8 tv_WriteGAMMAEx(int device, u16 addr, u8 color, u8 *fGamma, int len)
{
    BEGIN(device, addr, DA ", color=%u, fGamma=%s, len=%d", device, addr, color, DEV_HEX(fGamma, len), len);
    if (!fGamma || len < 0)
        return END(E_ARG);
    uput("gamma", addr, SUB("%u", color), fGamma, len);
    return END(E_OK);
}

u8 front_GetParams(int device, u16 addr, u8 *data)
{
    BEGIN(device, addr, DA ", data=%s", device, addr, OUT(data, PARAM_LEN));
    if (!data)
        return END(E_ARG);
    uget("front", addr, NULL, data, PARAM_LEN);
    return END(E_OK);
}

u8 front_GetVersion(int device, u16 addr, u16 *data)
{
    BEGIN(device, addr, DA ", data=%s", device, addr, OUT(data, 1));
    if (!data)
        return END(E_ARG);
    data[0] = 0x0102;
    return END(E_OK);
}

/* Temperature in degrees C, and version bytes 1, 2, 3, 4. */
u8 tv_ReadTemperAndVersion(int device, int addr, float *fValue, u8 *pData)
{
    BEGIN(device, addr, DA ", fValue=%s, pData=%s", device, addr, OUT(fValue, 1), OUT(pData, 4));
    if (!fValue || !pData)
        return END(E_ARG);
    fValue[0] = 35.0f;
    return END(dev_counting(pData, 4));
}

u8 tv_WriteFPGA(int device, u16 addr, u8 section, const char *szfile)
{
    BEGIN(device, addr, DA ", section=%u, szfile=\"%s\"", device, addr, section, DEV_STR(szfile));
    return MOVED(ufile_in("fpga", addr, SUB("%u", section), szfile));
}

#ifndef D102B
/* ---- the D202 library's own calls ---- */

void tv_MonitorOn(int device, void *hwnd, unsigned msg) { dev_log("%s(" D ", hwnd=%p, msg=%u)", __func__, device, hwnd, msg); }
void tv_MonitorOff(int device) { dev_log("%s(" D ")", __func__, device); }
void tv_MonitorProgressOn(int device, void *hwnd, unsigned msg) { dev_log("%s(" D ", hwnd=%p, msg=%u)", __func__, device, hwnd, msg); }
void tv_MonitorProgressOff(int device) { dev_log("%s(" D ")", __func__, device); }
void tv_Global_ReadZeroAddrRespond(int device, int value) { dev_log("%s(" D ", value=%d)", __func__, device, value); }

u8 tv_SetBrightness(int device, int r, int g, int b) { PLAIN(device, BCAST, D ", r=%d, g=%d, b=%d", device, r, g, b); }
u8 tv_SetDisplayPrimary(int device, int correction, u8 percent, u8 colorId, u8 pattern)
{
    PLAIN(device, BCAST, D ", correction=%d, percent=%u, colorId=%u, pattern=%u", device, correction, percent, colorId, pattern);
}
u8 tv_KillDisplay(int device) { PLAIN(device, BCAST, D, device); }
u8 tv_SetSavetoBoard(int device, u16 addr) { PLAIN(device, addr, DA, device, addr); }
u8 tv_SetPosition(int device, u16 addr, int scale, u16 x, u16 y) { PLAIN(device, addr, DA ", scale=%d, x=%u, y=%u", device, addr, scale, x, y); }
u8 tv_SetWorkModeBk(int device, u16 addr, u8 displayMode, u8 correction, u8 scale, u8 noSingnal, u8 threeD, u8 correction3D)
{
    PLAIN(device, addr, DA ", displayMode=%u, correction=%u, scale=%u, noSingnal=%u, threeD=%u, correction3D=%u", device, addr, displayMode, correction, scale, noSingnal, threeD, correction3D);
}
u8 tv_SetCurrent(int device, u16 addr, u8 r, u8 g, u8 b) { PLAIN(device, addr, DA ", r=%u, g=%u, b=%u", device, addr, r, g, b); }
u8 tv_SetFPGAScaleValue(int device, u16 addr, u8 rows, u8 cols, u16 scaleRows, u16 scaleCols, u8 nBoardRows, u8 nBoardCols, u8 noScaleRow, u8 noScaleCol)
{
    PLAIN(device, addr, DA ", rows=%u, cols=%u, scaleRows=%u, scaleCols=%u, nBoardRows=%u, nBoardCols=%u, noScaleRow=%u, noScaleCol=%u",
          device, addr, rows, cols, scaleRows, scaleCols, nBoardRows, nBoardCols, noScaleRow, noScaleCol);
}
u8 tv_SetLeftTop(int device, u16 addr, u8 scale, u16 x, u16 y) { PLAIN(device, addr, DA ", scale=%u, x=%u, y=%u", device, addr, scale, x, y); }
u8 tv_SetRightBottomScale(int device, int addr, int x, int y, int fpgaX1, int fpgaY1, int sizeX2, int sizeY2)
{
    PLAIN(device, addr, DA ", x=%d, y=%d, fpgaX1=%d, fpgaY1=%d, sizeX2=%d, sizeY2=%d", device, addr, x, y, fpgaX1, fpgaY1, sizeX2, sizeY2);
}
u8 tv_SetUnitSize(int device, u16 addr, u8 nUnitRows, u8 nUnitCols, u8 nBoardRows, u8 nBoardCols)
{
    PLAIN(device, addr, DA ", nUnitRows=%u, nUnitCols=%u, nBoardRows=%u, nBoardCols=%u", device, addr, nUnitRows, nUnitCols, nBoardRows, nBoardCols);
}
u8 tv_SetUnitBrightnessBk(int device, u16 addr, u16 r, u16 g, u16 b) { PLAIN(device, addr, DA ", r=%u, g=%u, b=%u", device, addr, r, g, b); }
u8 tv_SetUnitEcho(int device, u16 addr) { PLAIN(device, addr, DA, device, addr); }
u8 tv_SetFormatFLASH(int device, u16 addr, int waitTime) { PLAIN(device, addr, DA ", waitTime=%d", device, addr, waitTime); }
u8 tv_SetTotalTimeEn(int device, u16 addr, int bEnable) { PLAIN(device, addr, DA ", bEnable=%d", device, addr, bEnable); }
u8 tv_ReadUnitBoardColor(int device, u16 addr, u8 *pParams) { PLAIN(device, addr, DA ", pParams=%s", device, addr, OUT(pParams, -1)); }
u8 front_ResetFPGA(int device, int addr) { PLAIN(device, addr, DA, device, addr); }
u8 tv_SetSPIMode(int device, u16 addr, u8 value) { PLAIN(device, addr, DA ", value=%u", device, addr, value); }
u8 front_SetCorrectionONOFF(int device, u8 value) { PLAIN(device, BCAST, D ", value=%u", device, value); }
u8 front_SetCorrectionInflexion(int device, u8 value) { PLAIN(device, BCAST, D ", value=%u", device, value); }
u8 front_SetCorrectionSize(int device, int offX, int offY, u8 width, u8 height)
{
    PLAIN(device, BCAST, D ", offX=%d, offY=%d, width=%u, height=%u", device, offX, offY, width, height);
}
u8 front_SetCorrectionData(int device, u8 nRowId, u8 nColId, u8 nSection, u16 percent1, u16 percent2)
{
    PLAIN(device, BCAST, D ", nRowId=%u, nColId=%u, nSection=%u, percent1=%u, percent2=%u", device, nRowId, nColId, nSection, percent1, percent2);
}
u8 front_SetCorrectionDataAll(int device, u16 *data) { PLAIN(device, BCAST, D ", data=%s", device, DEV_WORDS(data, 1)); }
u8 front_GetCorrectionDataAll(int device, u16 *data) { PLAIN(device, BCAST, D ", data=%s", device, OUT(data, -1)); }
#define CD_PART_ARGS D ", data=%s, nRowId=%u, nColId=%u, nModuleRowId=%u, nModuleColId=%u, nSection=%u, percent1=%u, percent2=%u"
u8 front_GetCorrectionData(int device, u16 *data, u8 nRowId, u8 nColId, u8 nModuleRowId, u8 nModuleColId, u8 nSection, u16 percent1, u16 percent2)
{
    PLAIN(device, BCAST, CD_PART_ARGS, device, OUT(data, -1), nRowId, nColId, nModuleRowId, nModuleColId, nSection, percent1, percent2);
}
u8 front_SetCorrectionData2(int device, u16 *data, u8 nRowId, u8 nColId, u8 nModuleRowId, u8 nModuleColId, u8 nSection, u16 percent1, u16 percent2)
{
    PLAIN(device, BCAST, CD_PART_ARGS, device, DEV_WORDS(data, 1), nRowId, nColId, nModuleRowId, nModuleColId, nSection, percent1, percent2);
}
u8 tv_PowerControl(int device, u16 addr, u8 *data, int len) { PLAIN(device, addr, DA ", data=%s, len=%d", device, addr, DEV_HEX(data, len), len); }
u8 front_SetIP(int device, int addr, const char *ip, const char *mac) { PLAIN(device, addr, DA ", ip=\"%s\", mac=\"%s\"", device, addr, DEV_STR(ip), DEV_STR(mac)); }
u8 front_SetMask(int device, int addr, const char *mask) { PLAIN(device, addr, DA ", mask=\"%s\"", device, addr, DEV_STR(mask)); }
u8 front_SetGateway(int device, int addr, const char *gateway) { PLAIN(device, addr, DA ", gateway=\"%s\"", device, addr, DEV_STR(gateway)); }
u8 front_BaudRate(int device, int addr, int val) { PLAIN(device, addr, DA ", val=%d", device, addr, val); }

/* Parameter blocks: the unit's (tv_) and the front end's (front_); a factory reset drops them. */
static u8 params(const char *kind, int write, u16 addr, u8 *data)
{
    if (!data)
        return E_ARG;
    if (write)
        uput(kind, addr, NULL, data, PARAM_LEN);
    else
        uget(kind, addr, NULL, data, PARAM_LEN);
    return E_OK;
}

u8 tv_ReadParams(int device, int addr, u8 *param)
{
    BEGIN(device, addr, DA ", param=%s", device, addr, OUT(param, PARAM_LEN));
    return END(params("params", 0, addr, param));
}

u8 tv_WriteFactoryParams(int device, int addr, u8 *param)
{
    BEGIN(device, addr, DA ", param=%s", device, addr, DEV_HEX(param, PARAM_LEN));
    return END(params("params", 1, addr, param));
}

u8 tv_FactoryReset(int device, u16 addr)
{
    BEGIN(device, addr, DA, device, addr);
    udel("params", addr, NULL);
    return END(E_OK);
}

u8 front_SetFactoryParams(int device, u16 addr, u8 *data)
{
    BEGIN(device, addr, DA ", data=%s", device, addr, DEV_HEX(data, PARAM_LEN));
    return END(params("front", 1, addr, data));
}

u8 front_ResetFactoryParams(int device, int addr)
{
    BEGIN(device, addr, DA, device, addr);
    udel("front", addr, NULL);
    return END(E_OK);
}

u8 tv_SetUnitRestorePoint(int device, u16 addr, u8 val)
{
    BEGIN(device, addr, DA ", val=%u", device, addr, val);
    return END(restore_save(addr, val));
}

u8 tv_SetUnitUseRestorePoint(int device, int addr, u8 val)
{
    BEGIN(device, addr, DA ", val=%u", device, addr, val);
    return END(restore_use(addr, val));
}

/* Files up and down: FPGA, correction data by board position, AD data, GAMMA, map, MCU. */
u8 tv_WriteFPGA2(int device, u16 addr, u8 section, const char *szfile)
{
    BEGIN(device, addr, DA ", section=%u, szfile=\"%s\"", device, addr, section, DEV_STR(szfile));
    return MOVED(ufile_in("fpga", addr, SUB("%u", section), szfile));
}

u8 front_WriteFPGA(int device, u16 addr, const char *szfile)
{
    BEGIN(device, addr, DA ", szfile=\"%s\"", device, addr, DEV_STR(szfile));
    return MOVED(ufile_in("ffpga", addr, NULL, szfile));
}

#define CD_ARGS DA ", rows=%u, cols=%u, szfile=\"%s\""
u8 tv_WriteCorrectionData(int device, u16 addr, u8 rows, u8 cols, const char *szfile)
{
    BEGIN(device, addr, CD_ARGS, device, addr, rows, cols, DEV_STR(szfile));
    return MOVED(ufile_in("cd", addr, SUB("%u/%u", rows, cols), szfile));
}

u8 tv_ReadCorrectionData(int device, u16 addr, u8 rows, u8 cols, const char *szfile)
{
    BEGIN(device, addr, CD_ARGS, device, addr, rows, cols, DEV_STR(szfile));
    return MOVED(ufile_out("cd", addr, SUB("%u/%u", rows, cols), szfile, 0));
}

u8 tv_WriteCorrectionData2(int device, u16 addr, u8 rows, u8 cols, const char *szfile)
{
    BEGIN(device, addr, CD_ARGS, device, addr, rows, cols, DEV_STR(szfile));
    return MOVED(ufile_in("cd", addr, SUB("%u/%u", rows, cols), szfile));
}

u8 tv_ReadCorrectionData2(int device, int addr, u8 rows, u8 cols, const char *file)
{
    BEGIN(device, addr, CD_ARGS, device, addr, rows, cols, DEV_STR(file));
    return MOVED(ufile_out("cd", addr, SUB("%u/%u", rows, cols), file, 0));
}

u8 tv_WriteADfromFile(int device, const char *file, int row, int col)
{
    BEGIN(device, BCAST, D ", file=\"%s\", row=%d, col=%d", device, DEV_STR(file), row, col);
    return MOVED(ufile_in("ad", BCAST, SUB("%d/%d", row, col), file));
}

u8 tv_ReadADtoFile(int device, const char *file, int row, int col, int offset)
{
    BEGIN(device, BCAST, D ", file=\"%s\", row=%d, col=%d, offset=%d", device, DEV_STR(file), row, col, offset);
    return MOVED(ufile_out("ad", BCAST, SUB("%d/%d", row, col), file, 0));
}

/* The AD data of (row, col) as "<folder>/<row>_<col>.dat"; modules is only logged. */
u8 tv_ReadADtoModuleFiles(int device, const char *folder, int row, int col, const char *modules)
{
    BEGIN(device, BCAST, D ", folder=\"%s\", row=%d, col=%d, modules=\"%s\"", device, DEV_STR(folder), row, col, DEV_STR(modules));
    char file[DEV_PATH + 32];
    snprintf(file, sizeof file, "%s/%d_%d.dat", DEV_STR(folder), row, col);
    return MOVED(ufile_out("ad", BCAST, SUB("%d/%d", row, col), file, 0));
}

u8 tv_ReadGAMMA(int device, u16 addr, u8 color, int packet, const char *szfile)
{
    BEGIN(device, addr, DA ", color=%u, packet=%d, szfile=\"%s\"", device, addr, color, packet, DEV_STR(szfile));
    return MOVED(ufile_out("gamma", addr, SUB("%u", color), szfile, 0));
}

u8 tv_WriteMAP(int device, u16 addr, const char *szfile)
{
    BEGIN(device, addr, DA ", szfile=\"%s\"", device, addr, DEV_STR(szfile));
    return MOVED(ufile_in("map", addr, NULL, szfile));
}

u8 tv_ReadMAP(int device, u16 addr, int packet, const char *szfile)
{
    BEGIN(device, addr, DA ", packet=%d, szfile=\"%s\"", device, addr, packet, DEV_STR(szfile));
    return MOVED(ufile_out("map", addr, NULL, szfile, 0));
}

u8 front_UpdateMCU(int device, int addr, const char *file, dev_progress_cb func)
{
    BEGIN(device, addr, DA ", file=\"%s\", func=%s", device, addr, DEV_STR(file), ON(func));
    return DONE(func, ufile_in("fmcu", addr, NULL, file));
}

u8 tools_FPGAFile(int device, int mode, const char *path, u8 *fpgaId, u8 *pData)
{
    BEGIN(device, BCAST, D ", mode=%d, path=\"%s\", fpgaId=%s, pData=%s", device, mode, DEV_STR(path), mode == 0 ? DEV_HEX(fpgaId, 4) : OUT(fpgaId, 4),
          mode == 0 ? DEV_HEX(pData, FPGA_HEAD) : OUT(pData, FPGA_HEAD));
    return END(dev_fpga_file(mode, path, fpgaId, pData));
}

/* Serial numbers (SN_LEN bytes) by board, tags and FPGA information (len bytes). */
u8 tv_WriteSerialNumber(int device, u16 addr, u8 boardId, u8 *pSerial)
{
    BEGIN(device, addr, DA ", boardId=%u, pSerial=%s", device, addr, boardId, DEV_HEX(pSerial, SN_LEN));
    return END(ublob_io("sn", addr, SUB("%u", boardId), 0, pSerial, SN_LEN, 1));
}

u8 tv_ReadSerialNumber(int device, u16 addr, u8 boardId, u8 *pSerial)
{
    BEGIN(device, addr, DA ", boardId=%u, pSerial=%s", device, addr, boardId, OUT(pSerial, SN_LEN));
    return END(ublob_io("sn", addr, SUB("%u", boardId), 0, pSerial, SN_LEN, 0));
}

u8 front_WriteTag(int device, int addr, u8 *data, int len)
{
    BEGIN(device, addr, DA ", data=%s, len=%d", device, addr, DEV_HEX(data, len), len);
    return END(ublob_io("tag", addr, NULL, 0, data, len, 1));
}

u8 front_ReadTag(int device, int addr, u8 *data, int len)
{
    BEGIN(device, addr, DA ", data=%s, len=%d", device, addr, OUT(data, len), len);
    return END(ublob_io("tag", addr, NULL, 0, data, len, 0));
}

/* mode 0 writes len bytes at pos, any other mode reads them. */
u8 tv_FPGAInfoOper(int device, u16 addr, u8 mode, u8 pos, u8 *data, int len)
{
    BEGIN(device, addr, DA ", mode=%u, pos=%u, data=%s, len=%d", device, addr, mode, pos, mode == 0 ? DEV_HEX(data, len) : OUT(data, len), len);
    return END(ublob_io("fpgainfo", addr, SUB("%u", pos), 0, data, len, mode == 0));
}

/* Fixed readings: MCU information bytes 1, 2, 3 ..., running time 0, input 1920 x 1080 at 60 Hz. */
u8 tv_ReadMCUInfo(int device, u16 addr, u8 *data, int len)
{
    BEGIN(device, addr, DA ", data=%s, len=%d", device, addr, OUT(data, len), len);
    return END(dev_counting(data, len));
}

u8 tv_ReadTotalTime(int device, u16 addr, u8 boardId, unsigned *val)
{
    BEGIN(device, addr, DA ", boardId=%u, val=%s", device, addr, boardId, OUT(val, 1));
    if (!val)
        return END(E_ARG);
    val[0] = 0;
    return END(E_OK);
}

u8 front_GetInputResolution(int device, int addr, int *data)
{
    BEGIN(device, addr, DA ", data=%s", device, addr, OUT(data, 3));
    if (!data)
        return END(E_ARG);
    data[0] = 1920, data[1] = 1080, data[2] = 60;
    return END(E_OK);
}
#else
/* ---- the D102B library's own calls ---- */

u8 front_SetIPNew(int device, const char *ip) { PLAIN(device, BCAST, D ", ip=\"%s\"", device, DEV_STR(ip)); }
u8 front_SetMask(int device, const char *mask) { PLAIN(device, BCAST, D ", mask=\"%s\"", device, DEV_STR(mask)); }
u8 front_SetGateway(int device, const char *gateway) { PLAIN(device, BCAST, D ", gateway=\"%s\"", device, DEV_STR(gateway)); }
u8 front_SetMACaddr(int device, const char *mac) { PLAIN(device, BCAST, D ", mac=\"%s\"", device, DEV_STR(mac)); }
u8 HDMI_InputSelect(int device, int addr, u8 nPort) { PLAIN(device, addr, DA ", nPort=%u", device, addr, nPort); }

/* result (the callers pass 5 bytes) reads back zeros. */
u8 front_SetLVDSOutput(int device, u16 addr, u8 value, u8 *result)
{
    BEGIN(device, addr, DA ", value=%u, result=%s", device, addr, value, OUT(result, 5));
    if (!result)
        return END(E_ARG);
    memset(result, 0, 5);
    return END(E_OK);
}

/* The input: 1920 x 1080 at 60 Hz. */
u8 front_GetResolution(int device, u16 addr, u16 *width, u16 *height, u8 *frame)
{
    BEGIN(device, addr, DA ", width=%s, height=%s, frame=%s", device, addr, OUT(width, 1), OUT(height, 1), OUT(frame, 1));
    if (!width || !height || !frame)
        return END(E_ARG);
    *width = 1920, *height = 1080, *frame = 60;
    return END(E_OK);
}

u8 front_WriteFPGA(int device, u16 addr, u8 section, const char *szfile)
{
    BEGIN(device, addr, DA ", section=%u, szfile=\"%s\"", device, addr, section, DEV_STR(szfile));
    return MOVED(ufile_in("ffpga", addr, SUB("%u", section), szfile));
}

u8 front_WriteFPGA2(int device, u16 addr, const char *szfile)
{
    BEGIN(device, addr, DA ", szfile=\"%s\"", device, addr, DEV_STR(szfile));
    return MOVED(ufile_in("ffpga2", addr, NULL, szfile));
}
#endif
