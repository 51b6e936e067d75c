/* Stand-in for the ValdetroTW30.dll device library (the cabinet main board and its modules): no
 * hardware, no network; built as an ELF shared object under the file name ValdetroTW30.dll. It
 * exports exactly the functions TVComm.TW30Communication binds (TVComm/src/
 * TW30Communication.cs), with the parameter lists of its delegates: C# bool arrives as a 4-byte
 * int, strings as char*, arrays as pointers, delegates as function pointers.
 *
 * Compiled with TW_LIB (stubs/devices/tw/tw.c) it is the stand-in for the older TW library instead,
 * with the subset and the parameter lists that TVComm.TWCommunication binds.
 *
 * Every call logs its name and arguments (device.h: stdout and $DEVICE_LOG) and returns 0
 * (success) unless its handle is not open (sys_OpenDev .. sys_CloseDev) or an argument makes it
 * impossible (E_ARG), or a file cannot be read or written (E_FILE); with a monitor set for the
 * device (sys_Monitor) it reports one sent packet and one reply. Calls with a progress callback
 * drive it to 100. What a write sends is kept per connection target (the IP or serial port the
 * handle opened) and unit (and module) address so that the matching read returns it, zeros (or an empty file) before any
 * write: correction data (whole file, or one row of it), FPGA images, module correction data,
 * serial numbers, module flash, the gamma tag, IP, gateway, mask and origin (the parameters). Readings with no write behind them (version,
 * temperature, resolution) are fixed, plausible values. */
#ifndef DEV_NAME
#define DEV_NAME "tw30"
#endif
#define DEV_HANDLES
#include "../device.h"
#include "../sys.h"

#define FPGA_SUB(mod, section) SUB("%u/%u", (mod), (section))
#define ON(func) ((func) ? "set" : "NULL")

/* ---- sys_ (the shared ones are in sys.h) ---- */

#ifndef TW_LIB
void sys_SelectProtocol(int device, int nType)
{
    dev_log("%s(device=%d, nType=%d)", __func__, device, nType);
}
#else
/* The older library takes no target folder and no cabinet size: the parts go beside the source
 * file, a framed .dat file (the row length in its rows' frames) gives the size. */
u8 sys_CorrectionFile_divide(u8 row, u8 cols, const char *srcFile)
{
    char folder[DEV_PATH];
    u8 head[3];
    long size = 0, length = 0;
    dev_log("%s(row=%u, cols=%u, srcFile=\"%s\")", __func__, row, cols, DEV_STR(srcFile));
    FILE *f = fopen(dev_path(folder, srcFile), "rb");
    if (f && fread(head, 1, 3, f) == 3 && fseek(f, 0, SEEK_END) == 0)
        size = ftell(f), length = head[1] << 8 | head[2];
    if (f)
        fclose(f);
    char *slash = strrchr(folder, '/');
    if (slash)
        *slash = 0;
    else
        strcpy(folder, ".");
    int width = length > 10 ? (length - 10) / CD_PIXEL : 0;
    u8 code = dev_divide_file(row, cols, width, width ? size / length : 0, srcFile, folder);
    dev_log("%s = %u", __func__, code);
    return code;
}
#endif

/* ---- tw_: the unit (main board) ---- */

/* The start of a unit's parameter block (what tw_GetParams reads): its IP, gateway and mask
 * (device.h param_ip) and its origin (x and y, big-endian 16-bit), as set. */

u8 tw_SetCorrectionONOFF(int device, u16 addrMB, int val) { PLAIN(device, addrMB, DM ", val=%d", device, addrMB, val); }
u8 tw_SetUnitOriginPos(int device, u16 addrMB, int x, int y)
{
    BEGIN(device, addrMB, DM ", x=%d, y=%d", device, addrMB, x, y);
    u8 origin[4] = {(u8)(x >> 8), (u8)x, (u8)(y >> 8), (u8)y};
    return END(ublob_io("params", addrMB, NULL, 12, origin, 4, 1));
}
u8 tw_SetDisplayMode(int device, u16 addrMB, u8 val) { PLAIN(device, addrMB, DM ", val=%u", device, addrMB, val); }
u8 tw_SetTestColor(int device, u16 addrMB, u8 val) { PLAIN(device, addrMB, DM ", val=%u", device, addrMB, val); }
u8 tw_SetOutputONOFF(int device, u16 addrMB, u8 value) { PLAIN(device, addrMB, DM ", value=%u", device, addrMB, value); }
u8 tw_SetUnitBrightness(int device, u16 addrMB, int r, int g, int b) { PLAIN(device, addrMB, DM ", r=%d, g=%d, b=%d", device, addrMB, r, g, b); }
/* GAMMA channels: 0 red, 1 green, 2 blue, 3 all three. */
u8 tw_WriteGAMMA(int device, u16 addrMB, u8 color, float gamma)
{
    BEGIN(device, addrMB, DM ", color=%u, gamma=%g", device, addrMB, color, gamma);
    return END(color > 3 ? E_ARG : E_OK);
}
u8 tw_WriteGAMMAEx(int device, u16 addrMB, u8 color, u8 *gamma, int len)
{
    BEGIN(device, addrMB, DM ", color=%u, gamma=%s, len=%d", device, addrMB, color, DEV_HEX(gamma, len), len);
    return END(color > 3 || !gamma || len < 0 ? E_ARG : E_OK);
}
u8 tw_InputPortSelect(int device, u16 addrMB, int val) { PLAIN(device, addrMB, DM ", val=%d", device, addrMB, val); }
u8 tw_SetIP(int device, u16 addrMB, const char *ip, const char *mac)
{
    BEGIN(device, addrMB, DM ", ip=\"%s\", mac=\"%s\"", device, addrMB, DEV_STR(ip), DEV_STR(mac));
    return END(param_ip(addrMB, 0, ip));
}
u8 tw_SetGateway(int device, u16 addrMB, const char *gateway)
{
    BEGIN(device, addrMB, DM ", gateway=\"%s\"", device, addrMB, DEV_STR(gateway));
    return END(param_ip(addrMB, 4, gateway));
}
u8 tw_SetMask(int device, u16 addrMB, const char *mask)
{
    BEGIN(device, addrMB, DM ", mask=\"%s\"", device, addrMB, DEV_STR(mask));
    return END(param_ip(addrMB, 8, mask));
}

u8 tw_SetGAMMATag(int device, u16 addrMB, u8 val)
{
    BEGIN(device, addrMB, DM ", val=%u", device, addrMB, val);
    uput("gammatag", addrMB, NULL, &val, 1);
    return END(E_OK);
}

u8 tw_GetGAMMATag(int device, u16 addrMB, u8 *val)
{
    BEGIN(device, addrMB, DM ", val=%s", device, addrMB, OUT(val, 1));
    if (!val)
        return END(E_ARG);
    uget("gammatag", addrMB, NULL, val, 1);
    return END(E_OK);
}

/* Fixed, plausible readings. */
u8 tw_GetVersion(int device, u16 addrMB, u8 *data)
{
    BEGIN(device, addrMB, DM ", data=%s", device, addrMB, OUT(data, 4));
    return END(dev_counting(data, 4)); /* the callers pass 4 bytes */
}

u8 tw_GetResolution(int device, u16 addrMB, int *data)
{
    BEGIN(device, addrMB, DM ", data=%s", device, addrMB, OUT(data, 3));
    if (!data)
        return END(E_ARG);
    data[0] = 1920, data[1] = 1080, data[2] = 60; /* width, height, frame rate */
    return END(E_OK);
}

u8 tw_ReadTemperature(int device, u16 addrMB, int *val)
{
    BEGIN(device, addrMB, DM ", val=%s", device, addrMB, OUT(val, 1));
    if (!val)
        return END(E_ARG);
    val[0] = 35; /* degrees C */
    return END(E_OK);
}

/* The parameter block (the callers pass 512 bytes): zeros but what the setters above keep. */
u8 tw_GetParams(int device, u16 addrMB, u8 *data)
{
    BEGIN(device, addrMB, DM ", data=%s", device, addrMB, OUT(data, 512));
    if (!data)
        return END(E_ARG);
    uget("params", addrMB, NULL, data, 512);
    return END(E_OK);
}

/* Correction data of the unit: the whole file, and one row (width pixels) of it. */
u8 tw_WriteCorrectionData(int device, u16 addrMB, const char *dataFile, dev_progress_cb func)
{
    BEGIN(device, addrMB, DM ", dataFile=\"%s\", func=%s", device, addrMB, DEV_STR(dataFile), ON(func));
    return DONE(func, ufile_in("cd", addrMB, NULL, dataFile));
}

u8 tw_ReadCorrectionData(int device, u16 addrMB, int width, int height, const char *dataFile, dev_progress_cb func)
{
    BEGIN(device, addrMB, DM ", width=%d, height=%d, dataFile=\"%s\", func=%s", device, addrMB, width, height, DEV_STR(dataFile), ON(func));
    long size = width > 0 && height > 0 ? (long)CD_PIXEL * width * height : 0;
    return DONE(func, ufile_out("cd", addrMB, NULL, dataFile, size));
}

#ifndef TW_LIB
/* Row nRow (width pixels) of the unit's correction data, read or written in place. */
static u8 cd_row(u16 addrMB, int nRow, int width, int height, u8 *data, int write)
{
    if (width <= 0 || nRow < 0 || nRow >= height)
        return E_ARG;
    return ublob_io("cd", addrMB, NULL, CD_PIXEL * width * nRow, data, CD_PIXEL * width, write);
}

#define ROW_ARGS DM ", nRow=%d, width=%d, height=%d, pData=%s, func=%s"
u8 tw_WriteOneRowCorrectionData(int device, u16 addrMB, int nRow, int width, int height, u8 *pData, dev_progress_cb func)
{
    BEGIN(device, addrMB, ROW_ARGS, device, addrMB, nRow, width, height, DEV_HEX(pData, CD_PIXEL * width), ON(func));
    return DONE(func, cd_row(addrMB, nRow, width, height, pData, 1));
}

u8 tw_ReadOneRowCorrectionData(int device, u16 addrMB, int nRow, int width, int height, u8 *pData, dev_progress_cb func)
{
    BEGIN(device, addrMB, ROW_ARGS, device, addrMB, nRow, width, height, OUT(pData, CD_PIXEL * width), ON(func));
    return DONE(func, cd_row(addrMB, nRow, width, height, pData, 0));
}
#endif

/* Firmware of the unit: FPGA image per section, MCU program. */
u8 tw_WriteFPGA(int device, u16 addrMB, u8 section, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMB, DM ", section=%u, file=\"%s\", func=%s", device, addrMB, section, DEV_STR(file), ON(func));
    return DONE(func, ufile_in("fpga", addrMB, SUB("%u", section), file));
}

u8 tw_UpdateMCU(int device, int addr, const char *file, dev_progress_cb func)
{
    BEGIN(device, addr, "device=%d, addr=%d, file=\"%s\", func=%s", device, addr, DEV_STR(file), ON(func));
    return DONE(func, ufile_in("mcu", addr, NULL, file));
}

#ifndef TW_LIB
u8 tw_ReadFPGA(int hDevice, u16 addrMB, u8 section, const char *szfile, unsigned dwLen, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", section=%u, szfile=\"%s\", dwLen=%u, func=%s", hDevice, addrMB, section, DEV_STR(szfile), dwLen, ON(func));
    return DONE(func, ufile_out("fpga", addrMB, SUB("%u", section), szfile, dwLen));
}

u8 tw_ChangeFPGASection(int device, u16 addrMB, u8 val) { PLAIN(device, addrMB, DM ", val=%u", device, addrMB, val); }
u8 tw_MBReset(int device, u16 addrMB) { PLAIN(device, addrMB, DM, device, addrMB); }
u8 tw_SetColorRegion(int hDevice, u16 addrMB, u16 *data, int len)
{
    PLAIN(hDevice, addrMB, DM ", data=%s, len=%d", hDevice, addrMB, DEV_WORDS(data, len), len);
}
u8 tw_SetUnitSize(int hDevice, u16 addrMB, u16 moduleW, u16 moduleH, u16 unitW, u16 unitH)
{
    PLAIN(hDevice, addrMB, DM ", moduleW=%u, moduleH=%u, unitW=%u, unitH=%u", hDevice, addrMB, moduleW, moduleH, unitW, unitH);
}
u8 tw_Set5060Hz(int hDevice, u16 addrMB, u8 mode) { PLAIN(hDevice, addrMB, DM ", mode=%u", hDevice, addrMB, mode); }
u8 tw_SetPowerOnOff(int hDevice, u16 addrMB, int val) { PLAIN(hDevice, addrMB, DM ", val=%d", hDevice, addrMB, val); }

/* Status bytes: all zero (nothing to report). */
u8 tw_GetStatus(int hDevice, u16 addrMB, u8 *data, int len)
{
    BEGIN(hDevice, addrMB, DM ", data=%s, len=%d", hDevice, addrMB, OUT(data, len), len);
    if (!data || len < 0)
        return END(E_ARG);
    memset(data, 0, len);
    return END(E_OK);
}

/* ---- tw3_: cascade and addresses ---- */

u8 tw3_assignAddr(int device, int nMode, u16 startAddr) { PLAIN(device, BCAST, "device=%d, nMode=%d, startAddr=%u", device, nMode, startAddr); }
u8 tw3_SetCascadeONOFF(int device, u16 addrMB, int val) { PLAIN(device, addrMB, DM ", val=%d", device, addrMB, val); }
u8 tw3_SetCascadeSpeed(int device, u16 addrMB, int val) { PLAIN(device, addrMB, DM ", val=%d", device, addrMB, val); }
u8 tw3_ResetAddress(int device) { PLAIN(device, BCAST, "device=%d", device); }
#endif

/* ---- tw_Module_: the modules of a unit ---- */

u8 tw_Module_SetTestMode(int device, u16 addrMB, u16 addrModule, int mode, int val)
{
    PLAIN(device, addrMB, DMM ", mode=%d, val=%d", device, addrMB, addrModule, mode, val);
}
u8 tw_Module_ReadCorrectionFromModule(int device, u16 addrMB, u16 addrModule) { PLAIN(device, addrMB, DMM, device, addrMB, addrModule); }
u8 tw_Module_3DMode(int device, u16 addrMB, u16 addrModule, u8 val) { PLAIN(device, addrMB, DMM ", val=%u", device, addrMB, addrModule, val); }
u8 tw_Module_5060Hz(int device, u16 addrMB, u16 addrModule, u8 val) { PLAIN(device, addrMB, DMM ", val=%u", device, addrMB, addrModule, val); }
u8 tw_Module_SetCurrent(int device, u16 addrMB, u16 addrModule, int r, int g, int b)
{
    PLAIN(device, addrMB, DMM ", r=%d, g=%d, b=%d", device, addrMB, addrModule, r, g, b);
}
u8 tw_Module_SetPowerONOFF(int device, u16 addrMB, u16 addrModule, u8 dcTurnOn, u8 ramTurnOn)
{
    PLAIN(device, addrMB, DMM ", dcTurnOn=%u, ramTurnOn=%u", device, addrMB, addrModule, dcTurnOn, ramTurnOn);
}

u8 tw_Module_WriteFPGA(int device, u16 addrMB, u16 addrModule, u8 section, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMB, DMM ", section=%u, file=\"%s\", func=%s", device, addrMB, addrModule, section, DEV_STR(file), ON(func));
    return DONE(func, ufile_in("mfpga", addrMB, FPGA_SUB(addrModule, section), file));
}

u8 tw_Module_ReadCDFromModuleAll(int device, u16 addrMB, dev_progress_cb func)
{
    BEGIN(device, addrMB, DM ", func=%s", device, addrMB, ON(func));
    return DONE(func, E_OK);
}

/* The correction data of the whole cabinet, written to its modules. */
u8 tw_Module_WriteCabinetCD(int device, u16 addrMB, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMB, DM ", file=\"%s\", func=%s", device, addrMB, DEV_STR(file), ON(func));
    return DONE(func, ufile_in("cabcd", addrMB, NULL, file));
}

/* Module correction data: a file per module. */
static u8 module_cd(int write, u16 addrMB, u16 addrModule, int width, int height, const char *file)
{
    if (write)
        return ufile_in("mcd", addrMB, SUB("%u", addrModule), file);
    return ufile_out("mcd", addrMB, SUB("%u", addrModule), file, width > 0 && height > 0 ? (long)CD_PIXEL * width * height : 0);
}

/* Serial number of a module, read or written. */
static u8 serial_number(u16 addrMB, u16 addrModule, int write, u8 *data, int len)
{
    return ublob_io("sn", addrMB, SUB("%u", addrModule), 0, data, len, write);
}

#ifndef TW_LIB
u8 tw_Module_SetBlackTime(int device, u16 addrMB, u16 addrModule, u16 val, u8 mode)
{
    PLAIN(device, addrMB, DMM ", val=%u, mode=%u", device, addrMB, addrModule, val, mode);
}
u8 tw_Module_SetHBlank(int device, u16 addrMB, u16 addrModule, u16 val, u8 mode)
{
    PLAIN(device, addrMB, DMM ", val=%u, mode=%u", device, addrMB, addrModule, val, mode);
}

#define MCD_ARGS DMM ", width=%d, height=%d, pageSize=%d, file=\"%s\", func=%s"
u8 tw_Module_ReadCDtoFile(int device, u16 addrMB, u16 addrModule, int width, int height, int pageSize, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMB, MCD_ARGS, device, addrMB, addrModule, width, height, pageSize, DEV_STR(file), ON(func));
    return DONE(func, module_cd(0, addrMB, addrModule, width, height, file));
}

u8 tw_Module_WriteCDfromFile(int device, u16 addrMB, u16 addrModule, int width, int height, int pageSize, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMB, MCD_ARGS, device, addrMB, addrModule, width, height, pageSize, DEV_STR(file), ON(func));
    return DONE(func, module_cd(1, addrMB, addrModule, width, height, file));
}

u8 tw_Module_WriteCDAll(int device, u16 addrMB, int numWidth, int numHeight, int width, int height, int pageSize, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMB, DM ", numWidth=%d, numHeight=%d, width=%d, height=%d, pageSize=%d, file=\"%s\", func=%s",
          device, addrMB, numWidth, numHeight, width, height, pageSize, DEV_STR(file), ON(func));
    return DONE(func, ufile_in("cabcd", addrMB, NULL, file));
}

u8 tw_Module_SerialNumber(int device, u16 addrMB, u16 addrModule, int write, u8 *data, int len)
{
    BEGIN(device, addrMB, DMM ", write=%d, data=%s, len=%d", device, addrMB, addrModule, write, write ? DEV_HEX(data, len) : OUT(data, len), len);
    return END(serial_number(addrMB, addrModule, write, data, len));
}

u8 tw_Module_SPIConnect(int device, u16 addrMB, u16 addrModule, u8 pos, int bConnect)
{
    PLAIN(device, addrMB, DMM ", pos=%u, bConnect=%d", device, addrMB, addrModule, pos, bConnect);
}

u8 tw_Module_WriteRegister(int device, u16 addrMB, u16 addrModule, u8 regAddr, u16 val)
{
    BEGIN(device, addrMB, DMM ", regAddr=0x%x, val=%u", device, addrMB, addrModule, regAddr, val);
    uput16("reg", addrMB, SUB("%u/%u", addrModule, regAddr), val);
    return END(E_OK);
}

u8 tw_Module_LoadFPGA(int device, u16 addrMB, u16 addrModule, u8 section) { PLAIN(device, addrMB, DMM ", section=%u", device, addrMB, addrModule, section); }

u8 tw_Module_ReadFPGA(int device, u16 addrMB, u16 addrModule, u8 section, u16 startID, u16 endID, const char *szfile, dev_progress_cb func)
{
    BEGIN(device, addrMB, DMM ", section=%u, startID=%u, endID=%u, szfile=\"%s\", func=%s", device, addrMB, addrModule, section, startID, endID, DEV_STR(szfile), ON(func));
    return DONE(func, ufile_out("mfpga", addrMB, FPGA_SUB(addrModule, section), szfile, 0));
}

/* Erases the module's FPGA images (both sections). */
u8 tw_Module_EraseFLASH(int device, u16 addrMB, u16 addrModule)
{
    BEGIN(device, addrMB, DMM, device, addrMB, addrModule);
    udel("mfpga", addrMB, FPGA_SUB(addrModule, 0));
    udel("mfpga", addrMB, FPGA_SUB(addrModule, 1));
    return END(E_OK);
}

/* The FPGA version of a module: bytes 1, 2, 3 ... */
u8 tw_Module_ReadFPGAVersion(int device, u16 addrMB, u16 addrModule, u8 *val, int len)
{
    BEGIN(device, addrMB, DMM ", val=%s, len=%d", device, addrMB, addrModule, OUT(val, len), len);
    return END(dev_counting(val, len));
}

u8 tw_Module_GetFPGAVersion(int device, u16 addrMB, u16 addrModule, u8 *buf, int len)
{
    BEGIN(device, addrMB, DMM ", buf=%s, len=%d", device, addrMB, addrModule, OUT(buf, len), len);
    return END(dev_counting(buf, len));
}

/* Module flash: the board-flash and FLASH calls share one memory. A board-flash write carries no
 * length: it writes one page (256 bytes, the flash's page) from data + offset. */
static u8 module_flash(int write, u16 addrMB, u16 addrModule, unsigned addr, u8 *data, int len)
{
    return umem_io("mflash", addrMB, SUB("%u", addrModule), write, addr, data, len);
}

u8 tw_Module_WriteBoardFlash(int device, u16 addrMB, u16 addrModule, unsigned flashAddr, u8 *data, int offset, int bSPIControl)
{
    BEGIN(device, addrMB, DMM ", flashAddr=0x%x, data=%s, offset=%d, bSPIControl=%d", device, addrMB, addrModule, flashAddr,
          DEV_HEX(data && offset >= 0 ? data + offset : NULL, DEV_PAGE), offset, bSPIControl);
    return END(offset < 0 ? E_ARG : module_flash(1, addrMB, addrModule, flashAddr, data ? data + offset : NULL, DEV_PAGE));
}

u8 tw_Module_ReadBoardFlash(int device, u16 addrMB, u16 addrModule, unsigned flashAddr, u8 *target, int readLen, int offset, int bSPIControl)
{
    BEGIN(device, addrMB, DMM ", flashAddr=0x%x, target=%s, readLen=%d, offset=%d, bSPIControl=%d", device, addrMB, addrModule, flashAddr,
          OUT(target, readLen), readLen, offset, bSPIControl);
    return END(offset < 0 ? E_ARG : module_flash(0, addrMB, addrModule, flashAddr, target ? target + offset : NULL, readLen));
}

u8 tw_Module_WriteFLASH(int device, u16 addrMB, u16 addrModule, unsigned addrFLASH, u8 *data, int len, int bConnect)
{
    BEGIN(device, addrMB, DMM ", addrFLASH=0x%x, data=%s, len=%d, bConnect=%d", device, addrMB, addrModule, addrFLASH, DEV_HEX(data, len), len, bConnect);
    return END(module_flash(1, addrMB, addrModule, addrFLASH, data, len));
}

u8 tw_Module_ReadFLASH(int device, u16 addrMB, u16 addrModule, unsigned addrFLASH, u8 *data, int len, int bConnect)
{
    BEGIN(device, addrMB, DMM ", addrFLASH=0x%x, data=%s, len=%d, bConnect=%d", device, addrMB, addrModule, addrFLASH, OUT(data, len), len, bConnect);
    return END(module_flash(0, addrMB, addrModule, addrFLASH, data, len));
}
#else
u8 tw_Module_SetBlackTime(int device, u16 addrMb, u16 addrModule, int val) { PLAIN(device, addrMb, DMM ", val=%d", device, addrMb, addrModule, val); }
u8 tw_Module_SetHBlank(int device, u16 addrMb, u16 addrModule, int val) { PLAIN(device, addrMb, DMM ", val=%d", device, addrMb, addrModule, val); }

#define MCD_ARGS DMM ", width=%d, height=%d, file=\"%s\", func=%s"
u8 tw_Module_ReadCDtoFile(int device, u16 addrMb, u16 addrModule, int width, int height, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMb, MCD_ARGS, device, addrMb, addrModule, width, height, DEV_STR(file), ON(func));
    return DONE(func, module_cd(0, addrMb, addrModule, width, height, file));
}

u8 tw_Module_WriteCDfromFile(int device, u16 addrMb, u16 addrModule, int width, int height, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMb, MCD_ARGS, device, addrMb, addrModule, width, height, DEV_STR(file), ON(func));
    return DONE(func, module_cd(1, addrMb, addrModule, width, height, file));
}

u8 tw_Module_WriteCDAll(int device, u16 addrMb, int numWidth, int numHeight, int width, int height, const char *file, dev_progress_cb func)
{
    BEGIN(device, addrMb, DM ", numWidth=%d, numHeight=%d, width=%d, height=%d, file=\"%s\", func=%s",
          device, addrMb, numWidth, numHeight, width, height, DEV_STR(file), ON(func));
    return DONE(func, ufile_in("cabcd", addrMb, NULL, file));
}

/* No length here: a serial number is SN_LEN bytes. */
#define SN_LEN 16
u8 tw_Module_SerialNumber(int device, u16 addrMb, u16 addrModule, int write, u8 *data, int spiControl)
{
    BEGIN(device, addrMb, DMM ", write=%d, data=%s, spiControl=%d", device, addrMb, addrModule, write, write ? DEV_HEX(data, SN_LEN) : OUT(data, SN_LEN), spiControl);
    return END(serial_number(addrMb, addrModule, write, data, SN_LEN));
}
#endif
