/* Stand-in for the serial-port controller driver that PluginLib.LCCOMM and PluginLib.LCCOMMDll
 * load (the file name comes from their caller; this one is built as lccomm.dll): no hardware, no
 * serial port. It exports exactly the functions those wrappers bind, with the parameter lists of
 * their delegates: C# bool arrives as a 4-byte int, strings as char*, arrays as pointers.
 *
 * Every call logs its name and arguments (device.h: stdout and $DEVICE_LOG). LC_OpenDev opens
 * COM port numbers from 1 up (0, a port never set, fails); every CMD_ and TOOLS_ call returns 0
 * (success) unless an argument makes it impossible (E_ARG) or a file cannot be read or written
 * (E_FILE). File transfers report their progress to the window set with LC_MonitorProgress.
 *
 * What a write sends is kept so that the matching read returns it (zeros before any write):
 *   coefficients   CMD_WriteCoefficients[_SingleRow] fill the coefficient buffer row by row, 3
 *                  bytes (R, G, B) a pixel; CMD_ReadCoeff[s|_SingleRow] read it back (row
 *                  nRowOffset + row); CMD_WriteCoeffToE2PROM copies its first rows to the E2PROM.
 *   serial info    CMD_WriteSerialInfo keeps nRows*nCols bytes for board (nRowID, nColID);
 *                  CMD_ReadSerialInfo returns them.
 *   GAMMA          one table of 256 16-bit entries a colour (nColor 0..3, 512 bytes each):
 *                  CMD_WriteGAMMA computes a colour's table from the gamma value, CMD_WriteGAMMAEx
 *                  loads the whole table from a file, CMD_ReadGAMMA writes it to a file.
 *   MAP            CMD_WriteMAP[Ex] load the map buffer from a file, CMD_ReadMAP writes it out.
 *   FPGA           CMD_WriteFPGA keeps the file per section; CMD_FPGAMCUVersion gives 4 bytes.
 *   brightness     CMD_ReadUnitBrightness gives 4 bytes: the CMD_SetBoardBrightnessParam value,
 *                  then the CMD_SetUnitCurrent R, G, B currents.
 *   AD             CMD_WriteADfromFile loads the screen's AD values (a text file: lines of values
 *                  separated by blanks, tabs or commas), CMD_ReadADtoFile writes them back (a
 *                  nRows x nCols matrix of 0 before any write); CMD_ReadADFromBoard and
 *                  CMD_WriteAD2Board copy them from and to the board (E_ARG with nothing to
 *                  copy). TOOLS_DivideADFiles cuts a screen AD file into nRows x nCols unit
 *                  files (names in szTargetList, '|' or ';' between them), TOOLS_ComboADFiles
 *                  joins them. */
#define DEV_NAME "lccomm"
#include "../device.h"

#define COEFF_PIXEL 3  /* bytes a pixel in the coefficient buffer */
#define GAMMA_TABLE 512 /* bytes of one colour's GAMMA table (256 16-bit entries) */

/* "name(args)" on the log. */
#define CALL(fmt, ...) dev_log("%s(" fmt ")", __func__, __VA_ARGS__)
#define CALL0() dev_log("%s()", __func__)

static struct dev_window progress;
static u8 brightness[4]; /* brightness parameter, R, G, B currents */

/* A file transfer: its result, with the progress posted first. */
static u8 transfer(const char *fn, u8 code)
{
    dev_window_progress(&progress, fn, code == E_OK);
    return code;
}

/* ---- driver ---- */

int LC_Initialize(void)
{
    CALL0();
    return 1;
}

int LC_Release(void)
{
    CALL0();
    return 1;
}

int LC_OpenDev(int port)
{
    int ok = port > 0;
    dev_log("%s(port=%d) = %d", __func__, port, ok);
    return ok;
}

void LC_CloseDev(void) { CALL0(); }
void LC_Stop(void) { CALL0(); }

void LC_MonitorON(void *hwnd, unsigned msg) { CALL("hwnd=%p, msg=%u", hwnd, msg); }
void LC_MonitorOFF(void) { CALL0(); }

void LC_MonitorProgress(void *hwnd, unsigned msg, short languageID)
{
    CALL("hwnd=%p, msg=%u, languageID=%d", hwnd, msg, languageID);
    progress = (struct dev_window){hwnd, msg};
}

void LC_MonitorProgressOFF(void)
{
    CALL0();
    progress = (struct dev_window){0};
}

/* ---- display and unit settings ---- */

u8 CMD_KillDisplay(void)
{
    CALL0();
    return E_OK;
}

u8 CMD_SetDisplayPrimary(int bCorrection, u8 nPercent, u8 nColorID, u8 nPattern)
{
    CALL("bCorrection=%d, nPercent=%u, nColorID=%u, nPattern=%u", bCorrection, nPercent, nColorID, nPattern);
    return E_OK;
}

u8 CMD_SetDisplayRGB(int bCorrection, u16 wRed, u16 wGreen, u16 wBlue)
{
    CALL("bCorrection=%d, wRed=%u, wGreen=%u, wBlue=%u", bCorrection, wRed, wGreen, wBlue);
    return E_OK;
}

u8 CMD_SetHalfUnit(u8 nOffsetPixelRows)
{
    CALL("nOffsetPixelRows=%u", nOffsetPixelRows);
    return E_OK;
}

u8 CMD_SetUnitPixels(u8 nUnitRows, u8 nUnitCols, u8 nBoardRows, u8 nBoardCols)
{
    CALL("nUnitRows=%u, nUnitCols=%u, nBoardRows=%u, nBoardCols=%u", nUnitRows, nUnitCols, nBoardRows, nBoardCols);
    return E_OK;
}

u8 CMD_SetPixelShare(u8 nPixelShare, u8 nCheckMode, u8 nSingleCheckOn, u8 nGZMode, u8 nBlackMode)
{
    CALL("nPixelShare=%u, nCheckMode=%u, nSingleCheckOn=%u, nGZMode=%u, nBlackMode=%u", nPixelShare, nCheckMode, nSingleCheckOn, nGZMode, nBlackMode);
    return E_OK;
}

u8 CMD_SetUnitCurrent(u8 R, u8 G, u8 b)
{
    CALL("R=%u, G=%u, b=%u", R, G, b);
    brightness[1] = R, brightness[2] = G, brightness[3] = b;
    return E_OK;
}

u8 CMD_SetBoardBrightnessParam(u8 nValue)
{
    CALL("nValue=%u", nValue);
    brightness[0] = nValue;
    return E_OK;
}

u8 CMD_ReadUnitBrightness(u8 *buf)
{
    CALL("buf=%s", buf ? "out[4]" : "NULL");
    if (!buf)
        return E_ARG;
    memcpy(buf, brightness, sizeof brightness);
    return E_OK;
}

u8 CMD_AdjustBoardColor(u8 nTargetID, u8 nColor, u8 nSection, u16 wValue)
{
    CALL("nTargetID=%u, nColor=%u, nSection=%u, wValue=%u", nTargetID, nColor, nSection, wValue);
    return E_OK;
}

u8 CMD_SetUnitPosition(u16 x, u16 y)
{
    CALL("x=%u, y=%u", x, y);
    return E_OK;
}

/* ---- correction coefficients ---- */

static void coeff_rows(const char *kind, int first, int rows, int cols, u8 *data, int write)
{
    for (int r = 0; r < rows; r++) {
        const char *key = SUB("%s/%d", kind, first + r);
        if (write)
            dev_put(key, data + r * cols * COEFF_PIXEL, cols * COEFF_PIXEL);
        else
            dev_get(key, data + r * cols * COEFF_PIXEL, cols * COEFF_PIXEL);
    }
}

u8 CMD_WriteCoefficients_SingleRow(u8 nPixelsWidth, u8 nPixelsHeight, u8 nCurRow, u8 *pData)
{
    CALL("nPixelsWidth=%u, nPixelsHeight=%u, nCurRow=%u, pData=%s", nPixelsWidth, nPixelsHeight, nCurRow, DEV_HEX(pData, nPixelsWidth * COEFF_PIXEL));
    if (!pData || nCurRow >= nPixelsHeight)
        return E_ARG;
    coeff_rows("coeff", nCurRow, 1, nPixelsWidth, pData, 1);
    return E_OK;
}

u8 CMD_WriteCoefficients(u8 nPixelsWidth, u8 nPixelsHeight, u8 *pData)
{
    CALL("nPixelsWidth=%u, nPixelsHeight=%u, pData=%s", nPixelsWidth, nPixelsHeight, DEV_HEX(pData, nPixelsWidth * nPixelsHeight * COEFF_PIXEL));
    if (!pData)
        return E_ARG;
    coeff_rows("coeff", 0, nPixelsHeight, nPixelsWidth, pData, 1);
    return E_OK;
}

u8 CMD_WriteCoeffToE2PROM(u8 nPixelsRows)
{
    CALL("nPixelsRows=%u", nPixelsRows);
    for (int r = 0; r < nPixelsRows; r++)
        dev_copy(SUB("coeff/%d", r), SUB("e2prom/%d", r));
    return E_OK;
}

u8 CMD_ReadCoeff_SingleRow(u8 nRows, u8 nCols, u8 nRowID, u8 nRowOffset, u8 *pBuf)
{
    CALL("nRows=%u, nCols=%u, nRowID=%u, nRowOffset=%u, pBuf=%s", nRows, nCols, nRowID, nRowOffset, pBuf ? "out" : "NULL");
    if (!pBuf || nRowID >= nRows)
        return E_ARG;
    coeff_rows("coeff", nRowOffset + nRowID, 1, nCols, pBuf, 0);
    return E_OK;
}

u8 CMD_ReadCoeffs(u8 nRows, u8 nCols, u8 nRowOffset, u8 *pData)
{
    CALL("nRows=%u, nCols=%u, nRowOffset=%u, pData=%s", nRows, nCols, nRowOffset, pData ? "out" : "NULL");
    if (!pData)
        return E_ARG;
    coeff_rows("coeff", nRowOffset, nRows, nCols, pData, 0);
    return E_OK;
}

/* ---- serial info of a board ---- */

u8 CMD_WriteSerialInfo(u8 nRowID, u8 nColID, u8 nRows, u8 nCols, u8 *pData)
{
    CALL("nRowID=%u, nColID=%u, nRows=%u, nCols=%u, pData=%s", nRowID, nColID, nRows, nCols, DEV_HEX(pData, nRows * nCols));
    if (!pData)
        return E_ARG;
    dev_put(SUB("serial/%u/%u", nRowID, nColID), pData, nRows * nCols);
    return E_OK;
}

u8 CMD_ReadSerialInfo(u8 nRowID, u8 nColID, u8 *pData)
{
    CALL("nRowID=%u, nColID=%u, pData=%s", nRowID, nColID, pData ? "out" : "NULL");
    if (!pData)
        return E_ARG;
    const char *key = SUB("serial/%u/%u", nRowID, nColID);
    dev_get(key, pData, dev_get(key, NULL, 0));
    return E_OK;
}

u8 CMD_I2CCheck(u8 nRowID, u8 nColID)
{
    CALL("nRowID=%u, nColID=%u", nRowID, nColID);
    return E_OK;
}

/* ---- GAMMA, MAP, FPGA ---- */

u8 CMD_WriteGAMMA(u8 nColor, float fGamma)
{
    CALL("nColor=%u, fGamma=%g", nColor, fGamma);
    u8 table[GAMMA_TABLE];
    if (nColor > 3 || dev_gamma_table(8, fGamma, table) < 0)
        return E_ARG;
    int len = dev_get("gamma", NULL, 0), need = (nColor + 1) * GAMMA_TABLE;
    u8 *all = calloc(1, len > need ? len : need);
    if (!all)
        return E_ARG;
    dev_get("gamma", all, len);
    memcpy(all + nColor * GAMMA_TABLE, table, GAMMA_TABLE);
    dev_put("gamma", all, len > need ? len : need);
    free(all);
    return E_OK;
}

u8 CMD_WriteGAMMAEx(const char *file)
{
    CALL("file=\"%s\"", DEV_STR(file));
    return transfer(__func__, dev_put_file("gamma", file) == 0 ? E_OK : E_FILE);
}

u8 CMD_ReadGAMMA(const char *szPath)
{
    CALL("szPath=\"%s\"", DEV_STR(szPath));
    return transfer(__func__, dev_get_file("gamma", szPath, 4 * GAMMA_TABLE) == 0 ? E_OK : E_FILE);
}

u8 CMD_WriteMAP(const char *szPath)
{
    CALL("szPath=\"%s\"", DEV_STR(szPath));
    return transfer(__func__, dev_put_file("map", szPath) == 0 ? E_OK : E_FILE);
}

u8 CMD_WriteMAPEx(const char *file)
{
    CALL("file=\"%s\"", DEV_STR(file));
    return transfer(__func__, dev_put_file("map", file) == 0 ? E_OK : E_FILE);
}

u8 CMD_ReadMAP(const char *szPath, u8 npacketTotal)
{
    CALL("szPath=\"%s\", npacketTotal=%u", DEV_STR(szPath), npacketTotal);
    return transfer(__func__, dev_get_file("map", szPath, 0) == 0 ? E_OK : E_FILE);
}

u8 CMD_WriteFPGA(const char *szPath, u8 nSection)
{
    CALL("szPath=\"%s\", nSection=%u", DEV_STR(szPath), nSection);
    return transfer(__func__, dev_put_file(SUB("fpga/%u", nSection), szPath) == 0 ? E_OK : E_FILE);
}

u8 CMD_FPGAMCUVersion(u8 *buf)
{
    CALL("buf=%s", buf ? "out[4]" : "NULL");
    if (!buf)
        return E_ARG;
    for (int i = 0; i < 4; i++) /* FPGA major, minor, MCU major, minor */
        buf[i] = (u8)(i % 2 ? 0 : 1);
    return E_OK;
}

/* ---- AD values ---- */

u8 CMD_SetUnitAutoLoadAD(u8 nValue)
{
    CALL("nValue=%u", nValue);
    return E_OK;
}

u8 CMD_ReadADFromBoard(void)
{
    CALL0();
    return dev_copy("board/ad", "ad") == 0 ? E_OK : E_ARG;
}

u8 CMD_WriteAD2Board(void)
{
    CALL0();
    return dev_copy("ad", "board/ad") == 0 ? E_OK : E_ARG;
}

u8 CMD_WriteADfromFile(const char *file, int rows, int cols)
{
    CALL("file=\"%s\", rows=%d, cols=%d", DEV_STR(file), rows, cols);
    return transfer(__func__, dev_put_file("ad", file) == 0 ? E_OK : E_FILE);
}

/* A text matrix: lines of values separated by blanks, tabs or commas. */
struct matrix {
    char *text;
    char **cell;
    int rows, cols;
    char sep;
};

static void matrix_free(struct matrix *m)
{
    free(m->text);
    free(m->cell);
    memset(m, 0, sizeof *m);
}

/* Reads path into m. Returns E_OK, E_FILE (unreadable) or E_ARG (lines of unequal length). */
static u8 matrix_read(struct matrix *m, const char *path)
{
    memset(m, 0, sizeof *m);
    if (dev_put_file("matrix", path) != 0)
        return E_FILE;
    int len = dev_get("matrix", NULL, 0), cap = 64, n = 0;
    m->text = calloc(1, len + 1);
    m->cell = malloc(cap * sizeof *m->cell);
    if (!m->text || !m->cell)
        return matrix_free(m), E_ARG;
    dev_get("matrix", m->text, len);
    dev_del("matrix");
    m->sep = strchr(m->text, ',') ? ',' : strchr(m->text, '\t') ? '\t' : ' ';
    char *save = NULL;
    for (char *line = strtok_r(m->text, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save)) {
        int cols = 0;
        char *in = NULL;
        for (char *v = strtok_r(line, " \t,", &in); v; v = strtok_r(NULL, " \t,", &in), cols++) {
            if (n == cap) {
                char **more = realloc(m->cell, (cap *= 2) * sizeof *m->cell);
                if (!more)
                    return matrix_free(m), E_ARG;
                m->cell = more;
            }
            m->cell[n++] = v;
        }
        if (cols == 0)
            continue;
        if (m->rows && cols != m->cols)
            return matrix_free(m), E_ARG;
        m->cols = cols, m->rows++;
    }
    return E_OK;
}

/* Writes rows x cols values, taken by at(row, col), to path with sep between them. */
static u8 matrix_write(const char *path, int rows, int cols, char sep, const char *(*at)(void *, int, int), void *ctx)
{
    char p[DEV_PATH];
    FILE *f = path && *path ? fopen(dev_path(p, path), "wb") : NULL;
    if (!f)
        return E_FILE;
    for (int r = 0; r < rows; r++)
        for (int c = 0; c < cols; c++)
            fprintf(f, "%s%s", at(ctx, r, c), c + 1 < cols ? (char[2]){sep, 0} : "\r\n");
    return fclose(f) == 0 ? E_OK : E_FILE;
}

static const char *zero_at(void *ctx, int r, int c)
{
    return "0";
}

u8 CMD_ReadADtoFile(const char *file, int nRows, int nCols, int nOffset)
{
    CALL("file=\"%s\", nRows=%d, nCols=%d, nOffset=%d", DEV_STR(file), nRows, nCols, nOffset);
    if (dev_has("ad"))
        return transfer(__func__, dev_get_file("ad", file, 0) == 0 ? E_OK : E_FILE);
    return transfer(__func__, nRows > 0 && nCols > 0 ? matrix_write(file, nRows, nCols, '\t', zero_at, NULL) : E_ARG);
}

struct part {
    struct matrix *m;
    int row, col;
};

static const char *part_at(void *ctx, int r, int c)
{
    struct part *p = ctx;
    return p->m->cell[(p->row + r) * p->m->cols + p->col + c];
}

u8 TOOLS_DivideADFiles(short nRows, short nCols, const char *szSrc, const char *szTargetList)
{
    CALL("nRows=%d, nCols=%d, szSrc=\"%s\", szTargetList=\"%s\"", nRows, nCols, DEV_STR(szSrc), DEV_STR(szTargetList));
    int want = nRows * nCols;
    struct matrix m;
    char *list = strdup(szTargetList ? szTargetList : ""), **names = calloc(want > 0 ? want + 1 : 1, sizeof *names);
    u8 code = E_ARG;
    if (list && names && want > 0 && split_files(list, names, want + 1) == want && (code = matrix_read(&m, szSrc)) == E_OK) {
        if (m.rows % nRows || m.cols % nCols)
            code = E_ARG;
        for (int i = 0; i < want && code == E_OK; i++) {
            struct part p = {&m, i / nCols * (m.rows / nRows), i % nCols * (m.cols / nCols)};
            code = matrix_write(names[i], m.rows / nRows, m.cols / nCols, m.sep, part_at, &p);
        }
        matrix_free(&m);
    }
    free(list);
    free(names);
    return transfer(__func__, code);
}

struct whole {
    struct matrix *units;
    int nCols, rows, cols;
};

static const char *whole_at(void *ctx, int r, int c)
{
    struct whole *w = ctx;
    struct matrix *u = &w->units[r / w->rows * w->nCols + c / w->cols];
    return u->cell[r % w->rows * u->cols + c % w->cols];
}

u8 TOOLS_ComboADFiles(short nRows, short nCols, const char *szFiles, const char *szOutFile)
{
    CALL("nRows=%d, nCols=%d, szFiles=\"%s\", szOutFile=\"%s\"", nRows, nCols, DEV_STR(szFiles), DEV_STR(szOutFile));
    int want = nRows * nCols, read = 0;
    char *list = strdup(szFiles ? szFiles : ""), **names = calloc(want > 0 ? want + 1 : 1, sizeof *names);
    struct matrix *units = calloc(want > 0 ? want : 1, sizeof *units);
    u8 code = E_ARG;
    if (list && names && units && want > 0 && split_files(list, names, want + 1) == want) {
        code = E_OK;
        for (; read < want && code == E_OK; read++)
            if ((code = matrix_read(&units[read], names[read])) == E_OK && (units[read].rows != units[0].rows || units[read].cols != units[0].cols))
                code = E_ARG; /* every unit the same size */
        struct whole w = {units, nCols, units[0].rows, units[0].cols};
        if (code == E_OK)
            code = matrix_write(szOutFile, nRows * w.rows, nCols * w.cols, units[0].sep, whole_at, &w);
    }
    for (int i = 0; i < read; i++)
        matrix_free(&units[i]);
    free(units);
    free(list);
    free(names);
    return transfer(__func__, code);
}
