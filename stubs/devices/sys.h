/* The sys_ exports that the device-library stand-ins tws.dll, ValdetroTW30.dll and ValdetroTW.dll
 * share (DorreDorOper, TW30Communication and TWCommunication bind them with the same parameter
 * lists): library life, per-device monitor, timing, open and close (the handles device.h's
 * DEV_HANDLES checks), the correction-file merge and divide, the log switch. Include once, after
 * device.h. */
#ifndef SYS_H
#define SYS_H

int sys_Initial(void)
{
    dev_log("%s()", __func__);
    return 1;
}

void sys_Release(void)
{
    dev_log("%s()", __func__);
}

void sys_Monitor(int device, dev_monitor_cb func)
{
    dev_log("%s(device=%d, func=%s)", __func__, device, func ? "set" : "NULL");
    dev_set_monitor(device, func);
}

void sys_PacketDelay(int device, int delay)
{
    dev_log("%s(device=%d, delay=%d)", __func__, device, delay);
}

void sys_SendWait(int device, int delay)
{
    dev_log("%s(device=%d, delay=%d)", __func__, device, delay);
}

/* nType 0 is a serial port (nLocalport, baudRate), anything else the network (szIP, ports); the
 * handle's target is the port ("COM<n>") or the IP. */
int sys_OpenDev(int nType, int nLocalport, int nRemotePort, const char *szIP, int baudRate)
{
    char port[16];
    int id = -1;
    snprintf(port, sizeof port, "COM%d", nLocalport);
    if (nType == 0 ? nLocalport > 0 : szIP && *szIP)
        id = dev_connect(nType == 0 ? port : szIP);
    dev_log("%s(nType=%d, nLocalport=%d, nRemotePort=%d, szIP=\"%s\", baudRate=%d) = %d", __func__,
            nType, nLocalport, nRemotePort, DEV_STR(szIP), baudRate, id);
    return id;
}

void sys_CloseDev(int hDevice)
{
    dev_log("%s(hDevice=%d)", __func__, hDevice);
    dev_disconnect(hDevice);
}

void sys_Stop(int hDevice)
{
    dev_log("%s(hDevice=%d)", __func__, hDevice);
    dev_stop(hDevice);
}

/* Joins the module files into the cabinet file, each in its area (dev_merge_files: framed ones
 * without their frames); defaultV (header flags; the callers pass 18 bytes) is only logged. */
u8 sys_CorrectionFile_merge(u8 nRows, u8 nCols, u8 nModulePixelWidth, u8 nModulePixelHeight, u8 *defaultV, const char *szfiles, const char *szOutfile)
{
    dev_log("%s(nRows=%u, nCols=%u, nModulePixelWidth=%u, nModulePixelHeight=%u, defaultV=%s, szfiles=\"%s\", szOutfile=\"%s\")",
            __func__, nRows, nCols, nModulePixelWidth, nModulePixelHeight, DEV_HEX(defaultV, 18),
            DEV_STR(szfiles), DEV_STR(szOutfile));
    u8 code = dev_merge_files(nRows, nCols, nModulePixelWidth, nModulePixelHeight, szfiles, szOutfile);
    dev_log("%s = %u", __func__, code);
    return code;
}

#ifndef TW_LIB /* the older TW library divides differently: tw30/tw30.c */
/* Cuts the cabinet file into its modules' areas (dev_divide_file). */
u8 sys_CorrectionFile_divide(int nRows, int nCols, int cabinetWidth, int cabinetHeight, const char *szSrcFile, const char *targetFolder)
{
    dev_log("%s(nRows=%d, nCols=%d, cabinetWidth=%d, cabinetHeight=%d, szSrcFile=\"%s\", targetFolder=\"%s\")",
            __func__, nRows, nCols, cabinetWidth, cabinetHeight, DEV_STR(szSrcFile), DEV_STR(targetFolder));
    u8 code = dev_divide_file(nRows, nCols, cabinetWidth, cabinetHeight, szSrcFile, targetFolder);
    dev_log("%s = %u", __func__, code);
    return code;
}

void sys_WriteLog(int bOn)
{
    dev_log("%s(bOn=%d)", __func__, bOn);
}
#endif

#endif
