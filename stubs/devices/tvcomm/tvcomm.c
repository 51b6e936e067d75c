/* Stand-in for the sending-card and front-end library that TVComm.TVCommunication loads (its
 * declarations name it TVComm.DLL; that name is the managed TVComm assembly's in bin/, so the
 * stand-in is built as ValdetroTVComm.dll): no hardware, no network, an ELF shared object. It
 * exports exactly the functions TVCommunication binds (009_TVComm/src/TVCommunication.cs), with the
 * parameter lists of its delegates: C# bool arrives as a 4-byte int, strings as char*, arrays and
 * ref values as pointers, delegates as function pointers.
 *
 * The library serves one device at a time (tv_OpenDev .. tv_CloseDev); commands address a unit or
 * front end (addr; the front end of TVIOper and TVIIOper is 0x101). Every call logs its name and
 * arguments (device.h: stdout and $DEVICE_LOG) and returns 0 (success) unless an argument makes it
 * impossible (E_ARG) or a file cannot be read or written (E_FILE). The monitor windows
 * (tv_MonitorOn, tv_MonitorProgressOn) are only logged: no window messages are posted. Progress
 * callbacks are driven to 100; they take (percent, text), as the declarations say, except
 * tv2_board_WriteCabinetCD's, which takes (device, percent, text) as its one binding does.
 *
 * What a write sends is kept per address so that the matching read returns it (zeros, or an empty
 * file, before any write). The front-end parameter block that front_GetParams and tv2_GetParams
 * read (FRONT_LEN bytes) is made of what the setters wrote, at the offsets the callers decode
 * (TVIOper, TVIIOper, TV71Oper): MAC 0-5, IP 6-9, gateway 10-13, mask 14-17, origin 18-21 (16-bit
 * big-endian x, y), 2D 22, inputs 23-24, 3D polarity 25, 3D test signal 26, scan mode 27, 3D sync
 * 28 and signal 29, video debug 30, control and data signal delays 32-35, correction inflexion 42;
 * the calls that take no address set the front end's (0x101). */
#define DEV_NAME "tvcomm"
#include "../device.h"

#define FRONT 0x101u
#define FRONT_LEN 128 /* the smallest buffer a caller reads the block into */
#define PARAM_LEN 128
#define SN_LEN 16     /* serial number, where the call gives no length */
#define CD_PIXEL 18   /* bytes of correction data a pixel */
#define ON(func) ((func) ? "set" : "NULL")
#define TV(mb, fmt, ...) PLAIN(0, mb, fmt, __VA_ARGS__)
#define A "addr=%u"

typedef void (*progress71_cb)(int percent, const char *text);
typedef void (*progress_cb)(int device, int percent, const char *text);

/* ---- connection, monitors, timing ---- */

static int opened, port;

void tv_Initial(void) { dev_log("%s()", __func__); }
void tv_Release(void) { dev_log("%s()", __func__); }
void tv_Global_SelectPort(int nPort) { dev_log("%s(nPort=%d)", __func__, port = nPort); }
void tv_Global_PacketDelay(int nDelay) { dev_log("%s(nDelay=%d)", __func__, nDelay); }
void tv_Global_SendWait(int nDelay) { dev_log("%s(nDelay=%d)", __func__, nDelay); }
void tv_MonitorOn(void *hwnd, unsigned msg) { dev_log("%s(hwnd=%p, msg=%u)", __func__, hwnd, msg); }
void tv_MonitorOff(void) { dev_log("%s()", __func__); }
void tv_MonitorProgressOn(void *hwnd, unsigned msg) { dev_log("%s(hwnd=%p, msg=%u)", __func__, hwnd, msg); }
void tv_MonitorProgressOff(void) { dev_log("%s()", __func__); }
void tv_Stop(void) { dev_log("%s()", __func__); }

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

/* ---- the front-end parameter block ---- */

static void front_set(u16 addr, int offset, const u8 *bytes, int n)
{
    ublob_io("front", addr, NULL, offset, (u8 *)bytes, n, 1);
}

static void front_word(u16 addr, int offset, unsigned v)
{
    u8 b[2] = {(u8)(v >> 8), (u8)v};
    front_set(addr, offset, b, 2);
}

static void front_ip(u16 addr, int offset, const char *ip)
{
    u8 b[4];
    if (ip && sscanf(ip, "%hhu.%hhu.%hhu.%hhu", &b[0], &b[1], &b[2], &b[3]) == 4)
        front_set(addr, offset, b, 4);
}

static u8 front_get(u16 addr, u8 *data)
{
    if (!data)
        return E_ARG;
    uget("front", addr, NULL, data, FRONT_LEN);
    return E_OK;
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
    if (!data)
        return END(E_ARG);
    front_set(addr, 0, data, 6);
    return END(E_OK);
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

u8 tv2_SetIPNew(const char *ip, const char *mac)
{
    BEGIN(0, FRONT, "ip=\"%s\", mac=\"%s\"", DEV_STR(ip), DEV_STR(mac));
    u8 m[6];
    front_ip(FRONT, 6, ip);
    if (mac && sscanf(mac, "%hhx-%hhx-%hhx-%hhx-%hhx-%hhx", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) == 6)
        front_set(FRONT, 0, m, 6);
    return END(E_OK);
}

u8 tv2_SetGateway(const char *gateway)
{
    BEGIN(0, FRONT, "gateway=\"%s\"", DEV_STR(gateway));
    front_ip(FRONT, 10, gateway);
    return END(E_OK);
}

u8 tv2_SetMask(const char *mask)
{
    BEGIN(0, FRONT, "mask=\"%s\"", DEV_STR(mask));
    front_ip(FRONT, 14, mask);
    return END(E_OK);
}

u8 front_GetParams(u16 addr, u8 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, OUT(data, FRONT_LEN));
    return END(front_get(addr, data));
}

u8 tv2_GetParams(u16 addr, u8 *data)
{
    BEGIN(0, addr, A ", data=%s", addr, OUT(data, FRONT_LEN));
    return END(front_get(addr, data));
}

/* ---- front end: other commands ---- */

u8 front_SetUpdateMCUStart(u16 addr) { TV(addr, A, addr); }
u8 front_SetOutputONOFF(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }
u8 front_TestLines(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }
u8 front_SetRunTestLine(u16 addr, u8 value) { TV(addr, A ", value=%u", addr, value); }
u8 front_SetCorrectionONOFF(u8 value) { TV(FRONT, "value=%u", value); }
u8 front_SetCorrectionSize(int offX, int offY, u8 width, u8 heigth) { TV(FRONT, "offX=%d, offY=%d, width=%u, heigth=%u", offX, offY, width, heigth); }
u8 front_SetCorrectionDataAll(u16 *data) { TV(FRONT, "data=%s", DEV_WORDS(data, 1)); }

/* pType (one byte) reads back 0. */
u8 front_SetDeviceEnable(u16 addr, int bEnable, u8 *pType)
{
    BEGIN(0, addr, A ", bEnable=%d, pType=%s", addr, bEnable, OUT(pType, 1));
    if (pType)
        pType[0] = 0;
    return END(E_OK);
}

/* result (one byte) reads back 0. */
u8 front_SetLVDSOutput(u16 addr, u8 value, u8 *result)
{
    BEGIN(0, addr, A ", value=%u, result=%s", addr, value, OUT(result, 1));
    if (result)
        result[0] = 0;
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

u8 front_WriteFPGA(u16 addr, u8 section, const char *szfile)
{
    BEGIN(0, addr, A ", section=%u, szfile=\"%s\"", addr, section, DEV_STR(szfile));
    return END(ufile_in("ffpga", addr, SUB("%u", section), szfile));
}

/* The percentages of one part of the front end's correction data, kept by where they go. */
#define CD_PART SUB("%u/%u/%u/%u/%u", nRowID, nColID, nModuleRowID, nModuleColID, nSection)
#define CD_PART_ARGS "data=%s, nRowID=%u, nColID=%u, nModuleRowID=%u, nModuleColID=%u, nSection=%u"
u8 front_SetCorrectionData2(u16 *data, u8 nRowID, u8 nColID, u8 nModuleRowID, u8 nModuleColID, u8 nSection, u16 percent1, u16 percent2)
{
    BEGIN(0, FRONT, CD_PART_ARGS ", percent1=%u, percent2=%u", DEV_WORDS(data, 1), nRowID, nColID, nModuleRowID, nModuleColID, nSection, percent1, percent2);
    u16 p[2] = {percent1, percent2};
    uput("fcd", FRONT, CD_PART, p, sizeof p);
    return END(E_OK);
}

u8 front_GetCorrectionData(u16 *data, u8 nRowID, u8 nColID, u8 nModuleRowID, u8 nModuleColID, u8 nSection, u16 *percent1, u16 *percent2)
{
    BEGIN(0, FRONT, CD_PART_ARGS ", percent1=%s, percent2=%s", OUT(data, -1), nRowID, nColID, nModuleRowID, nModuleColID, nSection, OUT(percent1, 1), OUT(percent2, 1));
    u16 p[2];
    if (!percent1 || !percent2)
        return END(E_ARG);
    uget("fcd", FRONT, CD_PART, p, sizeof p);
    *percent1 = p[0], *percent2 = p[1];
    return END(E_OK);
}

/* ---- units (receiving cards) ---- */

u8 tv_SetUnitBrightness(u16 addr, u16 r, u16 g, u16 b) { TV(addr, A ", r=%u, g=%u, b=%u", addr, r, g, b); }
u8 tv_SetSavetoBoard(u16 addr) { TV(addr, A, addr); }
u8 tv_SetReadFromBoard(u16 addr) { TV(addr, A, addr); }
u8 tv_SetFormatFLASH(u16 addr) { TV(addr, A, addr); }
u8 tv_SetUnitBlackBurstTime(u16 addr, u16 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv_SetUnitLineBlankingTime(u16 addr, u16 val) { TV(addr, A ", val=%u", addr, val); }
u8 tv_PowerControl(u16 addr, u8 *data, int len) { TV(addr, A ", data=%s, len=%d", addr, DEV_HEX(data, len), len); }
u8 tv_WriteGAMMA(u16 addr, u8 color, float fGAMMA) { TV(addr, A ", color=%u, fGAMMA=%g", addr, color, fGAMMA); }
u8 tv_WriteGAMMAEx(u16 addr, u8 color, u8 *fGAMMA, int len) { TV(addr, A ", color=%u, fGAMMA=%s, len=%d", addr, color, DEV_HEX(fGAMMA, len), len); }

/* The colour data of a board (the call gives no length: it is only logged). */
u8 tv_SetUnitBoardColor(u16 addr, u8 nBoardID, u8 *data) { TV(addr, A ", nBoardID=%u, data=%s", addr, nBoardID, DEV_HEX(data, 1)); }
u8 tv_ReadUnitBoardColor(u16 addr, u8 *pParams) { TV(addr, A ", pParams=%s", addr, OUT(pParams, -1)); }

u8 tv_ReadParams(u16 addr, u8 *pParams)
{
    BEGIN(0, addr, A ", pParams=%s", addr, OUT(pParams, PARAM_LEN));
    if (!pParams)
        return END(E_ARG);
    uget("params", addr, NULL, pParams, PARAM_LEN);
    return END(E_OK);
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

/* FPGA program files with their header (the file up and down). */
u8 tools_FPGAFile(int mode, const char *path, u8 *fpgaId, u8 *pData)
{
    BEGIN(0, BCAST, "mode=%d, path=\"%s\", fpgaId=%s, pData=%s", mode, DEV_STR(path), mode == 0 ? DEV_HEX(fpgaId, 4) : OUT(fpgaId, 4),
          mode == 0 ? DEV_HEX(pData, FPGA_HEAD) : OUT(pData, FPGA_HEAD));
    return END(dev_fpga_file(mode, path, fpgaId, pData));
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
    if (!width || !height || !rate)
        return END(E_ARG);
    *width = 1920, *height = 1080, *rate = 60;
    return END(E_OK);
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

/* GAMMA tables per colour: a value keeps the 8-bit table it implies (dev_gamma_table), a table is
 * kept as sent; tv2_ReadGAMMA writes the colour's table to a file. */
u8 tv2_WriteGAMMA(u16 addr, u8 color, float gamma)
{
    BEGIN(0, addr, A ", color=%u, gamma=%g", addr, color, gamma);
    u8 table[2048];
    int len = dev_gamma_table(8, gamma, table);
    if (len < 0)
        return END(E_ARG);
    uput("gamma", addr, SUB("%u", color), table, len);
    return END(E_OK);
}

u8 tv2_WriteGAMMAEx(u16 addr, u8 color, u8 *gamma, int len)
{
    BEGIN(0, addr, A ", color=%u, gamma=%s, len=%d", addr, color, DEV_HEX(gamma, len), len);
    if (!gamma || len < 0)
        return END(E_ARG);
    uput("gamma", addr, SUB("%u", color), gamma, len);
    return END(E_OK);
}

u8 tv2_ReadGAMMA(u16 addr, u8 color, const char *file)
{
    BEGIN(0, addr, A ", color=%u, file=\"%s\"", addr, color, DEV_STR(file));
    return END(ufile_out("gamma", addr, SUB("%u", color), file, 0));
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
    return END(dev_merge_files(nRows, nCols, szfiles, szOutfile));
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
