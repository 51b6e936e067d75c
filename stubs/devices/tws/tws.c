/* Stand-in for the tws.dll device library: no hardware, no network; built as an ELF shared
 * object under the file name tws.dll. It exports exactly the functions DorreDor.DorreDorOper binds
 * (DorreDor/src/DorreDorOper.cs), with the parameter lists of its delegates: C# bool arrives as
 * a 4-byte int, strings as char*, arrays as pointers, delegates as function pointers.
 *
 * Every call logs its name and arguments (device.h: stdout and $DEVICE_LOG). Every tws_ call
 * returns 0 (success) unless its handle is not open (sys_OpenDev .. sys_CloseDev) or an argument
 * makes it impossible (E_ARG), or a file cannot be read or written (E_FILE); with a monitor set for the device (sys_Monitor) it reports one sent packet
 * (unit address high, low, command byte) and one reply (the status byte). Calls with a progress
 * callback are transfers: they take four steps (device.h, DEV_STEP_US), driving the callback to
 * 100, and sys_Stop on the device breaks one off under way (E_STOP, nothing read or written).
 *
 * What a write sends is kept so that the matching read returns it (zeros before any write), keyed
 * by the handle's connection target (the IP or serial port opened), unit address (addrMB) and
 * whatever else selects the data. Unit address 0 is the broadcast
 * address: a unit that has nothing of its own reads what was broadcast. Address 0xffff reads from
 * whichever unit was written last (every write is also kept under 0xffff). */
#define DEV_NAME "tws"
#define DEV_HANDLES
#include "../device.h"
#include "../sys.h"

#define MY9553_LEN 32 /* bytes of MY9553 data where the call takes no length */
/* ---- sys_ (the shared ones are in sys.h) ---- */

static int refresh_rate = 60;

int sys_GetRefreshRate(void)
{
    dev_log("%s() = %d", __func__, refresh_rate);
    return refresh_rate;
}

/* ---- tws_: unit (main board) ---- */

u8 tws_DeviceMapDetect(int hDevice) { PLAIN(hDevice, BCAST, "hDevice=%d", hDevice); }
u8 tws_AssignAddr(int hDevice, u16 addrMB, u8 x, u8 y) { PLAIN(hDevice, addrMB, DM ", x=%u, y=%u", hDevice, addrMB, x, y); }
u8 tws_Recover(int hDevice, u16 addrMB) { PLAIN(hDevice, addrMB, DM, hDevice, addrMB); }
u8 tws_SetCorrectionONOFF(int hDevice, u16 addrMB, int val) { PLAIN(hDevice, addrMB, DM ", val=%d", hDevice, addrMB, val); }
u8 tws_SetUnitOriginPos(int hDevice, u16 addrMB, u16 x, u16 y, u8 mode, u8 numWidth, u8 numHeight)
{
    PLAIN(hDevice, addrMB, DM ", x=%u, y=%u, mode=%u, numWidth=%u, numHeight=%u", hDevice, addrMB, x, y, mode, numWidth, numHeight);
}
u8 tws_SetDisplayMode(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_SetTestColor(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_SetOutputONOFF(int hDevice, u16 addrMB, u8 value) { PLAIN(hDevice, addrMB, DM ", value=%u", hDevice, addrMB, value); }
u8 tws_SetBrightness(int hDevice, u16 addrMB, u16 r, u16 g, u16 b) { PLAIN(hDevice, addrMB, DM ", r=%u, g=%u, b=%u", hDevice, addrMB, r, g, b); }
/* IP, gateway and mask, maximum brightness and the pockmark values are kept in the parameter
 * block (tws_ReadParams) at the offsets the forms decode (device.h param_ip, param_words): IP 0,
 * gateway 4, mask 8, maximum brightness R, G, B 85, pockmark average (9 values) 148, critical
 * point 166, compensation R, G, B 168. */
u8 tws_SetIP(int hDevice, u16 addrMB, const char *ip)
{
    BEGIN(hDevice, addrMB, DM ", ip=\"%s\"", hDevice, addrMB, DEV_STR(ip));
    return END(param_ip(addrMB, 0, ip));
}
u8 tws_SetGateway(int hDevice, u16 addrMB, const char *gateway)
{
    BEGIN(hDevice, addrMB, DM ", gateway=\"%s\"", hDevice, addrMB, DEV_STR(gateway));
    return END(param_ip(addrMB, 4, gateway));
}
u8 tws_SetMask(int hDevice, u16 addrMB, const char *mask)
{
    BEGIN(hDevice, addrMB, DM ", mask=\"%s\"", hDevice, addrMB, DEV_STR(mask));
    return END(param_ip(addrMB, 8, mask));
}
u8 tws_SetGAMMATag(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_ReloadFPGA(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_Restart(int hDevice, u16 addrMB) { PLAIN(hDevice, addrMB, DM, hDevice, addrMB); }
u8 tws_3DSync(int hDevice, u16 addrMB, u8 mode, u8 val) { PLAIN(hDevice, addrMB, DM ", mode=%u, val=%u", hDevice, addrMB, mode, val); }
u8 tws_3DSync2(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_Set5060Hz(int hDevice, u16 addrMB, u8 mode) { PLAIN(hDevice, addrMB, DM ", mode=%u", hDevice, addrMB, mode); }
u8 tws_SetMaxBrightness(int hDevice, u16 addrMB, u16 r, u16 g, u16 b)
{
    BEGIN(hDevice, addrMB, DM ", r=%u, g=%u, b=%u", hDevice, addrMB, r, g, b);
    return END(param_words(addrMB, 85, (u16[]){r, g, b}, 3));
}
u8 tws_SetBrightnessPercent(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_InputPortSelect(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_SetZeroLine(int hDevice, u16 addrMB, u8 lightDark, u8 mode5060Hz, u8 grayLevel, u8 r, u8 g, u8 b)
{
    PLAIN(hDevice, addrMB, DM ", lightDark=%u, mode5060Hz=%u, grayLevel=%u, r=%u, g=%u, b=%u", hDevice, addrMB, lightDark, mode5060Hz, grayLevel, r, g, b);
}
u8 tws_SetChargeTime(int hDevice, u16 addrMB, u8 mode, u16 val) { PLAIN(hDevice, addrMB, DM ", mode=%u, val=%u", hDevice, addrMB, mode, val); }
u8 tws_SelectColorTemperature(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_SelectExternalCardHDMI(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_pockmark_compensation(int hDevice, u16 addrMB, u16 r, u16 g, u16 b)
{
    BEGIN(hDevice, addrMB, DM ", r=%u, g=%u, b=%u", hDevice, addrMB, r, g, b);
    return END(param_words(addrMB, 168, (u16[]){r, g, b}, 3));
}
u8 tws_pockmark_average(int hDevice, u16 addrMB, u16 *data, int nLen)
{
    BEGIN(hDevice, addrMB, DM ", data=%s, nLen=%d", hDevice, addrMB, DEV_WORDS(data, nLen), nLen);
    return END(param_words(addrMB, 148, data, nLen));
}
u8 tws_pockmark_criticalPoint(int hDevice, u16 addrMB, u16 val)
{
    BEGIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val);
    return END(param_words(addrMB, 166, &val, 1));
}
u8 tws_SetContrast(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_SetBlackLevel(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_ResetContrastAndBlackLevel(int hDevice, u16 addrMB) { PLAIN(hDevice, addrMB, DM, hDevice, addrMB); }
u8 tws_FPGADisable(int hDevice, u16 addrMB, int bDisable) { PLAIN(hDevice, addrMB, DM ", bDisable=%d", hDevice, addrMB, bDisable); }
u8 tws_SwitchFPGA8bit10bit(int hDevice, u16 addrMB, u8 val) { PLAIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val); }
u8 tws_SetBrightness2(int hDevice, u16 addrMB, u16 *data, int offset, int nLen)
{
    PLAIN(hDevice, addrMB, DM ", data=%s, offset=%d, nLen=%d", hDevice, addrMB, DEV_WORDS(data && offset >= 0 ? data + offset : NULL, nLen), offset, nLen);
}

/* Fixed, plausible readings. */
u8 tws_GetVersion(int hDevice, u16 addrMB, u8 *data)
{
    BEGIN(hDevice, addrMB, DM ", data=%s", hDevice, addrMB, OUT(data, -1));
    if (!data)
        return END(E_ARG);
    for (int i = 0; i < 4; i++) /* the callers pass 4 bytes */
        data[i] = (u8)(i + 1);
    return END(E_OK);
}

u8 tws_ReadTempAndPower(int hDevice, u16 addrMB, u8 pos, u16 *val)
{
    BEGIN(hDevice, addrMB, DM ", pos=%u, val=%s", hDevice, addrMB, pos, OUT(val, -1));
    if (!val)
        return END(E_ARG);
    val[0] = pos == 0 ? 35 : 500; /* 35 degrees C; otherwise a voltage in 10 mV */
    return END(E_OK);
}

/* data gets one value (the callers pass a one-element array); pos selects MCU/FPGA/module FPGA. */
u8 tws_GetVersion_Sub(int hDevice, u16 addrMB, u16 addrModule, u16 *data, int pos)
{
    BEGIN(hDevice, addrMB, DMM ", data=%s, pos=%d", hDevice, addrMB, addrModule, OUT(data, -1), pos);
    if (!data)
        return END(E_ARG);
    data[0] = 0x0102;
    return END(E_OK);
}

/* Parameters and restore points. */
u8 tws_WriteParams(int hDevice, u16 addrMB, u8 *data, int len)
{
    BEGIN(hDevice, addrMB, DM ", data=%s, len=%d", hDevice, addrMB, DEV_HEX(data, len), len);
    if (!data || len < 0)
        return END(E_ARG);
    uput("params", addrMB, NULL, data, len);
    return END(E_OK);
}

u8 tws_ReadParams(int hDevice, u16 addrMB, u8 *data, int len)
{
    BEGIN(hDevice, addrMB, DM ", data=%s, len=%d", hDevice, addrMB, OUT(data, len), len);
    if (!data || len < 0)
        return END(E_ARG);
    uget("params", addrMB, NULL, data, len);
    return END(E_OK);
}

u8 tws_SaveRestorePoint(int hDevice, u16 addrMB, u8 val)
{
    BEGIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val);
    return END(restore_save(addrMB, val));
}

u8 tws_UseRestorePoint(int hDevice, u16 addrMB, u8 val)
{
    BEGIN(hDevice, addrMB, DM ", val=%u", hDevice, addrMB, val);
    return END(restore_use(addrMB, val)); /* E_ARG: nothing saved in that slot */
}

/* Flash of the unit: tws_WriteFLASH/ReadFLASH and tws_FLASH_Write/Read share it. */
static u8 flash_io(int write, u16 addrMB, unsigned addr, u8 *data, int len)
{
    return umem_io("flash", addrMB, NULL, write, addr, data, len);
}

u8 tws_WriteFLASH(int hDevice, u16 addrMB, unsigned addrFLASH, u8 *data, u16 nLen)
{
    BEGIN(hDevice, addrMB, DM ", addrFLASH=0x%x, data=%s, nLen=%u", hDevice, addrMB, addrFLASH, DEV_HEX(data, nLen), nLen);
    return END(flash_io(1, addrMB, addrFLASH, data, nLen));
}

u8 tws_ReadFLASH(int hDevice, u16 addrMB, unsigned addrFLASH, u8 *data, u16 nLen)
{
    BEGIN(hDevice, addrMB, DM ", addrFLASH=0x%x, data=%s, nLen=%u", hDevice, addrMB, addrFLASH, OUT(data, nLen), nLen);
    return END(flash_io(0, addrMB, addrFLASH, data, nLen));
}

u8 tws_FLASH_Write(int hDevice, u16 addrMB, unsigned startAddr, u8 *pData, int len)
{
    BEGIN(hDevice, addrMB, DM ", startAddr=0x%x, pData=%s, len=%d", hDevice, addrMB, startAddr, DEV_HEX(pData, len), len);
    return END(flash_io(1, addrMB, startAddr, pData, len));
}

u8 tws_FLASH_Read(int hDevice, u16 addrMB, unsigned startAddr, u8 *pData, int len)
{
    BEGIN(hDevice, addrMB, DM ", startAddr=0x%x, pData=%s, len=%d", hDevice, addrMB, startAddr, OUT(pData, len), len);
    return END(flash_io(0, addrMB, startAddr, pData, len));
}

/* GAMMA tables: 16-bit little-endian entries, 256 for 8 bit (512 bytes) or 1024 for 10 bit
 * (2048 bytes), kept per bit depth and colour (red, green, blue = 0, 1, 2). Writes take colour
 * 0 = all, 1..3 = red, green, blue; reads take 1..3 for 8 bit and 0..2 for 10 bit, as the
 * callers (ValneLor AdvForm.ReadOneColorGAMMA) send them. */
static u8 gamma_store(u16 addrMB, int bits, u8 color, const u8 *table, int len)
{
    if (!table || len < 0 || color > 3)
        return E_ARG;
    for (int c = 0; c < 3; c++)
        if (color == 0 || color == c + 1)
            uput("gamma", addrMB, SUB("%d/%d", bits, c), table, len);
    return E_OK;
}

/* The table a gamma value implies (dev_gamma_table). */
static u8 gamma_value(u16 addrMB, int bits, u8 color, float fGAMMA)
{
    u8 table[2048];
    int len = dev_gamma_table(bits, fGAMMA, table);
    return len < 0 ? E_ARG : gamma_store(addrMB, bits, color, table, len);
}

static u8 gamma_read(u16 addrMB, int nBits, u8 color, u8 *buf, int nOffset, int nLen)
{
    int c = nBits == 8 ? color - 1 : color;
    if ((nBits != 8 && nBits != 10) || c < 0 || c > 2 || !buf || nOffset < 0 || nLen < 0)
        return E_ARG;
    uget("gamma", addrMB, SUB("%d/%d", nBits, c), buf + nOffset, nLen);
    return E_OK;
}

u8 tws_WriteGAMMA(int hDevice, u16 addrMB, u8 color, float fGAMMA)
{
    BEGIN(hDevice, addrMB, DM ", color=%u, fGAMMA=%g", hDevice, addrMB, color, fGAMMA);
    return END(gamma_value(addrMB, 8, color, fGAMMA));
}

u8 tws_WriteGAMMA10bit(int hDevice, u16 addrMB, u8 color, float fGAMMA)
{
    BEGIN(hDevice, addrMB, DM ", color=%u, fGAMMA=%g", hDevice, addrMB, color, fGAMMA);
    return END(gamma_value(addrMB, 10, color, fGAMMA));
}

u8 tws_WriteGAMMAEx(int hDevice, u16 addrMB, u8 color, u8 *fGAMMA, int len)
{
    BEGIN(hDevice, addrMB, DM ", color=%u, fGAMMA=%s, len=%d", hDevice, addrMB, color, DEV_HEX(fGAMMA, len), len);
    return END(gamma_store(addrMB, 8, color, fGAMMA, len));
}

u8 tws_WriteGAMMA10bitEx(int hDevice, u16 addrMB, u8 color, u8 *fGAMMA, int len)
{
    BEGIN(hDevice, addrMB, DM ", color=%u, fGAMMA=%s, len=%d", hDevice, addrMB, color, DEV_HEX(fGAMMA, len), len);
    return END(gamma_store(addrMB, 10, color, fGAMMA, len));
}

u8 tws_ReadGAMMA(int hDevice, u16 addrMB, int nBits, u8 color, u8 *buf, int nOffset, int nLen)
{
    BEGIN(hDevice, addrMB, DM ", nBits=%d, color=%u, buf=%s, nOffset=%d, nLen=%d", hDevice, addrMB, nBits, color, OUT(buf, nLen), nOffset, nLen);
    return END(gamma_read(addrMB, nBits, color, buf, nOffset, nLen));
}

/* Contrast and black level are not modelled: the same table as tws_ReadGAMMA. */
u8 tws_ReadContrastBlackLevelGAMMA(int hDevice, u16 addrMB, int nBits, u8 color, u8 *buf, int nOffset, int nLen)
{
    BEGIN(hDevice, addrMB, DM ", nBits=%d, color=%u, buf=%s, nOffset=%d, nLen=%d", hDevice, addrMB, nBits, color, OUT(buf, nLen), nOffset, nLen);
    return END(gamma_read(addrMB, nBits, color, buf, nOffset, nLen));
}

/* File up/downloads of the unit: correction data, FPGA, MCU. */
u8 tws_WriteCorrectionData(int hDevice, u16 addrMB, int width, int height, const char *datafile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", width=%d, height=%d, datafile=\"%s\", func=%s", hDevice, addrMB, width, height, DEV_STR(datafile), func ? "set" : "NULL");
    return DONE(func, ufile_in("cd", addrMB, NULL, datafile));
}

u8 tws_ReadCorrectionData(int hDevice, u16 addrMB, int width, int height, const char *datafile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", width=%d, height=%d, datafile=\"%s\", func=%s", hDevice, addrMB, width, height, DEV_STR(datafile), func ? "set" : "NULL");
    long size = width > 0 && height > 0 ? (long)CD_PIXEL * width * height : 0;
    return DONE(func, ufile_out("cd", addrMB, NULL, datafile, size));
}

u8 tws_WriteFPGA(int hDevice, u16 addrMB, u8 section, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", section=%u, szfile=\"%s\", func=%s", hDevice, addrMB, section, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, ufile_in("fpga", addrMB, NULL, szfile));
}

u8 tws_ReadFPGA(int hDevice, u16 addrMB, const char *szfile, unsigned dwLen, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", szfile=\"%s\", dwLen=%u, func=%s", hDevice, addrMB, DEV_STR(szfile), dwLen, func ? "set" : "NULL");
    return DONE(func, ufile_out("fpga", addrMB, NULL, szfile, dwLen));
}

u8 tws_UpdateMCU(int hDevice, u16 addrMB, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", szfile=\"%s\", func=%s", hDevice, addrMB, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, ufile_in("mcu", addrMB, NULL, szfile));
}

u8 tws_ReadMCU(int hDevice, u16 addrMB, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", szfile=\"%s\", func=%s", hDevice, addrMB, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, ufile_out("mcu", addrMB, NULL, szfile, 0));
}

/* EDID, FPGA and HDMI registers, 9553 width data of the unit. */
u8 tws_ReadWriteEDID(int hDevice, u16 addrMB, u8 mode, int bWrite, u8 *data, int nLen)
{
    BEGIN(hDevice, addrMB, DM ", mode=%u, bWrite=%d, data=%s, nLen=%d", hDevice, addrMB, mode, bWrite, bWrite ? DEV_HEX(data, nLen) : OUT(data, nLen), nLen);
    if (!data || nLen < 0)
        return END(E_ARG);
    if (bWrite)
        uput("edid", addrMB, SUB("%u", mode), data, nLen);
    else
        uget("edid", addrMB, SUB("%u", mode), data, nLen);
    return END(E_OK);
}

u8 tws_WriteFPGARegister(int hDevice, u16 addrMB, u16 regAddr, u8 val)
{
    BEGIN(hDevice, addrMB, DM ", regAddr=0x%x, val=%u", hDevice, addrMB, regAddr, val);
    uput("fpgareg", addrMB, SUB("%u", regAddr), &val, 1);
    return END(E_OK);
}

u8 tws_ReadFPGARegister(int hDevice, u16 addrMB, u16 regAddr, u8 *val)
{
    BEGIN(hDevice, addrMB, DM ", regAddr=0x%x, val=%s", hDevice, addrMB, regAddr, OUT(val, 1));
    if (!val)
        return END(E_ARG);
    uget("fpgareg", addrMB, SUB("%u", regAddr), val, 1);
    return END(E_OK);
}

/* mode 0 reads val[0], any other mode writes it. */
static u8 hdmi_register(u16 addrMB, const char *kind, u8 mode, const char *reg, u8 *val)
{
    if (!val)
        return E_ARG;
    if (mode)
        uput(kind, addrMB, reg, val, 1);
    else
        uget(kind, addrMB, reg, val, 1);
    return E_OK;
}

u8 tws_ReadWriteHDMIDecoderRegister(int hDevice, u16 addrMB, u8 mode, u8 addr1, u8 addr2, u8 *val)
{
    BEGIN(hDevice, addrMB, DM ", mode=%u, addr1=0x%x, addr2=0x%x, val=%s", hDevice, addrMB, mode, addr1, addr2, DEV_HEX(val, 1));
    return END(hdmi_register(addrMB, "hdmidec", mode, SUB("%u/%u", addr1, addr2), val));
}

u8 tws_ReadWriteHDMIEncoderRegister(int hDevice, u16 addrMB, u8 mode, u8 pos, u8 addr1, u8 addr2, u8 *val)
{
    BEGIN(hDevice, addrMB, DM ", mode=%u, pos=%u, addr1=0x%x, addr2=0x%x, val=%s", hDevice, addrMB, mode, pos, addr1, addr2, DEV_HEX(val, 1));
    return END(hdmi_register(addrMB, "hdmienc", mode, SUB("%u/%u/%u", pos, addr1, addr2), val));
}

static u8 width_data(u16 addrMB, int bWrite, int nModulePos, int color, int nMode, u8 *data, int nOffset, int nLen)
{
    if (!data || nOffset < 0 || nLen < 0)
        return E_ARG;
    const char *sub = SUB("%d/%d/%d", nModulePos, color, nMode);
    if (bWrite)
        uput("width9553", addrMB, sub, data + nOffset, nLen);
    else
        uget("width9553", addrMB, sub, data + nOffset, nLen);
    return E_OK;
}

u8 tws_ReadWriteMB9553WidthData(int hDevice, u16 addrMB, int bWrite, int nModulePos, int color, u8 *data, int nOffset, int nLen)
{
    BEGIN(hDevice, addrMB, DM ", bWrite=%d, nModulePos=%d, color=%d, data=%s, nOffset=%d, nLen=%d", hDevice, addrMB, bWrite, nModulePos, color,
          bWrite ? DEV_HEX(data && nOffset >= 0 ? data + nOffset : NULL, nLen) : OUT(data, nLen), nOffset, nLen);
    return END(width_data(addrMB, bWrite, nModulePos, color, 0, data, nOffset, nLen));
}

u8 tws_ReadWriteMB9553WidthData2(int hDevice, u16 addrMB, int bWrite, int nModulePos, int color, int nMode, u8 *data, int nOffset, int nLen)
{
    BEGIN(hDevice, addrMB, DM ", bWrite=%d, nModulePos=%d, color=%d, nMode=%d, data=%s, nOffset=%d, nLen=%d", hDevice, addrMB, bWrite, nModulePos, color, nMode,
          bWrite ? DEV_HEX(data && nOffset >= 0 ? data + nOffset : NULL, nLen) : OUT(data, nLen), nOffset, nLen);
    return END(width_data(addrMB, bWrite, nModulePos, color, nMode, data, nOffset, nLen));
}

/* ---- tws_Module_: a module (lamp board) addrModule on unit addrMB ---- */

u8 tws_Module_5060Hz(int hDevice, u16 addrMB, u16 addrModule, u8 val) { PLAIN(hDevice, addrMB, DMM ", val=%u", hDevice, addrMB, addrModule, val); }
u8 tws_Module_SetDCOnOff(int hDevice, u16 addrMB, u16 addrModule, u8 val) { PLAIN(hDevice, addrMB, DMM ", val=%u", hDevice, addrMB, addrModule, val); }
u8 tws_Module_SetBlackTime(int hDevice, u16 addrMB, u16 addrModule, u16 val, u8 mode) { PLAIN(hDevice, addrMB, DMM ", val=%u, mode=%u", hDevice, addrMB, addrModule, val, mode); }
u8 tws_Module_SetHBlank(int hDevice, u16 addrMB, u16 addrModule, u16 val, u8 mode) { PLAIN(hDevice, addrMB, DMM ", val=%u, mode=%u", hDevice, addrMB, addrModule, val, mode); }
u8 tws_Module_SPIConnect(int hDevice, u16 addrMB, u16 addrModule, u8 val) { PLAIN(hDevice, addrMB, DMM ", val=%u", hDevice, addrMB, addrModule, val); }
u8 tws_Module_CurrentGain(int hDevice, u16 addrMB, u16 addrModule, u8 mode, u8 val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", mode=%u, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, mode, val, bSPIControl);
}
u8 tws_Module_SetClearGhostShadowVoltage(int hDevice, u16 addrMB, u16 addrModule, u8 color, u8 mode, u8 val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", color=%u, mode=%u, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, color, mode, val, bSPIControl);
}
u8 tws_Module_CurrentGain5060Hz(int hDevice, u16 addrMB, u16 addrModule, u8 mode5060Hz, u8 mode, u8 val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", mode5060Hz=%u, mode=%u, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, mode5060Hz, mode, val, bSPIControl);
}
u8 tws_Module_CurrentGain5060Hz2(int hDevice, u16 addrMB, u16 addrModule, u8 mode5060Hz, u8 mode, u8 val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", mode5060Hz=%u, mode=%u, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, mode5060Hz, mode, val, bSPIControl);
}
u8 tws_Module_SetLowGrayLevelGain_HighLow(int hDevice, u16 addrMB, u16 addrModule, u8 color, u8 mode, u8 val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", color=%u, mode=%u, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, color, mode, val, bSPIControl);
}
u8 tws_Module_SetLowGrayLevelGain_Level(int hDevice, u16 addrMB, u16 addrModule, u8 color, u8 mode, u8 val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", color=%u, mode=%u, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, color, mode, val, bSPIControl);
}
u8 tws_Module_SetFirstScanDarkGain(int hDevice, u16 addrMB, u16 addrModule, u8 color, u8 mode, u8 val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", color=%u, mode=%u, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, color, mode, val, bSPIControl);
}
u8 tws_Module_Select2D3D(int hDevice, u16 addrMB, u16 addrModule, u8 val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, val, bSPIControl);
}
u8 tws_Module_WriteMY9553(int hDevice, u16 addrMB, u16 addrModule, u8 n5060Hz, u8 color, unsigned val, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", n5060Hz=%u, color=%u, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, n5060Hz, color, val, bSPIControl);
}
u8 tws_Module_PreviewMY9553Data(int hDevice, u16 addrMB, u16 addrModule, u8 *buf, int nColor)
{
    PLAIN(hDevice, addrMB, DMM ", buf=%s, nColor=%d", hDevice, addrMB, addrModule, DEV_HEX(buf, buf ? MY9553_LEN : 0), nColor);
}
u8 tws_Module_ReLoadMY9553Data(int hDevice, u16 addrMB, u16 addrModule, u8 val) { PLAIN(hDevice, addrMB, DMM ", val=%u", hDevice, addrMB, addrModule, val); }
u8 tws_Module_EraseSector(int hDevice, u16 addrMB, u16 addrModule, unsigned addrSector, int bSPIControl)
{
    PLAIN(hDevice, addrMB, DMM ", addrSector=0x%x, bSPIControl=%d", hDevice, addrMB, addrModule, addrSector, bSPIControl);
}

u8 tws_Module_9553SwitchRefreshRate(int hDevice, u16 addrMB, u16 addrModule, u8 val)
{
    BEGIN(hDevice, addrMB, DMM ", val=%u", hDevice, addrMB, addrModule, val);
    refresh_rate = val >= 24 ? val : val == 0 ? 50 : 60 * val; /* a rate in Hz, or 0 = 50 Hz, n = n*60 Hz */
    return END(E_OK);
}

u8 tws_Module_ReadFPGAVersion(int hDevice, u16 addrMB, u16 addrModule, u8 *val, int len)
{
    BEGIN(hDevice, addrMB, DMM ", val=%s, len=%d", hDevice, addrMB, addrModule, OUT(val, len), len);
    if (!val || len < 0)
        return END(E_ARG);
    for (int i = 0; i < len; i++)
        val[i] = (u8)(i + 1);
    return END(E_OK);
}

/* Module FPGA image and correction data (file up/downloads). */
u8 tws_Module_WriteFPGA(int hDevice, u16 addrMB, u16 addrModule, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DMM ", szfile=\"%s\", func=%s", hDevice, addrMB, addrModule, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, ufile_in("mfpga", addrMB, SUB("%u", addrModule), szfile));
}

u8 tws_Module_ReadFPGA(int hDevice, u16 addrMB, u16 addrModule, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DMM ", szfile=\"%s\", func=%s", hDevice, addrMB, addrModule, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, ufile_out("mfpga", addrMB, SUB("%u", addrModule), szfile, 0));
}

u8 tws_Module_EraseFLASH(int hDevice, u16 addrMB, u16 addrModule)
{
    BEGIN(hDevice, addrMB, DMM, hDevice, addrMB, addrModule);
    udel("mfpga", addrMB, SUB("%u", addrModule));
    return END(E_OK);
}

/* A module's correction data is kept as width x height pixels of CD_PIXEL bytes (a .dat file,
 * framed or not, see read_pixels). The "2" calls take .zdat files, ZDAT_PIXEL bytes a pixel: a
 * write is widened and a read packed as CalibrationProcessLib's CalibrationProcess converts them (TranslatezData2dat
 * and TranslateDat2zdat, mode 0: words 0, 4 and 8 as they are, the other six by their 8 bits from
 * bit ZDAT_SHIFT up, the last 4 bytes 0), so that each read gets its own form of what was last
 * written (zeros before). A file of another size is refused (E_FILE). */
#define ZDAT_PIXEL 16
#define ZDAT_SHIFT 5

static void zdat_widen(const u8 *zdat, u8 *dat)
{
    for (int i = 0; i < 9; i++) {
        unsigned v = i % 4 ? (unsigned)zdat[0] << ZDAT_SHIFT : (unsigned)zdat[0] << 8 | zdat[1];
        zdat += i % 4 ? 1 : 2;
        dat[2 * i] = (u8)(v >> 8), dat[2 * i + 1] = (u8)v;
    }
}

static void zdat_pack(const u8 *dat, u8 *zdat)
{
    memset(zdat, 0, ZDAT_PIXEL);
    for (int i = 0; i < 9; i++)
        if (i % 4)
            *zdat++ = (u8)((dat[2 * i] << 8 | dat[2 * i + 1]) >> ZDAT_SHIFT);
        else
            *zdat++ = dat[2 * i], *zdat++ = dat[2 * i + 1];
}

static u8 module_cd_in(u16 addrMB, u16 addrModule, int width, int height, int zdat, const char *szfile)
{
    long n = width > 0 && height > 0 ? (long)width * height : 0;
    u8 *data = malloc(CD_PIXEL * n + 1), *file = malloc(ZDAT_PIXEL * n + 1);
    u8 code = !data || !file || !n ? E_ARG : read_pixels(szfile, width, height, zdat ? ZDAT_PIXEL : CD_PIXEL, zdat ? file : data) ? E_FILE : E_OK;
    for (long i = 0; code == E_OK && zdat && i < n; i++)
        zdat_widen(file + ZDAT_PIXEL * i, data + CD_PIXEL * i);
    if (code == E_OK)
        uput("mcd", addrMB, SUB("%u", addrModule), data, CD_PIXEL * n);
    free(data);
    free(file);
    return code;
}

static u8 module_cd_out(u16 addrMB, u16 addrModule, int width, int height, int zdat, const char *szfile)
{
    long n = width > 0 && height > 0 ? (long)width * height : 0;
    u8 *data = malloc(CD_PIXEL * n + 1), *file = malloc(ZDAT_PIXEL * n + 1), code = !data || !file || !n ? E_ARG : E_OK;
    if (code == E_OK) {
        uget("mcd", addrMB, SUB("%u", addrModule), data, CD_PIXEL * n);
        for (long i = 0; zdat && i < n; i++)
            zdat_pack(data + CD_PIXEL * i, file + ZDAT_PIXEL * i);
        code = write_bytes(szfile, zdat ? file : data, (zdat ? ZDAT_PIXEL : CD_PIXEL) * n) ? E_FILE : E_OK;
    }
    free(data);
    free(file);
    return code;
}

u8 tws_Module_WriteCorrectionData(int hDevice, u16 addrMB, u16 addrModule, int width, int height, int pageSize, int colorControl, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DMM ", width=%d, height=%d, pageSize=%d, colorControl=%d, szfile=\"%s\", func=%s", hDevice, addrMB, addrModule, width, height, pageSize, colorControl, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, module_cd_in(addrMB, addrModule, width, height, 0, szfile));
}

u8 tws_Module_ReadCorrectionData(int hDevice, u16 addrMB, u16 addrModule, int width, int height, int pageSize, int colorControl, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DMM ", width=%d, height=%d, pageSize=%d, colorControl=%d, szfile=\"%s\", func=%s", hDevice, addrMB, addrModule, width, height, pageSize, colorControl, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, module_cd_out(addrMB, addrModule, width, height, 0, szfile));
}

u8 tws_Module_WriteCorrectionData2(int hDevice, u16 addrMB, u16 addrModule, int width, int height, int pageSize, int colorControl, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DMM ", width=%d, height=%d, pageSize=%d, colorControl=%d, szfile=\"%s\", func=%s", hDevice, addrMB, addrModule, width, height, pageSize, colorControl, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, module_cd_in(addrMB, addrModule, width, height, 1, szfile));
}

u8 tws_Module_ReadCorrectionData2(int hDevice, u16 addrMB, u16 addrModule, int width, int height, int pageSize, int colorControl, const char *szfile, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DMM ", width=%d, height=%d, pageSize=%d, colorControl=%d, szfile=\"%s\", func=%s", hDevice, addrMB, addrModule, width, height, pageSize, colorControl, DEV_STR(szfile), func ? "set" : "NULL");
    return DONE(func, module_cd_out(addrMB, addrModule, width, height, 1, szfile));
}

/* szfiles lists one file per module address ('|' or ';' between them), in the same order. */
static u8 module_cd_all(u16 addrMB, const u16 *addrModule, int width, int height, int zdat, const char *szfiles, int total)
{
    if (!addrModule || !szfiles || total <= 0)
        return E_ARG;
    char *list = strdup(szfiles), **paths = calloc(total + 1, sizeof *paths);
    u8 code = list && paths && split_files(list, paths, total + 1) == total ? E_OK : E_ARG;
    for (int i = 0; i < total && code == E_OK; i++)
        code = module_cd_in(addrMB, addrModule[i], width, height, zdat, paths[i]);
    free(list);
    free(paths);
    return code;
}

u8 tws_Module_WriteCDAll(int hDevice, u16 addrMB, u16 *addrModule, int width, int height, int pageSize, const char *szfiles, int total, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", addrModule=%s, width=%d, height=%d, pageSize=%d, szfiles=\"%s\", total=%d, func=%s", hDevice, addrMB, DEV_WORDS(addrModule, total), width, height, pageSize, DEV_STR(szfiles), total, func ? "set" : "NULL");
    return DONE(func, module_cd_all(addrMB, addrModule, width, height, 0, szfiles, total));
}

u8 tws_Module_WriteCDAll2(int hDevice, u16 addrMB, u16 *addrModule, int width, int height, int pageSize, const char *szfiles, int total, dev_progress_cb func)
{
    BEGIN(hDevice, addrMB, DM ", addrModule=%s, width=%d, height=%d, pageSize=%d, szfiles=\"%s\", total=%d, func=%s", hDevice, addrMB, DEV_WORDS(addrModule, total), width, height, pageSize, DEV_STR(szfiles), total, func ? "set" : "NULL");
    return DONE(func, module_cd_all(addrMB, addrModule, width, height, 1, szfiles, total));
}

/* Serial number (both variants share it). */
static u8 serial_number(u16 addrMB, u16 addrModule, int bWrite, u8 *data, int len)
{
    if (!data || len < 0)
        return E_ARG;
    if (bWrite)
        uput("sn", addrMB, SUB("%u", addrModule), data, len);
    else
        uget("sn", addrMB, SUB("%u", addrModule), data, len);
    return E_OK;
}

u8 tws_Module_SerialNumber(int hDevice, u16 addrMB, u16 addrModule, int bWrite, u8 *data, int len, int colorControl)
{
    BEGIN(hDevice, addrMB, DMM ", bWrite=%d, data=%s, len=%d, colorControl=%d", hDevice, addrMB, addrModule, bWrite, bWrite ? DEV_HEX(data, len) : OUT(data, len), len, colorControl);
    return END(serial_number(addrMB, addrModule, bWrite, data, len));
}

u8 tws_Module_SerialNumber2(int hDevice, u16 addrMB, u16 addrModule, int bWrite, u8 *data, int len, int colorControl)
{
    BEGIN(hDevice, addrMB, DMM ", bWrite=%d, data=%s, len=%d, colorControl=%d", hDevice, addrMB, addrModule, bWrite, bWrite ? DEV_HEX(data, len) : OUT(data, len), len, colorControl);
    return END(serial_number(addrMB, addrModule, bWrite, data, len));
}

/* Module flash over SPI. */
u8 tws_Module_WriteBoardFlash(int hDevice, u16 addrMB, u16 addrModule, unsigned flashAddr, u8 *data, int len, int offset, int bSPIControl)
{
    BEGIN(hDevice, addrMB, DMM ", flashAddr=0x%x, data=%s, len=%d, offset=%d, bSPIControl=%d", hDevice, addrMB, addrModule, flashAddr,
          DEV_HEX(data && offset >= 0 ? data + offset : NULL, len), len, offset, bSPIControl);
    if (!data || len < 0 || offset < 0)
        return END(E_ARG);
    umem_write("mflash", addrMB, SUB("%u", addrModule), flashAddr, data + offset, len);
    return END(E_OK);
}

u8 tws_Module_ReadBoardFlash(int hDevice, u16 addrMB, u16 addrModule, unsigned flashAddr, u8 *target, int readLen, int offset, int bSPIControl)
{
    BEGIN(hDevice, addrMB, DMM ", flashAddr=0x%x, target=%s, readLen=%d, offset=%d, bSPIControl=%d", hDevice, addrMB, addrModule, flashAddr, OUT(target, readLen), readLen, offset, bSPIControl);
    if (!target || readLen < 0 || offset < 0)
        return END(E_ARG);
    umem_read("mflash", addrMB, SUB("%u", addrModule), flashAddr, target + offset, readLen);
    return END(E_OK);
}

/* Module registers: the single, read/write and batch calls share one register set. */
u8 tws_Module_WriteRegister(int hDevice, u16 addrMB, u16 addrModule, u8 regAddr, u16 val, int bSPIControl)
{
    BEGIN(hDevice, addrMB, DMM ", regAddr=0x%x, val=%u, bSPIControl=%d", hDevice, addrMB, addrModule, regAddr, val, bSPIControl);
    uput16("reg", addrMB, SUB("%u/%u", addrModule, regAddr), val);
    return END(E_OK);
}

u8 tws_Module_ReadRegister(int hDevice, u16 addrMB, u16 addrModule, u8 regAddr, u16 *val, int bSPIControl)
{
    BEGIN(hDevice, addrMB, DMM ", regAddr=0x%x, val=%s, bSPIControl=%d", hDevice, addrMB, addrModule, regAddr, OUT(val, 1), bSPIControl);
    if (!val)
        return END(E_ARG);
    val[0] = uget16("reg", addrMB, SUB("%u/%u", addrModule, regAddr));
    return END(E_OK);
}

u8 tws_Module_ReadWriteRegister(int hDevice, u16 addrMB, u16 addrModule, int bWrite, u16 regAddr, u16 *val, int bSPIControl)
{
    BEGIN(hDevice, addrMB, DMM ", bWrite=%d, regAddr=0x%x, val=%s, bSPIControl=%d", hDevice, addrMB, addrModule, bWrite, regAddr,
          bWrite ? DEV_WORDS(val, 1) : OUT(val, 1), bSPIControl);
    if (!val)
        return END(E_ARG);
    if (bWrite)
        uput16("reg", addrMB, SUB("%u/%u", addrModule, regAddr), val[0]);
    else
        val[0] = uget16("reg", addrMB, SUB("%u/%u", addrModule, regAddr));
    return END(E_OK);
}

u8 tws_Module_BatchWriteRegister2(int hDevice, u16 addrMB, u16 addrModule, u16 *regAddr, u16 *val, int nLen)
{
    BEGIN(hDevice, addrMB, DMM ", regAddr=%s, val=%s, nLen=%d", hDevice, addrMB, addrModule, DEV_WORDS(regAddr, nLen), DEV_WORDS(val, nLen), nLen);
    if (!regAddr || !val || nLen < 0)
        return END(E_ARG);
    for (int i = 0; i < nLen; i++)
        uput16("reg", addrMB, SUB("%u/%u", addrModule, regAddr[i]), val[i]);
    return END(E_OK);
}

/* OE codes: regAddr[i] pairs with val[i]; kept per kind (plain, 50 Hz, 3D, 9553 by mode). */
static u8 oe_io(const char *kind, int write, u16 addrMB, u16 addrModule, int mode, const u8 *regAddr, u16 *val, int length)
{
    if (!regAddr || !val || length < 0)
        return E_ARG;
    for (int i = 0; i < length; i++) {
        const char *sub = SUB("%u/%d/%u", addrModule, mode, regAddr[i]);
        if (write)
            uput16(kind, addrMB, sub, val[i]);
        else
            val[i] = uget16(kind, addrMB, sub);
    }
    return E_OK;
}

#define OE_ARGS DMM ", regAddr=%s, val=%s, length=%d, bSPIControl=%d"
u8 tws_Module_WriteOE(int hDevice, u16 addrMB, u16 addrModule, u8 *regAddr, u16 *val, int length, int bSPIControl)
{
    BEGIN(hDevice, addrMB, OE_ARGS, hDevice, addrMB, addrModule, DEV_HEX(regAddr, length), DEV_WORDS(val, length), length, bSPIControl);
    return END(oe_io("oe", 1, addrMB, addrModule, 0, regAddr, val, length));
}

u8 tws_Module_ReadOE(int hDevice, u16 addrMB, u16 addrModule, u8 *regAddr, u16 *val, int length, int bSPIControl)
{
    BEGIN(hDevice, addrMB, OE_ARGS, hDevice, addrMB, addrModule, DEV_HEX(regAddr, length), OUT(val, length), length, bSPIControl);
    return END(oe_io("oe", 0, addrMB, addrModule, 0, regAddr, val, length));
}

u8 tws_Module_WriteOE50Hz(int hDevice, u16 addrMB, u16 addrModule, u8 *regAddr, u16 *val, int length, int bSPIControl)
{
    BEGIN(hDevice, addrMB, OE_ARGS, hDevice, addrMB, addrModule, DEV_HEX(regAddr, length), DEV_WORDS(val, length), length, bSPIControl);
    return END(oe_io("oe50", 1, addrMB, addrModule, 0, regAddr, val, length));
}

u8 tws_Module_ReadOE50Hz(int hDevice, u16 addrMB, u16 addrModule, u8 *regAddr, u16 *val, int length, int bSPIControl)
{
    BEGIN(hDevice, addrMB, OE_ARGS, hDevice, addrMB, addrModule, DEV_HEX(regAddr, length), OUT(val, length), length, bSPIControl);
    return END(oe_io("oe50", 0, addrMB, addrModule, 0, regAddr, val, length));
}

u8 tws_Module_WriteOE3D(int hDevice, u16 addrMB, u16 addrModule, u8 *regAddr, u16 *val, int length, int bSPIControl)
{
    BEGIN(hDevice, addrMB, OE_ARGS, hDevice, addrMB, addrModule, DEV_HEX(regAddr, length), DEV_WORDS(val, length), length, bSPIControl);
    return END(oe_io("oe3d", 1, addrMB, addrModule, 0, regAddr, val, length));
}

u8 tws_Module_ReadOE3D(int hDevice, u16 addrMB, u16 addrModule, u8 *regAddr, u16 *val, int length, int bSPIControl)
{
    BEGIN(hDevice, addrMB, OE_ARGS, hDevice, addrMB, addrModule, DEV_HEX(regAddr, length), OUT(val, length), length, bSPIControl);
    return END(oe_io("oe3d", 0, addrMB, addrModule, 0, regAddr, val, length));
}

u8 tws_Module_9553WriteOE(int hDevice, u16 addrMB, u16 addrModule, u8 nMode, u8 *regAddr, u16 *val, int length)
{
    BEGIN(hDevice, addrMB, DMM ", nMode=%u, regAddr=%s, val=%s, length=%d", hDevice, addrMB, addrModule, nMode, DEV_HEX(regAddr, length), DEV_WORDS(val, length), length);
    return END(oe_io("oe9553", 1, addrMB, addrModule, nMode, regAddr, val, length));
}

u8 tws_Module_9553ReadOE(int hDevice, u16 addrMB, u16 addrModule, u8 nMode, u8 *regAddr, u16 *val, int length)
{
    BEGIN(hDevice, addrMB, DMM ", nMode=%u, regAddr=%s, val=%s, length=%d", hDevice, addrMB, addrModule, nMode, DEV_HEX(regAddr, length), OUT(val, length), length);
    return END(oe_io("oe9553", 0, addrMB, addrModule, nMode, regAddr, val, length));
}

/* MY9553 data of a module (both variants share it). */
static u8 my9553_data(u16 addrMB, u16 addrModule, u8 *buf, int nLen, int bWrite)
{
    if (!buf || nLen < 0)
        return E_ARG;
    if (bWrite)
        uput("my9553", addrMB, SUB("%u", addrModule), buf, nLen);
    else
        uget("my9553", addrMB, SUB("%u", addrModule), buf, nLen);
    return E_OK;
}

u8 tws_Module_ReadWriteMY9553Data(int hDevice, u16 addrMB, u16 addrModule, u8 *buf, int bWrite)
{
    BEGIN(hDevice, addrMB, DMM ", buf=%s, bWrite=%d", hDevice, addrMB, addrModule, bWrite ? DEV_HEX(buf, MY9553_LEN) : OUT(buf, MY9553_LEN), bWrite);
    return END(my9553_data(addrMB, addrModule, buf, MY9553_LEN, bWrite));
}

u8 tws_Module_ReadWriteMY9553Data2(int hDevice, u16 addrMB, u16 addrModule, u8 *buf, int nLen, int bWrite)
{
    BEGIN(hDevice, addrMB, DMM ", buf=%s, nLen=%d, bWrite=%d", hDevice, addrMB, addrModule, bWrite ? DEV_HEX(buf, nLen) : OUT(buf, nLen), nLen, bWrite);
    return END(my9553_data(addrMB, addrModule, buf, nLen, bWrite));
}
