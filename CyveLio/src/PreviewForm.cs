/*
 * Shows a preview of an LED wall made of cabinets and their modules, draws it into one offscreen
 * bitmap, copies that bitmap onto the form, and lets the user pick seam edges and change their
 * values. The layout passes store each cabinet's and module's Region and edge end points while
 * they draw. Hit tests, hover labels and click selection later read those stored points, so a
 * DrawPreview must run before any mouse lookup. Picked edges collect in selectObject, which arrow
 * keys, the value dialog and the select-all and cancel buttons change. Device work runs on worker
 * threads that open a modal progress dialog on the form's thread, report through Invoke and close
 * it in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanguageLib;
using LorsaBex;
using TWishEdgModel_9553;
using System.Runtime.InteropServices;
using DorreDor;
using System.IO;
using System.Threading;
using PluginLib;
using System.Diagnostics;
using DevComponents.DotNetBar;
using CyveLio.Properties;

namespace CyveLio
{
    public partial class PreviewForm : BaseFormV2
    {
        /// <summary>
        /// Language code read once when the form is built. Load uses it to pick the translation
        /// file before ChangeLanguage sets the control texts.
        /// </summary>
        private string lang = MultiLanguage.ReadDefaultLanguage();
        public Form1 EdgBrightForm = null;
        /// <summary>
        /// The wall description: players, outputs, cabinets, gray settings, the lock flag and the
        /// stored window location. Drawing, hit tests and selection read only Players[0]. The
        /// constructor that takes formData stores it before anything sizes or draws from it.
        /// </summary>
        public FormData _formData = null;
        /// <summary>
        /// While Shift is held, clicks and hover labels cover only the module under the cursor and
        /// skip the facing edge of its neighbour.
        /// </summary>
        private bool shiftKey = false;
        /// <summary>
        /// While Ctrl is held, a click toggles the edges it hits in and out of the selection
        /// instead of replacing the selection.
        /// </summary>
        private bool ctrKey = false;
        /// <summary>
        /// Set by ProcessCmdKey or KeyDown, cleared by the other arrow key or on KeyUp.
        /// ModifySelectData reads it to step the selection up by 0.1.
        /// </summary>
        private bool upKey = false;
        /// <summary>
        /// Counterpart of upKey: it makes ModifySelectData step the selection down by 0.1, stopping
        /// at 0.
        /// </summary>
        private bool downKey = false;
        private bool altKey = false;
        private bool allHline = false;
        private bool allVline = false;
        /// <summary>
        /// Milliseconds. The device helpers wait this long after asking for the progress dialog,
        /// and again after showing a failure message, before the dialog closes.
        /// </summary>
        private const int DOWN_FINISH_SLEEP = 1000;
        /// <summary>
        /// Device library handed in by the constructor. It reads and writes calibration data,
        /// rescales files, switches calibration on and off, and stops a running job.
        /// </summary>
        private calibration54Lib30 m_DLL;
        /// <summary>
        /// Wraps ShowProgress. It is passed to the library's read and write calls so their progress
        /// reaches the open dialog.
        /// </summary>
        private ProgressCallBackByDevice m_progressCallBack;
        /// <summary>
        /// The progress dialog currently open, or the last one shown. Each ShowProcessBar call
        /// replaces it.
        /// </summary>
        private SendEdgDataProgress myProcessBar = null;
        /// <summary>
        /// Delegate to the current dialog's Increase. It stays null until the first dialog opens,
        /// and ShowProgress checks for that.
        /// </summary>
        private SendEdgDataProgress.IncreaseHandle myIncrease;
        /// <summary>
        /// Delegate to the current dialog's CloseProgress. The device helpers call it in finally.
        /// </summary>
        private SendEdgDataProgress.CloseHandler closeProgress;

        /// <summary>
        /// Owner form. After a write or a restore the worker threads call its InitDataInterface
        /// through Invoke, so it must be set before either runs.
        /// </summary>
        public Form1 ParentForm { get; set; }

        /// <summary>
        /// Path of the working copy "&lt;sn&gt;tmp.sdat". A read sets it, and each cabinet pass of
        /// a write sets it again.
        /// </summary>
        public string tmpsource = null;

        public double numpercent;
        /// <summary>
        /// Label offsets in pixels. A right-edge value starts 35 px left of the right line so the
        /// text stays inside the module. Example: left 64 and width 63 give x 92.
        /// </summary>
        private int leftMargin = 35;
        /// <summary>
        /// A left-edge value starts 5 px right of the left line, inside the module.
        /// </summary>
        private int rightMargin = 5;
        /// <summary>
        /// A bottom-edge value starts 15 px above the bottom line.
        /// </summary>
        private int topMargin = 15;
        /// <summary>
        /// A top-edge value starts 5 px below the top line.
        /// </summary>
        private int bottomMargin = 5;
        /// <summary>
        /// Width in pixels of the hit zone inside each edge. It is also how far beyond an edge the
        /// code probes to find the neighbouring module or cabinet.
        /// </summary>
        private int margin = 25;
        /// <summary>
        /// Divisor for the cabinet edge shading. The 110 here is only a starting value, because
        /// Load recomputes it from StartGray.
        /// </summary>
        private double MaxPercent = 110;
        /// <summary>
        /// Base colour for the module edge shading. Load sets it to the same StartGray grey that
        /// DrawPreview clears the bitmap with.
        /// </summary>
        public Color BackgroundColor = Color.White;
        /// <summary>
        /// Picks the red outline view instead of the value shading, and also turns on the top-left
        /// coordinate.
        /// </summary>
        public bool ShowSplitLine { get; set; }
        /// <summary>
        /// Red, used for outlines and for ring edges in the split-line view.
        /// </summary>
        readonly private Color _splitLineColor = Color.Red;
        readonly private Color _percentColor = Color.Gray;
        readonly private Color _selectColor = Color.Red;
        /// <summary>
        /// True while a WASD key nudges the window. KeyUp of any of those keys clears it.
        /// </summary>
        private bool _showLtCordinate = false;
        /// <summary>
        /// Last hover position in client pixels. MouseMove sets it and MouseLeave moves it off the
        /// wall.
        /// </summary>
        Point _mouseLocation;
        /// <summary>
        /// Where the left button went down, in client coordinates. MouseMove subtracts it from the
        /// cursor position while dragging.
        /// </summary>
        private Point _mPoint = new Point();
        /// <summary>
        /// Gray computed from StartGray at the start of each DrawPreview. It is the clear colour
        /// and the base for the cabinet edge shading.
        /// </summary>
        private Color _tmpBackgroundColor;
        /// <summary>
        /// The selected edges. A plain click, the cancel button and Reset clear it, and select-all
        /// rebuilds it. Each entry holds an edge's end points, its value object, and the side its
        /// label goes on.
        /// </summary>
        IList<EdgLineLocation> selectObject = new List<EdgLineLocation>();
        /// <summary>
        /// Offscreen canvas that every drawing helper paints into through Graphics.FromImage. The
        /// constructors and Reset replace it with one of the preview size.
        /// </summary>
        private Bitmap bmp = new Bitmap(1, 1);
        #region 预览
        /// <summary>
        /// Preview size computed in the constructor. It sizes the bitmap and centres the progress
        /// bar.
        /// </summary>
        private Size screenSize;
        /// <summary>
        /// Screen position of the cursor at the last toolbar drag step.
        /// </summary>
        private Point pt = new Point();
 
        /// <summary>
        /// Preview size in pixels. The width is the sum, over all outputs, of each cabinet column's
        /// module count times module pixel width. The height uses only the first output's cabinet
        /// rows. One module is added on every side for the ring of neighbour modules drawn around
        /// each cabinet. Example: ModuleWidth 4, ModulePixelWidth 64, two outputs of 3 columns:
        /// width = 6*4*64 + 2*64 = 1664.
        /// </summary>
        private Size GetScreenSize()
        {
            int width = 0;
            int height = 0;
            // Reads only Players[0]. The height below indexes Outputs[0], so at least one output
            // must exist.
            for (int i = 0; i < _formData.Players[0].Outputs.Count; i++)
            {
                Output output = _formData.Players[0].Outputs[i];
                for (int j = 0; j < output.CabinateColumnCount; j++)
                {
                    // Each cabinet column adds the unit type's ModuleWidth modules, whatever that
                    // cabinet's own ModuleColumnCount is. This matches the column step the layout
                    // methods use.
                    width += _formData.Players[0].UnitType.ModuleWidth * _formData.Players[0].UnitType.ModulePixelWidth;
                }
            }

            height = _formData.Players[0].Outputs[0].CabinateRowCount * _formData.Players[0].UnitType.ModuleHeight * _formData.Players[0].UnitType.ModulePixelHeight;
            // Adds one module width on the left and one on the right. The drawing code places
            // cabinets starting at x = ModulePixelWidth for this reason.
            width += _formData.Players[0].UnitType.ModulePixelWidth * 2;
            height += _formData.Players[0].UnitType.ModulePixelHeight * 2;
            return new Size(width, height);
        }
        /// <summary>
        /// 显示被选中模组或机柜及其拼缝数据
        /// </summary>
        private void DrawSelectedCabinate()
        {
            // Writes each selected edge's value in red, with one decimal, into bmp. WordLocation
            // picks the side. Left puts the text 35 px left of the edge, halfway down. Right puts
            // it 5 px right of the edge. Top puts it 15 px above the end point, centred. Bottom
            // puts it 5 px below the start, centred. Example: an edge from (64,32) to (64,63) with
            // Right puts its text at (69,47).
            Graphics g = Graphics.FromImage(bmp);
            Brush brush = new SolidBrush(_selectColor);
            Pen p = new Pen(brush);
            Font font = new Font("宋体", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            for (int i = 0; i < selectObject.Count; i++)
            {
                EdgLineLocation edg = selectObject[i];
                Point start = edg.Start;
                Point end = edg.End;

                switch (edg.WordLocation)
                {
                    case WordLocation.Left:
                        g.DrawString(edg.Line.HGray.ToString("F1"), font, brush, edg.Start.X - leftMargin, edg.Start.Y + (edg.End.Y - edg.Start.Y) / 2);
                        break;
                    case WordLocation.Right:
                        g.DrawString(edg.Line.HGray.ToString("F1"), font, brush, edg.Start.X + rightMargin, edg.Start.Y + (edg.End.Y - edg.Start.Y) / 2);
                        break;
                    case WordLocation.Top:
                        g.DrawString(edg.Line.HGray.ToString("F1"), font, brush, edg.Start.X + (edg.End.X - edg.Start.X) / 2, edg.End.Y - topMargin);
                        break;
                    case WordLocation.Bottom:
                        g.DrawString(edg.Line.HGray.ToString("F1"), font, brush, edg.Start.X + (edg.End.X - edg.Start.X) / 2, edg.Start.Y + bottomMargin);
                        break;
                }
            }
            g.Dispose();
        }
        /// <summary>
        /// Identical to DrawSelectedCabinate. Each selected edge's value is drawn beside it, offset
        /// according to WordLocation.
        /// </summary>
        private void DrawSelectedModule()
        {
            // Runs in module mode. It draws into bmp, so the labels appear when DrawPreview copies
            // the bitmap to the form.
            Graphics g = Graphics.FromImage(bmp);
            Brush brush = new SolidBrush(_selectColor);
            Pen p = new Pen(brush);
            Font font = new Font("宋体", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            for (int i = 0; i < selectObject.Count; i++)
            {
                EdgLineLocation edg = selectObject[i];
                Point start = edg.Start;
                Point end = edg.End;

                switch (edg.WordLocation)
                {
                    case WordLocation.Left:
                        g.DrawString(edg.Line.HGray.ToString("F1"), font, brush, edg.Start.X - leftMargin, edg.Start.Y + (edg.End.Y - edg.Start.Y) / 2);
                        break;
                    case WordLocation.Right:
                        g.DrawString(edg.Line.HGray.ToString("F1"), font, brush, edg.Start.X + rightMargin, edg.Start.Y + (edg.End.Y - edg.Start.Y) / 2);
                        break;
                    case WordLocation.Top:
                        g.DrawString(edg.Line.HGray.ToString("F1"), font, brush, edg.Start.X + (edg.End.X - edg.Start.X) / 2, edg.End.Y - topMargin);
                        break;
                    case WordLocation.Bottom:
                        g.DrawString(edg.Line.HGray.ToString("F1"), font, brush, edg.Start.X + (edg.End.X - edg.Start.X) / 2, edg.Start.Y + bottomMargin);
                        break;
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// Labels are drawn only in cabinet or module mode. Any other EdgState draws nothing.
        /// </summary>
        private void DrawSelectedObject(Bitmap bmp)
        {
            #region 绘制选中模组百分比
            if (_formData.Players[0].EdgState == TWishEdgModel_9553.EdgState.Cabinate)
            {
                DrawSelectedCabinate();
            }
            else if (_formData.Players[0].EdgState == TWishEdgModel_9553.EdgState.Module)
            {
                DrawSelectedModule();
            }
            #endregion
        }
        /// <summary>
        /// 绘制模组拼缝分割线
        /// </summary>
        private void DrawCabinateBorder()
        {
            // Lays out every cabinet of Players[0] and outlines it in red. Each cabinet's Region
            // and its eight edge end points are stored on the cabinet, and
            // GetCabinateWithCordinate and the cabinet hover labels read them later. Placement
            // starts one module in from the top-left corner, inside the border of one module that
            // GetScreenSize reserves.
            Player player = _formData.Players[0];
            UnitTypeV2 unitType = player.UnitType;
            int pixelWidth = unitType.ModulePixelWidth;
            int pixelHeight = unitType.ModulePixelHeight;
            for (int i = 0; i < player.OutputCount; i++)
            {
                Output output = player.GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    Rectangle rect = new Rectangle();
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cb = output.GetCabinate(j, k);
                        // The outline's size follows this cabinet's own module counts, minus one
                        // pixel. The step to the next position uses the unit type's ModuleWidth
                        // and ModuleHeight. Example: 4 columns of 64 px give a width of 255, an
                        // outline that covers 256 pixels.
                        rect.Width = cb.ModuleColumnCount * unitType.ModulePixelWidth - 1;
                        rect.Height = cb.ModuleRowCount * unitType.ModulePixelHeight - 1;
                        rect.X = pixelWidth; rect.Y = pixelHeight;
                        cb.Region = rect;
                        // The corner points come in pairs. Left1 and Top1 are the top-left corner,
                        // Top2 and Right1 the top-right, Left2 and Bottom1 the bottom-left, Right2
                        // and Bottom2 the bottom-right. Example: a 255x127 rect at (64,32) gives
                        // Right2 = (319,159).
                        cb.Left1 = new Point(pixelWidth, pixelHeight);
                        cb.Left2 = new Point(pixelWidth, rect.Height + pixelHeight);
                        cb.Top1 = new Point(pixelWidth, pixelHeight);
                        cb.Top2 = new Point(pixelWidth + rect.Width, pixelHeight);
                        cb.Right1 = new Point(pixelWidth + rect.Width, pixelHeight);
                        cb.Right2 = new Point(pixelWidth + rect.Width, pixelHeight + rect.Height);
                        cb.Bottom1 = new Point(pixelWidth, pixelHeight + rect.Height);
                        cb.Bottom2 = new Point(pixelWidth + rect.Width, pixelHeight + rect.Height);
                        // x moves on before DrawCabinate runs. The outline is still right, because
                        // it uses cb.Region, which is already stored.
                        pixelWidth += unitType.ModuleWidth * unitType.ModulePixelWidth;
                        DrawCabinate(cb);
                    }
                    pixelHeight += unitType.ModuleHeight * unitType.ModulePixelHeight;
                    // Steps back over the row just laid out, so the next cabinet row starts at
                    // this output's first column. Example: 3 columns of 4x64 px move x back by
                    // 768.
                    pixelWidth -= output.CabinateColumnCount * unitType.ModuleWidth * unitType.ModulePixelWidth;
                }
                // Each output restarts at the top row, right of the output before it, so outputs
                // are laid side by side, never stacked.
                pixelHeight = unitType.ModulePixelHeight;
                // Moves x to the first column of the next output, so outputs sit side by side.
                pixelWidth += output.CabinateColumnCount * unitType.ModuleWidth * unitType.ModulePixelWidth;
            }
        }
        /// <summary>
        /// 绘制模组分割线
        /// </summary>
        private void DrawModuleBorder()
        {
            // Lays out every module of every cabinet and draws the red split-line view. A ring of
            // neighbour cells, one module wide, is laid out around each cabinet. Real modules get
            // full outlines, and ring cells draw only the edge that faces the cabinet.
            // GetModuleWithCordinate and the selection code read the Regions and edge points
            // stored here.
            Player player = _formData.Players[0];
            UnitTypeV2 unitType = player.UnitType;
            // These start at 0 because the cabinet's top-left ring cell goes there. The first real
            // module then lands one pitch further in, where the cabinet layout starts. Example:
            // with pitch 64x32, cabinet (0,0) has its ring cell at (0,0) and its module (0,0) at
            // (64,32).
            int pixelWidth = 0;
            int pixelHeight = 0;
            int outputLeft = 0;
            for (int i = 0; i < player.OutputCount; i++)
            {
                Output output = player.GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cb = output.GetCabinate(j, k);
                        // The cabinet's ring starts one module left of and above its own place, so
                        // cabinets lie side by side, each output right of the one before it.
                        int left = outputLeft + k * unitType.ModuleWidth * unitType.ModulePixelWidth;
                        // One cabinet's ring cells fall on the same pixels as the outer modules of
                        // the cabinet beside it. Example: with 4 modules of 64 px, cabinet 1's
                        // left ring cell starts at x 256, where cabinet 0's fourth module starts
                        // (64 + 3*64). GetModuleWithCordinate returns whichever of the two it
                        // finds first.
                        pixelWidth = left;
                        // Rows don't use outputLeft, because outputs sit side by side at the same
                        // height.
                        pixelHeight = j * unitType.ModuleHeight * unitType.ModulePixelHeight;
                        // i1 and j1 run from -1 to Count inclusive. cb.GetModule must therefore
                        // return a module for the ring positions too, because its Region and edge
                        // points are written unconditionally.
                        for (int i1 = -1; i1 < cb.ModuleRowCount + 1; i1++)//行
                        {
                            Rectangle rect = new Rectangle();
                            for (int j1 = -1; j1 < cb.ModuleColumnCount + 1; j1++)//列
                            {
                                Module module = cb.GetModule(i1, j1);
                                // Width and height are one pixel less than the pitch, so inclusive
                                // hit tests on neighbouring modules never share a pixel. Example:
                                // pitch 64 gives module 0 on x 0..63 and module 1 on x 64..127.
                                rect.Width = unitType.ModulePixelWidth - 1;
                                rect.Height = unitType.ModulePixelHeight - 1;
                                // The cell goes at the running pixelWidth. That value moves one
                                // pitch after each cell and returns to left at the end of each
                                // row.
                                rect.X = pixelWidth; rect.Y = pixelHeight;
                                module.Region = rect;
                                module.Left1 = new Point(pixelWidth, pixelHeight);
                                module.Left2 = new Point(pixelWidth, rect.Height + pixelHeight);
                                module.Top1 = new Point(pixelWidth, pixelHeight);
                                module.Top2 = new Point(pixelWidth + rect.Width, pixelHeight);
                                module.Right1 = new Point(pixelWidth + rect.Width, pixelHeight);
                                module.Right2 = new Point(pixelWidth + rect.Width, pixelHeight + rect.Height);
                                module.Bottom1 = new Point(pixelWidth, pixelHeight + rect.Height);
                                module.Bottom2 = new Point(pixelWidth + rect.Width, pixelHeight + rect.Height);
                                pixelWidth += unitType.ModulePixelWidth;
                                // Only real cells get a full outline. Ring cells, with index -1 or
                                // Count on either axis, are skipped here and get at most one
                                // facing edge below.
                                if (i1 != -1 && j1 != -1 && i1 < cb.ModuleRowCount && j1 < cb.ModuleColumnCount)
                                {
                                    DrawModule(module);
                                }
                                // Left ring column: its right edge (flag 3) is the seam with the
                                // cabinet's first column. Corner cells (i1 -1 or Count) are
                                // skipped.
                                if (j1 == -1 && i1 != -1 && i1 < cb.ModuleRowCount)
                                {
                                    InitModuleEdgLine(module, 3, true);
                                }
                                // Top ring row: its bottom edge (flag 1) faces the cabinet.
                                if (i1 == -1 && j1 != -1 && j1 < cb.ModuleColumnCount)
                                {
                                    InitModuleEdgLine(module, 1, true);
                                }
                                // Right ring column: its left edge (flag 2) faces the cabinet.
                                if (j1 == cb.ModuleColumnCount && i1 != -1 && i1 != cb.ModuleRowCount)
                                {
                                    InitModuleEdgLine(module, 2, true);
                                }
                                // Bottom ring row: its top edge (flag 0) faces the cabinet.
                                if (i1 == cb.ModuleRowCount && j1 != -1 && j1 != cb.ModuleColumnCount)
                                {
                                    InitModuleEdgLine(module, 0, true);
                                }
                            }
                            // The next row starts one pitch lower, back at the cabinet's ring
                            // column.
                            pixelHeight += unitType.ModulePixelHeight;
                            pixelWidth = left;
                        }
                    }
                }
                // The next output starts right of this one's full column span, so its cabinets and
                // rings follow with no gap. Example: 3 columns of 4x64 px add 768.
                outputLeft += output.CabinateColumnCount * unitType.ModuleWidth * unitType.ModulePixelWidth;
            }
        }
        private void DrawLine(Point p1, Point p2)
        {
            Graphics g = Graphics.FromImage(bmp);
            Brush brush = new SolidBrush(_splitLineColor);
            Pen p = new Pen(brush);
            g.DrawLine(p, p1, p2);
            p.Dispose();
            brush.Dispose();
            g.Dispose();
        }
        /// <summary>
        /// Red outline of the module's Region. DrawRectangle covers Width+1 by Height+1 pixels, so
        /// a region one pixel short of the pitch gives outlines that touch their neighbours without
        /// overlapping. Example: width 63 at x 64 covers x 64..127.
        /// </summary>
        private void DrawModule(Module module)
        {
            Graphics g = Graphics.FromImage(bmp);
            Brush brush = new SolidBrush(_splitLineColor);
            Pen p = new Pen(brush);
            g.DrawRectangle(p, module.Region);
            p.Dispose();
            brush.Dispose();
            g.Dispose();
        }
        /// <summary>
        /// Same red outline as DrawModule, at cabinet scale. DrawCabinateBorder calls it right
        /// after storing the cabinet's Region.
        /// </summary>
        private void DrawCabinate(Cabinate cabinate)
        {
            Graphics g = Graphics.FromImage(bmp);
            Brush brush = new SolidBrush(_splitLineColor);
            Pen p = new Pen(brush);
            g.DrawRectangle(p, cabinate.Region);
            p.Dispose();
            brush.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// 绘制模组边缘线
        /// </summary>
        /// <param name="module">模组</param>
        private void InitModuleEdgLine(Module module)
        {
            // Draws all four edges of a real module, each shaded by its own value. Each channel is
            // the BackgroundColor channel times HGray / 100, capped at 255. Example: background
            // 204 with HGray 50 gives 102, a darker line, and HGray 130 gives 265, capped to 255.
            double Max = 100;
            Graphics g = Graphics.FromImage(bmp);
            Color c = Color.FromArgb(255, (int)(BackgroundColor.R * module.Area.AreaL.HGray / Max >= 255 ? 255 : BackgroundColor.R * module.Area.AreaL.HGray / Max), (int)(BackgroundColor.G * module.Area.AreaL.HGray / Max >= 255 ? 255 : BackgroundColor.G * module.Area.AreaL.HGray / Max), (int)(BackgroundColor.B * module.Area.AreaL.HGray / Max >= 255 ? 255 : BackgroundColor.B * module.Area.AreaL.HGray / Max));
            Pen pl = new Pen(c, 1f);
            g.DrawLine(pl, module.Left1, module.Left2);
            pl.Dispose();
            // The four lines share their corner pixels. The top line is drawn after the left one
            // and takes the top-left pixel, the right line takes the top-right, and the bottom
            // line takes both bottom corners.
            c = Color.FromArgb(255, (int)(BackgroundColor.R * module.Area.AreaTC.HGray / Max >= 255 ? 255 : BackgroundColor.R * module.Area.AreaTC.HGray / Max), (int)(BackgroundColor.G * module.Area.AreaTC.HGray / Max >= 255 ? 255 : BackgroundColor.G * module.Area.AreaTC.HGray / Max), (int)(BackgroundColor.B * module.Area.AreaTC.HGray / Max >= 255 ? 255 : BackgroundColor.B * module.Area.AreaTC.HGray / Max));
            pl = new Pen(c, 1f);
            g.DrawLine(pl, module.Top1, module.Top2);
            pl.Dispose();
            c = Color.FromArgb(255, (int)(BackgroundColor.R * module.Area.AreaR.HGray / Max >= 255 ? 255 : BackgroundColor.R * module.Area.AreaR.HGray / Max), (int)(BackgroundColor.G * module.Area.AreaR.HGray / Max >= 255 ? 255 : BackgroundColor.G * module.Area.AreaR.HGray / Max), (int)(BackgroundColor.B * module.Area.AreaR.HGray / Max >= 255 ? 255 : BackgroundColor.B * module.Area.AreaR.HGray / Max));
            pl = new Pen(c, 1f);
            g.DrawLine(pl, module.Right1, module.Right2);
            pl.Dispose();
            c = Color.FromArgb(255, (int)(BackgroundColor.R * module.Area.AreaBC.HGray / Max >= 255 ? 255 : BackgroundColor.R * module.Area.AreaBC.HGray / Max), (int)(BackgroundColor.G * module.Area.AreaBC.HGray / Max >= 255 ? 255 : BackgroundColor.G * module.Area.AreaBC.HGray / Max), (int)(BackgroundColor.B * module.Area.AreaBC.HGray / Max >= 255 ? 255 : BackgroundColor.B * module.Area.AreaBC.HGray / Max));
            pl = new Pen(c, 1f);
            g.DrawLine(pl, module.Bottom1, module.Bottom2);
            pl.Dispose();
            g.Dispose();
        }
        /// <summary>
        /// 绘制模组边缘线
        /// </summary>
        /// <param name="module">模组</param>
        /// <param name="flag">边缘</param>
        /// <param name="isSplitBorder"></param>
        private void InitModuleEdgLine(Module module, int flag, bool isSplitBorder = false)
        {
            // Draws one edge, chosen by flag: 0 is top, 1 bottom, 2 left, 3 right. With
            // isSplitBorder the computed shade gives way to the red split-line colour, which
            // DrawModuleBorder uses for ring cells. DrawModuleEdgLine passes false to keep the
            // shade.
            double Max = 100;
            Graphics g = Graphics.FromImage(bmp);
            Color c;
            Pen pl;
            // A flag outside 0 to 3 matches no case and draws nothing.
            switch (flag)
            {
                case 2://左
                    #region 控制
                    // Each channel is BackgroundColor times HGray/100, capped at 255. Example:
                    // background 127 with HGray 100 gives 127, and HGray 250 gives 317, capped to
                    // 255.
                    c = Color.FromArgb(255, (int)(BackgroundColor.R * module.Area.AreaL.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.R * module.Area.AreaL.HGray / Max), (int)(BackgroundColor.G * module.Area.AreaL.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.G * module.Area.AreaL.HGray / Max), (int)(BackgroundColor.B * module.Area.AreaL.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.B * module.Area.AreaL.HGray / Max));
                    if (isSplitBorder)
                        c = _splitLineColor;  //如果是拼缝，左边线用红色
                    pl = new Pen(c, 1f);
                    g.DrawLine(pl, module.Left1, module.Left2);
                    pl.Dispose();
                    #endregion
                    break;
                case 0://上
                    #region 控制
                    c = Color.FromArgb(255, (int)(BackgroundColor.R * module.Area.AreaTC.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.R * module.Area.AreaTC.HGray / Max), (int)(BackgroundColor.G * module.Area.AreaTC.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.G * module.Area.AreaTC.HGray / Max), (int)(BackgroundColor.B * module.Area.AreaTC.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.B * module.Area.AreaTC.HGray / Max));
                    if (isSplitBorder)
                        c = _splitLineColor;  //如果是拼缝，上边线用红色
                    pl = new Pen(c, 1f);
                    g.DrawLine(pl, module.Top1, module.Top2);
                    pl.Dispose();
                    #endregion
                    break;
                case 3://右
                    #region 控制
                    c = Color.FromArgb(255, (int)(BackgroundColor.R * module.Area.AreaR.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.R * module.Area.AreaR.HGray / Max), (int)(BackgroundColor.G * module.Area.AreaR.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.G * module.Area.AreaR.HGray / Max), (int)(BackgroundColor.B * module.Area.AreaR.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.B * module.Area.AreaR.HGray / Max));
                    if (isSplitBorder)
                        c = _splitLineColor;  //如果是拼缝，右边线用红色
                    pl = new Pen(c, 1f);
                    g.DrawLine(pl, module.Right1, module.Right2);
                    pl.Dispose();
                    #endregion
                    break;
                case 1://下
                    #region 控制
                    c = Color.FromArgb(255, (int)(BackgroundColor.R * module.Area.AreaBC.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.R * module.Area.AreaBC.HGray / Max), (int)(BackgroundColor.G * module.Area.AreaBC.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.G * module.Area.AreaBC.HGray / Max), (int)(BackgroundColor.B * module.Area.AreaBC.HGray / Max) > 255 ? 255 : (int)(BackgroundColor.B * module.Area.AreaBC.HGray / Max));
                    if (isSplitBorder)
                        c = _splitLineColor;  //如果是拼缝，下边线用红色
                    pl = new Pen(c, 1f);
                    g.DrawLine(pl, module.Bottom1, module.Bottom2);
                    pl.Dispose();
                    #endregion
                    break;
            }
            g.Dispose();
        }


        /// <summary>
        /// 绘制模组边缘线
        /// </summary>
        private void DrawModuleEdgLine()
        {
            // Uses the same ring layout as DrawModuleBorder, but shows values instead of outlines.
            // Ring cells draw the edge that faces the cabinet, and real modules draw all four
            // edges, each shaded from its HGray against BackgroundColor. In this view, hit testing
            // reads the Regions and edge points stored here.
            Player player = _formData.Players[0];
            UnitTypeV2 unitType = player.UnitType;
            int pixelWidth = 0;
            int pixelHeight = 0;
            int outputLeft = 0;
            for (int i = 0; i < player.OutputCount; i++)
            {
                Output output = player.GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cb = output.GetCabinate(j, k);
                        // The cabinet's ring starts one module left of and above its own place, so
                        // cabinets lie side by side, each output right of the one before it.
                        int left = outputLeft + k * unitType.ModuleWidth * unitType.ModulePixelWidth;
                        pixelWidth = left;
                        pixelHeight = j * unitType.ModuleHeight * unitType.ModulePixelHeight;
                        for (int i1 = -1; i1 < cb.ModuleRowCount + 1; i1++)//行
                        {
                            Rectangle rect = new Rectangle();
                            for (int j1 = -1; j1 < cb.ModuleColumnCount + 1; j1++)//列
                            {
                                Module module = cb.GetModule(i1, j1);
                                rect.Width = unitType.ModulePixelWidth - 1;
                                rect.Height = unitType.ModulePixelHeight - 1;
                                rect.X = pixelWidth; rect.Y = pixelHeight;
                                module.Region = rect;
                                module.Left1 = new Point(pixelWidth, pixelHeight);
                                module.Left2 = new Point(pixelWidth, rect.Height + pixelHeight);
                                module.Top1 = new Point(pixelWidth, pixelHeight);
                                module.Top2 = new Point(pixelWidth + rect.Width, pixelHeight);
                                module.Right1 = new Point(pixelWidth + rect.Width, pixelHeight);
                                module.Right2 = new Point(pixelWidth + rect.Width, pixelHeight + rect.Height);
                                module.Bottom1 = new Point(pixelWidth, pixelHeight + rect.Height);
                                module.Bottom2 = new Point(pixelWidth + rect.Width, pixelHeight + rect.Height);

                                // Unlike DrawModuleBorder, these ring tests don't leave out the
                                // corner cells. Each corner ring cell therefore draws two edges;
                                // the top-left one, for example, draws both its right and its
                                // bottom edge.
                                if (j1 == -1)
                                {
                                    InitModuleEdgLine(module, 3, false);
                                }
                                if (i1 == -1)
                                {
                                    InitModuleEdgLine(module, 1, false);
                                }
                                if (j1 == cb.ModuleColumnCount)
                                {
                                    InitModuleEdgLine(module, 2, false);
                                }
                                if (i1 == cb.ModuleRowCount)
                                {
                                    InitModuleEdgLine(module, 0, false);
                                }

                                // Advance only after the ring edges are drawn, because they read
                                // the Region set for the current cell.
                                pixelWidth += unitType.ModulePixelWidth;

                                // A real module's left edge sits one pixel right of the left ring
                                // cell's right edge, because each region is one pixel short of the
                                // pitch. Every seam therefore shows as two adjacent lines, each
                                // shaded by the value on its own side.
                                if (j1 != -1 && i1 != -1 && j1 < cb.ModuleColumnCount && i1 < cb.ModuleRowCount)
                                {
                                    InitModuleEdgLine(module);
                                }

                            }
                            // The next row goes one pitch down, and x returns to the cabinet's
                            // ring column.
                            pixelHeight += unitType.ModulePixelHeight;
                            pixelWidth = left;
                        }
                    }
                }
                // The next output's cabinets start right after this output's full width.
                outputLeft += output.CabinateColumnCount * unitType.ModuleWidth * unitType.ModulePixelWidth;
            }
        }

        /// <summary>
        /// 获取同列同行模组
        /// </summary>
        private IList<Module> getInOneRowAndColumnModules(int row, int column)
        {
            IList<Module> list = new List<Module>();
            Player player = _formData.Players[0];
            UnitTypeV2 unitType = player.UnitType;
            for (int i = 0; i < player.OutputCount; i++)
            {
                Output output = player.GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cb = output.GetCabinate(j, k);
                        for (int i1 = 0; i1 < cb.ModuleRowCount; i1++)//行
                        {
                            Rectangle rect = new Rectangle();
                            for (int j1 = 0; j1 < cb.ModuleColumnCount; j1++)//列
                            {
                                if (i1 == row && j1 == column)
                                {
                                    Module module = cb.GetModule(i1, j1);
                                    list.Add(module);
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获取同一列模组
        /// </summary>
        /// <param name="col"></param>
        private IList<Module> GetModulesWithColumn(int col, bool second = false)
        {
            // Collects, from every cabinet of every output, the entries in cabinate.Modules whose
            // columnIndex equals col and whose rowIndex is a real row, 0 to ModuleRowCount - 1.
            // The column test allows values up to ModuleColumnCount, so col -1 or Count returns
            // ring cells beside the real rows if the dictionary holds them. Example: col 0 with
            // two cabinets of 3 rows returns 6 modules.
            IList<Module> list = new List<Module>();
            Module module = null;
            for (int i = 0; i < _formData.Players[0].OutputCount; i++)
            {
                Output output = _formData.Players[0].GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cabinate = output.GetCabinate(j, k);
                        foreach (KeyValuePair<string, Module> item in cabinate.Modules)
                        {
                            // Traces every entry examined. Debug.WriteLine is compiled only into
                            // DEBUG builds.
                            Debug.WriteLine(item.Key + "_" + item.Value.rowIndex + "," + item.Value.columnIndex);
                            if (item.Value.columnIndex == col && item.Value.columnIndex <= cabinate.ModuleColumnCount && item.Value.rowIndex < cabinate.ModuleRowCount && item.Value.rowIndex != -1)
                            {
                                list.Add(item.Value);
                            }
                        }
                    }
                }
            }

            return list;
        }
        /// <summary>
        /// 获取同一行模组
        /// </summary>
        /// <param name="row"></param>
        private IList<Module> GetModulesWithRow(int row)
        {
            // Mirror of GetModulesWithColumn. It keeps entries whose rowIndex equals row and whose
            // columnIndex is a real column, 0 to ModuleColumnCount - 1. Row -1 or Count therefore
            // returns the ring cells above or below the real columns. Example: row -1 with two
            // cabinets of 4 columns returns up to 8 ring cells.
            IList<Module> list = new List<Module>();
            Module module = null;
            for (int i = 0; i < _formData.Players[0].OutputCount; i++)
            {
                Output output = _formData.Players[0].GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cabinate = output.GetCabinate(j, k);
                        foreach (KeyValuePair<string, Module> item in cabinate.Modules)
                        {
                            Debug.WriteLine(item.Key + "_" + item.Value.rowIndex + "," + item.Value.columnIndex);
                            if (item.Value.rowIndex == row && item.Value.columnIndex < cabinate.ModuleColumnCount && item.Value.rowIndex <= cabinate.ModuleRowCount && item.Value.columnIndex != -1)
                            {
                                list.Add(item.Value);
                            }
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 绘制模组数据
        /// </summary>
        /// <param name="g"></param>
        private void DrawMouseLocationModuleData(Graphics g)
        {
            // Draws blue hover labels onto g, the bitmap's Graphics from DrawPreview, for the
            // module under the mouse. Each of the four 25 px edge zones is tested on its own, so
            // near a corner both a side label set and a top or bottom label set appear. The lookup
            // uses the Regions from the last layout pass.
            Font font = new Font("宋体", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Module mou = GetModuleWithCordinate(_mouseLocation.X, _mouseLocation.Y);
            Module mou1 = null;
            if (mou != null)
            {
                Brush brush = new SolidBrush(Color.Blue);
                // The left zone runs from Left1.X to Left1.X + margin, inclusive. Example: a
                // module at x 64 gives x 64..89.
                if (_mouseLocation.X >= mou.Left1.X && _mouseLocation.X <= mou.Left1.X + margin)//处理左边
                {
                    #region 处理左边
                    IList<Module> list = new List<Module>();
                    // Tag "1" means whole-column mode. Every module with this column index, in
                    // every cabinet, gets its label.
                    if (btnAllVline.Tag.ToString() == "1")
                    {
                        list = GetModulesWithColumn(mou.columnIndex, false);
                    }
                    else
                    {
                        list.Add(mou);
                    }

                    foreach (Module module in list)
                    {
                        // The left value goes 5 px right of the line, inside the module, halfway
                        // down the edge.
                        g.DrawString(module.Area.AreaL.HGray.ToString("F1"), font, brush, module.Left1.X + rightMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                    }
                    if (!shiftKey)
                    {
                        // The probe sits 25 px left of this module's left edge. It lands inside
                        // the module to the left if that module is at least 25 px wide, and the
                        // neighbour's right value, which faces this edge, is labelled.
                        mou1 = GetModuleWithCordinate(mou.Left1.X - margin, _mouseLocation.Y);//左侧模组
                        if (mou1 != null)
                        {
                            list = new List<Module>();
                            if (btnAllVline.Tag.ToString() == "1")
                            {
                                list = GetModulesWithColumn(mou1.columnIndex, true);
                            }
                            else
                            {
                                list.Add(mou1);
                            }
                            foreach (Module module in list)
                            {
                                // A right-edge value starts 35 px left of the right line so the
                                // text stays inside the neighbour.
                                g.DrawString(module.Area.AreaR.HGray.ToString("F1"), font, brush, module.Left1.X + module.Region.Width - leftMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                            }
                        }
                    }
                    #endregion
                }
                // The right zone covers the last 25 px up to the right line. Example: a module at
                // x 64 with width 63 gives x 102..127. If modules are narrower than 50 px, the
                // left and right zones overlap and both label sets are drawn.
                if (_mouseLocation.X >= mou.Left1.X + mou.Region.Width - margin && _mouseLocation.X <= mou.Left1.X + mou.Region.Width)
                {
                    #region 处理右边
                    IList<Module> list = new List<Module>();
                    if (btnAllVline.Tag.ToString() == "1")
                    {
                        list = GetModulesWithColumn(mou.columnIndex, false);
                    }
                    else
                    {
                        list.Add(mou);
                    }

                    foreach (Module module in list)
                    {
                        g.DrawString(module.Area.AreaR.HGray.ToString("F1"), font, brush, module.Left1.X + module.Region.Width - leftMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                    }
                    if (!shiftKey)
                    {
                        // The probe lands 25 px past the right line, inside the module to the
                        // right, whose left value faces this edge.
                        mou1 = GetModuleWithCordinate(mou.Left1.X + mou.Region.Width + margin, _mouseLocation.Y);//右侧模组
                        if (mou1 != null)
                        {
                            list = new List<Module>();
                            if (btnAllVline.Tag.ToString() == "1")
                            {
                                list = GetModulesWithColumn(mou1.columnIndex, true);
                            }
                            else
                            {
                                list.Add(mou1);
                            }
                            foreach (Module module in list)
                            {
                                g.DrawString(module.Area.AreaL.HGray.ToString("F1"), font, brush, module.Left1.X + rightMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                            }
                        }
                    }
                    #endregion
                }

                // The top zone covers the first 25 px below the top line.
                if (_mouseLocation.Y >= mou.Top1.Y && _mouseLocation.Y <= mou.Top1.Y + margin)
                {
                    #region 处理上边
                    IList<Module> list = new List<Module>();
                    // Tag "1" on btnAllHline means whole-row mode. GetModulesWithRow gathers this
                    // row index from every cabinet.
                    if (btnAllHline.Tag.ToString() == "1")
                    {
                        list = GetModulesWithRow(mou.rowIndex);
                    }
                    else
                    {
                        list.Add(mou);
                    }
                    foreach (Module module in list)
                    {
                        g.DrawString(module.Area.AreaTC.HGray.ToString("F1"), font, brush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + bottomMargin);
                    }
                    if (!shiftKey)
                    {
                        // The probe goes 25 px above the top line, into the module above, whose
                        // bottom value is labelled.
                        mou1 = GetModuleWithCordinate(_mouseLocation.X, mou.Top1.Y - margin); //上侧模组
                        if (mou1 != null)
                        {
                            list = new List<Module>();
                            if (btnAllHline.Tag.ToString() == "1")
                            {
                                list = GetModulesWithRow(mou1.rowIndex);
                            }
                            else
                            {
                                list.Add(mou1);
                            }
                            foreach (Module module in list)
                            {
                                // Bottom values go 15 px above the bottom line, centred
                                // horizontally.
                                g.DrawString(module.Area.AreaBC.HGray.ToString("F1"), font, brush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + module.Region.Height - topMargin);
                            }
                        }
                    }
                    #endregion
                }
                // The bottom zone covers the last 25 px above the bottom line.
                if (_mouseLocation.Y >= mou.Top1.Y + mou.Region.Height - margin && _mouseLocation.Y <= mou.Top1.Y + mou.Region.Height)
                {
                    #region 处理下边

                    IList<Module> list = new List<Module>();
                    if (btnAllHline.Tag.ToString() == "1")
                    {
                        list = GetModulesWithRow(mou.rowIndex);
                    }
                    else
                    {
                        list.Add(mou);
                    }
                    foreach (Module module in list)
                    {
                        g.DrawString(module.Area.AreaBC.HGray.ToString("F1"), font, brush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + module.Region.Height - topMargin);
                    }
                    if (!shiftKey)
                    {
                        // The probe goes 25 px below the bottom line, into the module below, whose
                        // top value faces this edge.
                        mou1 = GetModuleWithCordinate(_mouseLocation.X, mou.Top1.Y + mou.Region.Height + margin);//下侧模组
                        if (mou1 != null)
                        {
                            list = new List<Module>();
                            if (btnAllHline.Tag.ToString() == "1")
                            {
                                list = GetModulesWithRow(mou1.rowIndex);
                            }
                            else
                            {
                                list.Add(mou1);
                            }
                            foreach (Module module in list)
                            {
                                g.DrawString(module.Area.AreaTC.HGray.ToString("F1"), font, brush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + bottomMargin);
                            }
                        }
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// 绘制机柜数据
        /// </summary>
        /// <param name="g"></param>
        private void DrawMouseLocationCabinateData(Graphics g)
        {
            // Cabinet-mode counterpart of the module hover labels. It uses yellow text, the same
            // 25 px edge zones and the same neighbour probes. It labels only the hovered cabinet
            // and its neighbour, with no whole-row or whole-column mode.
            Font font = new Font("宋体", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Brush brush = new SolidBrush(Color.Yellow);
            Cabinate cb = GetCabinateWithCordinate(_mouseLocation.X, _mouseLocation.Y);
            Cabinate cb1 = null;
            if (cb != null)
            {
                if (_mouseLocation.X >= cb.Left1.X && _mouseLocation.X <= cb.Left1.X + margin)
                {
                    g.DrawString(cb.Area.AreaL.HGray.ToString("F1"), font, brush, cb.Left1.X + rightMargin, cb.Left1.Y + (cb.Left2.Y - cb.Left1.Y) / 2);
                    if (!shiftKey)
                    {
                        // A probe that lands in no cabinet, such as one left of the first column,
                        // returns null, and no neighbour label is drawn.
                        cb1 = GetCabinateWithCordinate(cb.Left1.X - margin, _mouseLocation.Y); //左侧机柜
                        if (cb1 != null)
                        {
                            g.DrawString(cb1.Area.AreaR.HGray.ToString("F1"), font, brush, cb1.Left1.X + cb1.Region.Width - leftMargin, cb1.Left1.Y + (cb1.Left2.Y - cb1.Left1.Y) / 2);
                        }
                    }
                }
                if (_mouseLocation.X >= cb.Left1.X + cb.Region.Width - margin && _mouseLocation.X <= cb.Left1.X + cb.Region.Width)
                {
                    g.DrawString(cb.Area.AreaR.HGray.ToString("F1"), font, brush, cb.Left1.X + cb.Region.Width - leftMargin, cb.Left1.Y + (cb.Left2.Y - cb.Left1.Y) / 2);
                    if (!shiftKey)
                    {
                        cb1 = GetCabinateWithCordinate(cb.Left1.X + cb.Region.Width + margin, _mouseLocation.Y);//右侧机柜
                        if (cb1 != null)
                        {
                            g.DrawString(cb1.Area.AreaL.HGray.ToString("F1"), font, brush, cb1.Left1.X + rightMargin, cb1.Left1.Y + (cb1.Left2.Y - cb1.Left1.Y) / 2);
                        }
                    }
                }

                if (_mouseLocation.Y >= cb.Top1.Y && _mouseLocation.Y <= cb.Top1.Y + margin)
                {
                    g.DrawString(cb.Area.AreaTC.HGray.ToString("F1"), font, brush, cb.Left1.X + (cb.Top2.X - cb.Top1.X) / 2, cb.Top1.Y + bottomMargin);
                    if (!shiftKey)
                    {
                        cb1 = GetCabinateWithCordinate(_mouseLocation.X, cb.Top1.Y - margin); //上侧机柜
                        if (cb1 != null)
                        {
                            g.DrawString(cb1.Area.AreaBC.HGray.ToString("F1"), font, brush, cb1.Left1.X + (cb1.Top2.X - cb1.Top1.X) / 2, cb1.Top1.Y + cb1.Region.Height - topMargin);
                        }
                    }
                }
                if (_mouseLocation.Y >= cb.Top1.Y + cb.Region.Height - margin && _mouseLocation.Y <= cb.Top1.Y + cb.Region.Height)
                {
                    g.DrawString(cb.Area.AreaBC.HGray.ToString("F1"), font, brush, cb.Left1.X + (cb.Top2.X - cb.Top1.X) / 2, cb.Top1.Y + cb.Region.Height - topMargin);
                    if (!shiftKey)
                    {
                        cb1 = GetCabinateWithCordinate(_mouseLocation.X, cb.Top1.Y + cb.Region.Height + margin);//下侧机柜
                        if (cb1 != null)
                        {
                            g.DrawString(cb1.Area.AreaTC.HGray.ToString("F1"), font, brush, cb1.Left1.X + (cb1.Top2.X - cb1.Top1.X) / 2, cb1.Top1.Y + bottomMargin);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 绘制机柜边缘线
        /// </summary>
        /// <param name="cabinate">机柜</param>
        private void InitCabinateEdgLine(Cabinate cabinate)
        {
            // Shades the four cabinet edges against _tmpBackgroundColor and divides by MaxPercent,
            // not by 100 as the module shading does. Example: StartGray 80 gives background 204
            // and MaxPercent 120, so HGray 60 draws 102 and HGray 150 draws 255 after the cap.
            Graphics g = Graphics.FromImage(bmp);
            Color c = Color.FromArgb(255, Math.Min(255, (int)(_tmpBackgroundColor.R * cabinate.Area.AreaL.HGray / MaxPercent)), Math.Min(255, (int)(_tmpBackgroundColor.G * cabinate.Area.AreaL.HGray / MaxPercent)), Math.Min(255, (int)(_tmpBackgroundColor.B * cabinate.Area.AreaL.HGray / MaxPercent)));
            Pen pl = new Pen(new SolidBrush(c), 1f);
            g.DrawLine(pl, cabinate.Left1, cabinate.Left2);
            c = Color.FromArgb(255, Math.Min(255, (int)(_tmpBackgroundColor.R * cabinate.Area.AreaTC.HGray / MaxPercent)), Math.Min(255, (int)(_tmpBackgroundColor.G * cabinate.Area.AreaTC.HGray / MaxPercent)), Math.Min(255, (int)(_tmpBackgroundColor.B * cabinate.Area.AreaTC.HGray / MaxPercent)));
            pl = new Pen(new SolidBrush(c), 1f);
            g.DrawLine(pl, cabinate.Top1, cabinate.Top2);
            c = Color.FromArgb(255, Math.Min(255, (int)(_tmpBackgroundColor.R * cabinate.Area.AreaR.HGray / MaxPercent)), Math.Min(255, (int)(_tmpBackgroundColor.G * cabinate.Area.AreaR.HGray / MaxPercent)), Math.Min(255, (int)(_tmpBackgroundColor.B * cabinate.Area.AreaR.HGray / MaxPercent)));
            pl = new Pen(new SolidBrush(c), 1f);
            g.DrawLine(pl, cabinate.Right1, cabinate.Right2);
            c = Color.FromArgb(255, Math.Min(255, (int)(_tmpBackgroundColor.R * cabinate.Area.AreaBC.HGray / MaxPercent)), Math.Min(255, (int)(_tmpBackgroundColor.G * cabinate.Area.AreaBC.HGray / MaxPercent)), Math.Min(255, (int)(_tmpBackgroundColor.B * cabinate.Area.AreaBC.HGray / MaxPercent)));
            pl = new Pen(new SolidBrush(c), 1f);
            g.DrawLine(pl, cabinate.Bottom1, cabinate.Bottom2);
            g.Dispose();
        }
        /// <summary>
        /// 绘制机柜边缘线
        /// </summary>
        private void DrawCabinateEdgLine()
        {
            // Value view in cabinet mode. It lays out every cabinet on the same grid as
            // DrawCabinateBorder and shades its edges. Here every cabinet gets the unit type's
            // full ModuleWidth by ModuleHeight size, whatever its own module counts.
            Player player = _formData.Players[0];
            UnitTypeV2 unitType = player.UnitType;
            int pixelWidth = unitType.ModulePixelWidth;
            int pixelHeight = unitType.ModulePixelHeight;
            for (int i = 0; i < player.OutputCount; i++)
            {
                Output output = player.GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    Rectangle rect = new Rectangle();
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cb = output.GetCabinate(j, k);
                        // The region is one pixel smaller than the pitch, so adjacent cabinets'
                        // inclusive hit boxes don't overlap.
                        rect.Width = unitType.ModuleWidth * unitType.ModulePixelWidth - 1;
                        rect.Height = unitType.ModuleHeight * unitType.ModulePixelHeight - 1;
                        rect.X = pixelWidth; rect.Y = pixelHeight;
                        cb.Region = rect;
                        cb.Left1 = new Point(pixelWidth, pixelHeight);
                        cb.Left2 = new Point(pixelWidth, rect.Height + pixelHeight);
                        cb.Top1 = new Point(pixelWidth, pixelHeight);
                        cb.Top2 = new Point(pixelWidth + rect.Width, pixelHeight);
                        cb.Right1 = new Point(pixelWidth + rect.Width, pixelHeight);
                        cb.Right2 = new Point(pixelWidth + rect.Width, pixelHeight + rect.Height);
                        cb.Bottom1 = new Point(pixelWidth, pixelHeight + rect.Height);
                        cb.Bottom2 = new Point(pixelWidth + rect.Width, pixelHeight + rect.Height);
                        pixelWidth += unitType.ModuleWidth * unitType.ModulePixelWidth;
                        // Runs after the Region and points above are stored, because the shading
                        // draws between those points.
                        InitCabinateEdgLine(cb);
                    }
                    pixelHeight += unitType.ModuleHeight * unitType.ModulePixelHeight;
                    pixelWidth -= output.CabinateColumnCount * unitType.ModuleWidth * unitType.ModulePixelWidth;
                }
                pixelHeight = unitType.ModulePixelHeight;
                pixelWidth += output.CabinateColumnCount * unitType.ModuleWidth * unitType.ModulePixelWidth;
            }
        }
        /// <summary>
        /// 绘制百分比数据
        /// </summary>
        private void DrawModulePercent()
        {
            // Writes every edge value in grey across the wall. For each cabinet it walks row
            // indexes -1 to ModuleRowCount, then column indexes -1 to ModuleColumnCount, and
            // gathers the matching modules from all cabinets each time. DrawPreview calls it
            // before the layout pass of the same frame, so it uses the positions stored by the
            // previous pass.
            Graphics g = Graphics.FromImage(bmp);
            Brush brush = new SolidBrush(_selectColor);
            Pen p = new Pen(brush);
            Font font = new Font("宋体", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Brush percentBrush = new SolidBrush(_percentColor);
            Player player = _formData.Players[0];
            UnitTypeV2 unitType = player.UnitType;
            for (int i = 0; i < player.OutputCount; i++)
            {
                Output output = player.GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cabinate = output.GetCabinate(j, k);
                        for (int i1 = -1; i1 < cabinate.ModuleRowCount + 1; i1++)
                        {
                            IList<Module> list = new List<Module>();
                            list = GetModulesWithRow(i1);
                            foreach (Module module in list)
                            {
                                // Ring rows show only the value of the edge facing the cabinet.
                                // Real rows show all four.
                                if (module.rowIndex == -1)
                                    g.DrawString(module.Area.AreaBC.HGray.ToString("F1"), font, percentBrush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + module.Region.Height - topMargin);
                                else if (module.rowIndex == cabinate.ModuleRowCount)
                                {
                                    g.DrawString(module.Area.AreaTC.HGray.ToString("F1"), font, percentBrush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + bottomMargin);
                                }
                                else
                                {
                                    g.DrawString(module.Area.AreaL.HGray.ToString("F1"), font, percentBrush, module.Left1.X + rightMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                                    g.DrawString(module.Area.AreaR.HGray.ToString("F1"), font, percentBrush, module.Left1.X + module.Region.Width - leftMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                                    g.DrawString(module.Area.AreaTC.HGray.ToString("F1"), font, percentBrush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + bottomMargin);
                                    g.DrawString(module.Area.AreaBC.HGray.ToString("F1"), font, percentBrush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + module.Region.Height - topMargin);
                                }

                            }
                        }

                        for (int i1 = -1; i1 < cabinate.ModuleColumnCount + 1; i1++)
                        {
                            IList<Module> list = new List<Module>();
                            list = GetModulesWithColumn(i1);
                            foreach (Module module in list)
                            {
                                // The left ring shows its right value, the right ring its left
                                // value, the one facing the cabinet in each case.
                                if (module.columnIndex == -1)
                                {
                                    g.DrawString(module.Area.AreaR.HGray.ToString("F1"), font, percentBrush, module.Left1.X + module.Region.Width - leftMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                                }
                                else if (module.columnIndex == cabinate.ModuleColumnCount)
                                {
                                    g.DrawString(module.Area.AreaL.HGray.ToString("F1"), font, percentBrush, module.Left1.X + rightMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                                }
                                else
                                {
                                    g.DrawString(module.Area.AreaL.HGray.ToString("F1"), font, percentBrush, module.Left1.X + rightMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                                    g.DrawString(module.Area.AreaR.HGray.ToString("F1"), font, percentBrush, module.Left1.X + module.Region.Width - leftMargin, module.Left1.Y + (module.Left2.Y - module.Left1.Y) / 2);
                                    g.DrawString(module.Area.AreaTC.HGray.ToString("F1"), font, percentBrush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + bottomMargin);
                                    g.DrawString(module.Area.AreaBC.HGray.ToString("F1"), font, percentBrush, module.Left1.X + (module.Top2.X - module.Top1.X) / 2, module.Top1.Y + module.Region.Height - topMargin);
                                }
                            }
                        }
                    }
                }
            }
            percentBrush.Dispose();
            font.Dispose();
            p.Dispose();
            brush.Dispose();
            g.Dispose();
        }
        /// <summary>
        /// 在灯板左上角显示坐标
        /// </summary>
        private void DrawLTCordinate()
        {
            // Shows the screen position of the first cabinet's top-left pixel, which is the form
            // position plus one module. Example: a form at (100,50) with pitch 64x32 shows
            // "(164,82)", drawn 5 px inside that corner.
            String s = String.Format("({0},{1})", this.Left + _formData.Players[0].UnitType.ModulePixelWidth, this.Top + _formData.Players[0].UnitType.ModulePixelHeight);
            Graphics g = Graphics.FromImage(bmp);
            Brush brush = new SolidBrush(Color.Red);
            Pen p = new Pen(brush);
            Font font = new Font("宋体", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g.DrawString(s, font, brush, _formData.Players[0].UnitType.ModulePixelWidth + 5, _formData.Players[0].UnitType.ModulePixelHeight + 5);
            g.Dispose();
        }
        /// <summary>
        /// Rebuilds the whole preview into bmp and blits it onto the form on every call. Key, mouse
        /// and paint handlers all come through here, so anything slow in here slows the mouse
        /// tracking.
        /// </summary>
        public void DrawPreview()
        {
            // Background grey is StartGray percent of white. Example: StartGray 50 gives
            // 127,127,127.
            _tmpBackgroundColor = Color.FromArgb(255, (int)(Color.White.R * (_formData.StartGray / 100.0f)), (int)(Color.White.G * (_formData.StartGray / 100.0f)), (int)(Color.White.B * (_formData.StartGray / 100.0f)));
            // This Graphics stays open while the helpers run. Each helper opens its own Graphics
            // on the same bitmap, so output lands in call order and later drawing covers earlier
            // drawing.
            Graphics g = Graphics.FromImage(bmp);
            // Clearing wipes the previous frame, including old hover and selection labels.
            g.Clear(_tmpBackgroundColor);
            #region 拼缝预览
            // Any EdgState other than Cabinate or Module leaves only the background and, if
            // enabled, the coordinate.
            switch (_formData.Players[0].EdgState)
            {
                case TWishEdgModel_9553.EdgState.Cabinate:
                    if (ShowSplitLine)
                    {
                        DrawCabinateBorder();
                    }
                    else
                    {
                        DrawCabinateEdgLine();
                    }
                    // Hover labels are drawn after the edges and before the selection labels, so
                    // the selection text is drawn last.
                    DrawMouseLocationCabinateData(g);
                    DrawSelectedObject(bmp);
                    break;
                case TWishEdgModel_9553.EdgState.Module:
                    // Percent labels are drawn before the edge lines, so the lines paint over
                    // them.
                    if (btnShowData.Checked)
                    {
                        DrawModulePercent();
                    }
                    if (ShowSplitLine)
                    {
                        DrawModuleBorder();
                    }
                    else
                    {
                        DrawModuleEdgLine();
                    }
                    DrawMouseLocationModuleData(g);//当鼠标放置在模组上面时，显示标尺
                    DrawSelectedObject(bmp);
                    break;
            }
            #endregion
            // The top-left coordinate is shown while the window is being nudged with WASD or while
            // split lines are on.
            if (_showLtCordinate || ShowSplitLine)
            {
                DrawLTCordinate();//在灯板上方显示坐标
            }
            g.Dispose();
            // The bitmap is copied unscaled at 0,0, so a client pixel is a bitmap pixel. That is
            // why mouse coordinates can be compared directly with the stored Regions.
            using (Graphics form = this.CreateGraphics())
                form.DrawImage(bmp, 0, 0);
        }
        #endregion
        /// <summary>
        /// Resizes the form and the bitmap to the current layout and drops the selection, whose
        /// stored points belong to the old layout.
        /// </summary>
        public void Reset()
        {
            // GetScreenSize reads the current outputs, so call Reset after the layout data
            // changes. The form and the bitmap then take the new size together.
            Size size = GetScreenSize();
            this.Width = size.Width;
            this.Height = size.Height;
            bmp = new Bitmap(size.Width, size.Height);
            selectObject.Clear();
        }
    
        /// <summary>
        /// The library reports progress from its own thread. Invoke moves it onto the UI thread,
        /// and it is ignored until a progress dialog exists.
        /// </summary>
        public void ShowProgress(int device, int val, string txt)
        {
            if (myIncrease != null)
            {
                this.Invoke(myIncrease, txt, val, false);
            }
        }
        /// <summary>
        /// Asks the library to stop, then waits 2 s before closing the dialog so the stop has time
        /// to take effect.
        /// </summary>
        private void StopCommand()
        {
            this.m_DLL.ManualStop();
            Thread.Sleep(2000);
            closeProgress();
          
        }
        /// <summary>
        /// Called through BeginInvoke from worker threads, so it runs on the UI thread. It blocks
        /// there in ShowDialog until closeProgress closes the dialog. The handlers it stores are
        /// what the worker threads later call.
        /// </summary>
        private void ShowProcessBar()
        {
            // Each call builds a new dialog and replaces the handler fields. After each
            // BeginInvoke(mi), the workers' myIncrease and closeProgress therefore reach the
            // newest dialog.
            myProcessBar = new SendEdgDataProgress(Path, this.m_DLL);
            myIncrease = new SendEdgDataProgress.IncreaseHandle(myProcessBar.Increase);
            closeProgress = new SendEdgDataProgress.CloseHandler(myProcessBar.CloseProgress);
            // The dialog's stop action calls StopCommand, which stops the library and then closes
            // this same dialog.
            myProcessBar.StopCommand = new SendEdgDataProgress.StopHandler(StopCommand);
            myProcessBar.StartPosition = FormStartPosition.CenterParent;
            myProcessBar.ShowInTaskbar = false;
            myProcessBar.ShowDialog(this);
        }
        #region 数据操作
        /// <summary>
        /// The first cabinet whose inclusive Region contains the point. Regions are set only during
        /// layout, so this depends on a prior DrawPreview.
        /// </summary>
        private Cabinate GetCabinateWithCordinate(int x, int y)
        {
            Cabinate cabinate = null;
            for (int i = 0; i < _formData.Players[0].OutputCount; i++)
            {
                Output output = _formData.Players[0].GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        cabinate = output.GetCabinate(j, k);
                        // The bounds are inclusive at both ends, and each Region is one pixel
                        // short of the pitch. Example: a region at x 64 with width 255 matches x
                        // 64..319, and x 320 belongs to the next cabinet.
                        if (x >= cabinate.Region.X && x <= cabinate.Region.X + cabinate.Region.Width && y >= cabinate.Region.Y && y <= cabinate.Region.Y + cabinate.Region.Height)
                        {
                            return cabinate;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Ring cells are searched too, so hover and click work on the neighbour modules around a
        /// cabinet. The first match in output, row, column order wins.
        /// </summary>
        private Module GetModuleWithCordinate(int x, int y)
        {
            Module module = null;
            for (int i = 0; i < _formData.Players[0].OutputCount; i++)
            {
                Output output = _formData.Players[0].GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cabinate = output.GetCabinate(j, k);
                        for (int i1 = -1; i1 < cabinate.ModuleRowCount + 1; i1++)
                        {
                            for (int j1 = -1; j1 < cabinate.ModuleColumnCount + 1; j1++)
                            {
                                // Ring indexes -1 and Count are passed to GetModule as well, so
                                // the cabinet must answer for them.
                                module = cabinate.GetModule(i1, j1);
                                // Inclusive bounds, as in the cabinet lookup. Example: a region at
                                // x 64 with width 63 matches x 64..127.
                                if (x >= module.Region.X && x <= module.Region.X + module.Region.Width && y >= module.Region.Y && y <= module.Region.Y + module.Region.Height)
                                {
                                    return module;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        #endregion
        #region 数据修改
        /// <summary>
        /// Changes every selected edge by one 0.1 step per key event: its two end points and its
        /// line value together. Up has no upper bound. Down sets a value that is already at or
        /// below 0 to 0 instead of subtracting.
        /// </summary>
        private void ModifySelectData()
        {
            if (upKey)
            {
                foreach (EdgLineLocation item in selectObject)
                {
                    // Each call adds a 0.1 step. The values are doubles, so repeated steps carry
                    // tiny rounding error that the one-decimal label format hides.
                    item.Point1.HGray += 0.1;
                    item.Point2.HGray += 0.1;
                    item.Line.HGray += 0.1;
                }
            }
            else if (downKey)
            {
                foreach (EdgLineLocation item in selectObject)
                {
                    item.Point1.HGray = item.Point1.HGray <= 0 ? 0 : item.Point1.HGray - 0.1;
                    item.Point2.HGray = item.Point2.HGray <= 0 ? 0 : item.Point2.HGray - 0.1;
                    item.Line.HGray = item.Line.HGray <= 0 ? 0 : item.Line.HGray - 0.1;
                }
            }
        }
        /// <summary>
        /// Linear search by EdgLineLocation.Equals. The Ctrl-click path calls this to decide
        /// between adding an edge and removing it.
        /// </summary>
        private bool CompareSelectedEdgData(EdgLineLocation edgLoction)
        {
            bool iExist = false;
            foreach (EdgLineLocation item in selectObject)
            {
                if (item.Equals(edgLoction))
                {
                    iExist = true;
                    break;
                }
            }
            return iExist;
        }
        /// <summary>
        /// Removes only the first entry equal to the given edge. The loop stops right after
        /// RemoveAt, so changing the list during enumeration never reaches the enumerator again.
        /// </summary>
        private void RemoveSelectedEdgData(EdgLineLocation edgLoction)
        {
            int i = 0;
            foreach (EdgLineLocation item in selectObject)
            {
                if (item.Equals(edgLoction))
                {
                    selectObject.RemoveAt(i);
                    break;
                }
                i++;
            }
        }
        #endregion
        #region
        public PreviewForm()
        {
            #region
            screenSize = GetScreenSize();
            bmp = new Bitmap(screenSize.Width, screenSize.Height);
            Graphics g = Graphics.FromImage(bmp);
            // _tmpBackgroundColor still holds its default here. The first DrawPreview computes it
            // and clears the bitmap again.
            g.Clear(_tmpBackgroundColor);
            InitializeComponent();
            #endregion
        }
        /// <summary>
        /// Every key that reaches the form runs through here. It also changes the selection and
        /// redraws, so one arrow press applies one 0.1 step here. PreviewForm_KeyDown only keeps
        /// the key flags, so a key also delivered as KeyDown is not applied twice.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.ShiftKey)
            {
                shiftKey = true;
            }
            if (keyData == Keys.ControlKey)
            {
                ctrKey = true;
            }
            // Up and Down clear each other, so ModifySelectData sees at most one direction per
            // event.
            if (keyData == Keys.Up)
            {
                upKey = true;
                downKey = false;
            }
            if (keyData == Keys.Down)
            {
                downKey = true;
                upKey = false;
            }
                
            // WASD nudges the window by one pixel only while the position is not locked. The new
            // location is stored in _formData so it can be restored later.
            if (!_formData.LockThis)
            {
                if (keyData == Keys.A)
                {
                    // Moves one pixel per key event, so a held key keeps moving the window as
                    // auto-repeat sends more events.
                    this.Left -= 1;
                    _showLtCordinate = true;
                }
                else if (keyData == Keys.S)
                {
                    this.Top += 1;
                    _showLtCordinate = true;
                }
                else if (keyData == Keys.D)
                {
                    this.Left += 1;
                    _showLtCordinate = true;
                }
                else if (keyData == Keys.W)
                {
                    this.Top -= 1;
                    _showLtCordinate = true;
                }
                // Runs for any key while unlocked, not only WASD, so the stored location always
                // matches the window.
                _formData.PreviewFormLocation = Location;
            }
            // Runs for every key, not only the arrows. With neither arrow flag set, it changes
            // nothing.
            ModifySelectData();
            DrawPreview();
            // Passes the key to the base for normal handling. KeyDown still sees keys that the
            // base does not take as command keys.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// The bitmap is sized from formData, so the form must get its data here before anything is
        /// drawn.
        /// </summary>
        public PreviewForm(calibration54Lib30 m_DLL, FormData formData)
        {

            InitializeComponent();
            this.m_DLL = m_DLL;  
            // Wraps ShowProgress for the library's read and write calls. Load builds an equivalent
            // delegate again.
            m_progressCallBack = new ProgressCallBackByDevice(this.ShowProgress);
            this._formData = formData;
            screenSize = GetScreenSize();
            // Centres the progress bar on the preview and keeps it hidden until needed.
            progressBarIndent.Location = new Point(screenSize.Width / 2 - progressBarIndent.Width / 2, screenSize.Height / 2 - progressBarIndent.Height / 2);
            progressBarIndent.Visible = false;
            // Bitmap for the whole preview. Reset replaces it when the layout changes.
            bmp = new Bitmap(screenSize.Width, screenSize.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(_tmpBackgroundColor);
        }
        private void PreviewForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape closes the form, and FormClosed then stores the window location.
            if (e.KeyCode == Keys.Escape)//点击esc关闭窗口
            {
                this.Close();
            }
        }
        /// <summary>
        /// Left-drag moves the window (unless locked), keeping the grab point at _mPoint. Any other
        /// movement only updates the hover position for the labels.
        /// </summary>
        private void PreviewForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!_formData.LockThis)
                {
                    // The cursor position minus the grab point gives the new window corner.
                    // Example: grabbed at (40,20) with the cursor at (500,300), the form moves to
                    // (460,280).
                    Point formPos = Control.MousePosition;
                    formPos.Offset(-_mPoint.X, -_mPoint.Y);
                    this.Location = formPos;
                    _formData.PreviewFormLocation = Location;
                }
            }
            else
            {
                // Only moves without the left button update the hover point, so the hover labels
                // stay put while the window is dragged.
                _mouseLocation = e.Location;
                DrawPreview();
            }
        }
        private void PreviewForm_MouseDown(object sender, MouseEventArgs e)
        {
            Player player = _formData.Players[0];
            UnitTypeV2 unitType = player.UnitType;

            // 判断是否为鼠标左键按下 
            if (e.Button == MouseButtons.Left)
            {
                // 捕获当前鼠标位置 
                _mPoint.X = e.X;
                // Grab point in client coordinates. MouseMove uses it to keep the window under the
                // cursor while dragging.
                _mPoint.Y = e.Y;

                // Without Ctrl a click replaces the selection. The Ctrl branch below toggles edges
                // instead.
                if(!ctrKey)
                {
                    selectObject.Clear();
                    // The lookup uses the Regions from the last layout pass.
                    Module mou = GetModuleWithCordinate(e.X, e.Y);
                
                    #region 显示左边以及右边的拼接
                    if (mou != null)
                    {
                        // margin (25 px) is the width of the hit zone inside each edge. A click
                        // within it selects that side. Near a corner both a vertical and a
                        // horizontal side match.
                        if (e.X >= mou.Left1.X && e.X <= mou.Left1.X + margin)
                        {
                            #region 处理左边
                            IList<Module> list = new List<Module>();
                            EdgLineLocation edg = new EdgLineLocation();
                            // Tag "1" means whole-column mode. The designer and btnAllVline_Click
                            // keep Tag at "0" or "1", and ToString would throw on a null Tag.
                            if (btnAllVline.Tag.ToString() == "1")
                            {
                                list = GetModulesWithColumn(mou.columnIndex, false);
                            }
                            else
                            {
                                list.Add(mou);
                            }
                            foreach (Module module in list)
                            {
                                edg = new EdgLineLocation();
                                // The clicked module's left edge is stored with
                                // WordLocation.Right. Its label is then drawn just right of the
                                // line, inside this module.
                                edg.Start = module.Left1; edg.End = module.Left2;
                                edg.Point1 = module.Area.AreaLT; edg.Point2 = module.Area.AreaBL;
                                edg.Line = module.Area.AreaL;
                                edg.WordLocation = WordLocation.Right;
                                selectObject.Add(edg);
                            }
                            // Without Shift the facing edge of the neighbouring module is selected
                            // too, found 25 px beyond this edge. That works only while modules are
                            // wider and taller than margin.
                            if (!shiftKey)
                            {
                                mou = GetModuleWithCordinate(mou.Left1.X - margin, e.Y);//左侧模组
                                if (mou != null)
                                {
                                    list = new List<Module>();
                                    if (btnAllVline.Tag.ToString() == "1")
                                    {
                                        list = GetModulesWithColumn(mou.columnIndex, false);
                                    }
                                    else
                                    {
                                        list.Add(mou);
                                    }
                                    foreach (Module module in list)
                                    {
                                        edg = new EdgLineLocation();
                                        // The left neighbour contributes its right edge, with its
                                        // top-right and bottom-right points, labelled on the left
                                        // side of the line inside the neighbour.
                                        edg.Start = module.Right1; edg.End = module.Right2;
                                        edg.Point1 = module.Area.AreaRT; edg.Point2 = module.Area.AreaBR;
                                        edg.Line = module.Area.AreaR;
                                        edg.WordLocation = WordLocation.Left;
                                        selectObject.Add(edg);
                                    }

                                }
                            }
                            #endregion
                        }
                        // The lookup is repeated because the left-side block may have replaced mou
                        // with the neighbour.
                        mou = GetModuleWithCordinate(e.X, e.Y);
                        if (mou != null)
                        {
                            // The right zone covers the last 25 px before the right line.
                            if (e.X >= mou.Left1.X + mou.Region.Width - margin && e.X <= mou.Left1.X + mou.Region.Width)
                            {
                                #region 处理右边
                                IList<Module> list = new List<Module>();
                                EdgLineLocation edg = new EdgLineLocation();
                                if (btnAllVline.Tag.ToString() == "1")
                                {
                                    list = GetModulesWithColumn(mou.columnIndex, false);
                                }
                                else
                                {
                                    list.Add(mou);
                                }
                                foreach (Module module in list)
                                {
                                    edg = new EdgLineLocation();
                                    edg.Start = module.Right1; edg.End = module.Right2;
                                    edg.Point1 = module.Area.AreaRT; edg.Point2 = module.Area.AreaBR;
                                    edg.Line = module.Area.AreaR;
                                    edg.WordLocation = WordLocation.Left;
                                    selectObject.Add(edg);
                                }
                                if (!shiftKey)
                                {
                                    // The probe lands 25 px past this module's right edge, inside
                                    // the module to the right, whose left edge is the other side
                                    // of the seam.
                                    mou = GetModuleWithCordinate(mou.Right1.X + margin, e.Y);//右侧模组
                                    if (mou != null)
                                    {
                                        list = new List<Module>();
                                        if (btnAllVline.Tag.ToString() == "1")
                                        {
                                            list = GetModulesWithColumn(mou.columnIndex, false);
                                        }
                                        else
                                        {
                                            list.Add(mou);
                                        }
                                        foreach (Module module in list)
                                        {
                                            edg = new EdgLineLocation();
                                            edg.Start = module.Left1; edg.End = module.Left2;
                                            edg.Point1 = module.Area.AreaLT; edg.Point2 = module.Area.AreaBL;
                                            edg.Line = module.Area.AreaL;
                                            edg.WordLocation = WordLocation.Right;
                                            selectObject.Add(edg);
                                        }

                                    }
                                }
                                #endregion
                            }
                        }

                        mou = GetModuleWithCordinate(e.X, e.Y);
                        if (mou != null)
                        {
                            // Top zone. In whole-row mode every module with this row index, in
                            // every cabinet, is selected.
                            if (e.Y >= mou.Top1.Y && e.Y <= mou.Top1.Y + margin)
                            {
                                #region 处理上边
                                IList<Module> list = new List<Module>();
                                EdgLineLocation edg = new EdgLineLocation();
                                if (btnAllHline.Tag.ToString() == "1")
                                {
                                    list = GetModulesWithRow(mou.rowIndex);
                                }
                                else
                                {
                                    list.Add(mou);
                                }
                                foreach (Module module in list)
                                {
                                    edg = new EdgLineLocation();
                                    // The top edge's end values are the top-left and top-right
                                    // points. WordLocation.Bottom puts its label below the line,
                                    // inside the module.
                                    edg.Start = module.Top1; edg.End = module.Top2;
                                    edg.Point1 = module.Area.AreaLT; edg.Point2 = module.Area.AreaRT;
                                    edg.Line = module.Area.AreaTC;
                                    edg.WordLocation = WordLocation.Bottom;
                                    selectObject.Add(edg);
                                }
                                if (!shiftKey)
                                {
                                    mou = GetModuleWithCordinate(e.X, mou.Top1.Y - margin); //上侧模组
                                    if (mou != null)
                                    {
                                        list = new List<Module>();
                                        if (btnAllHline.Tag.ToString() == "1")
                                        {
                                            list = GetModulesWithRow(mou.rowIndex);
                                        }
                                        else
                                        {
                                            list.Add(mou);
                                        }
                                        foreach (Module module in list)
                                        {
                                            edg = new EdgLineLocation();
                                            // The upper neighbour contributes its bottom edge,
                                            // with its bottom-left and bottom-right points,
                                            // labelled above the line inside that module.
                                            edg.Start = module.Bottom1; edg.End = module.Bottom2;
                                            edg.Point1 = module.Area.AreaBL; edg.Point2 = module.Area.AreaBR;
                                            edg.Line = module.Area.AreaBC;
                                            edg.WordLocation = WordLocation.Top;
                                            selectObject.Add(edg);
                                        }
                                    }
                                }
                                #endregion

                            }
                        }

                        mou = GetModuleWithCordinate(e.X, e.Y);
                        if (mou != null)
                        {
                            // The bottom zone covers the last 25 px above the bottom line.
                            if (e.Y >= mou.Top1.Y + mou.Region.Height - margin && e.Y <= mou.Top1.Y + mou.Region.Height)
                            {
                                #region 处理下边

                                IList<Module> list = new List<Module>();
                                EdgLineLocation edg = new EdgLineLocation();
                                if (btnAllHline.Tag.ToString() == "1")
                                {
                                    list = GetModulesWithRow(mou.rowIndex);
                                }
                                else
                                {
                                    list.Add(mou);
                                }
                                foreach (Module module in list)
                                {
                                    edg = new EdgLineLocation();
                                    edg.Start = module.Bottom1; edg.End = module.Bottom2;
                                    edg.Point1 = module.Area.AreaBL; edg.Point2 = module.Area.AreaBR;
                                    edg.Line = module.Area.AreaBC;
                                    edg.WordLocation = WordLocation.Top;
                                    selectObject.Add(edg);
                                }
                                if (!shiftKey)
                                {
                                    // The probe lands 25 px below the bottom line, inside the
                                    // lower neighbour, whose top edge faces this one.
                                    mou = GetModuleWithCordinate(e.X, mou.Bottom1.Y + margin);//下侧模组
                                    if (mou != null)
                                    {
                                        list = new List<Module>();
                                        edg = new EdgLineLocation();
                                        if (btnAllHline.Tag.ToString() == "1")
                                        {
                                            list = GetModulesWithRow(mou.rowIndex);
                                        }
                                        else
                                        {
                                            list.Add(mou);
                                        }
                                        foreach (Module module in list)
                                        {
                                            edg = new EdgLineLocation();
                                            edg.Start = module.Top1; edg.End = module.Top2;
                                            edg.Point1 = module.Area.AreaLT; edg.Point2 = module.Area.AreaRT;
                                            edg.Line = module.Area.AreaTC;
                                            edg.WordLocation = WordLocation.Bottom;
                                            selectObject.Add(edg);
                                        }
                                    }
                                }
                              #endregion
                            }
                        }
                    }
                    else
                    {
                        // A click outside every module leaves the selection empty.
                        selectObject.Clear();
                    }
                    #endregion
                
                }
                else
                { 
                    // With Ctrl held, the same zone tests run. Each resulting edge is added if
                    // absent and removed if present, and the rest of the selection stays.
                    Module tempModlule = GetModuleWithCordinate(e.X, e.Y);

                    Module mou = tempModlule;
                    #region 显示左边以及右边的拼接
                    if (mou != null)
                    {
                        if (e.X >= mou.Left1.X && e.X <= mou.Left1.X + margin)
                        {
                            #region 处理左边
                            IList<Module> list = new List<Module>();
                            EdgLineLocation edg = new EdgLineLocation();
                            if (btnAllVline.Tag.ToString() == "1")
                            {
                                list = GetModulesWithColumn(mou.columnIndex, false);
                            }
                            else
                            {
                                list.Add(mou);
                            }
                            foreach (Module module in list)
                            {
                                edg = new EdgLineLocation();
                                edg.Start = module.Left1; edg.End = module.Left2;
                                edg.Point1 = module.Area.AreaLT; edg.Point2 = module.Area.AreaBL;
                                edg.Line = module.Area.AreaL;
                                edg.WordLocation = WordLocation.Right;
                                // A Ctrl-click on an edge that is already selected removes it, so
                                // clicking the same seam twice with Ctrl leaves it unselected. The
                                // test uses EdgLineLocation.Equals, so whatever that compares
                                // decides what counts as the same edge.
                                if (CompareSelectedEdgData(edg))
                                {
                                    RemoveSelectedEdgData(edg);
                                }
                                else
                                {
                                    selectObject.Add(edg);
                                }
                            }
                            if (!shiftKey)
                            {
                                // The neighbour's facing edge is toggled as well, unless Shift is
                                // held.
                                mou = GetModuleWithCordinate(mou.Left1.X - margin, e.Y);//左侧模组
                                if (mou != null)
                                {
                                    list = new List<Module>();
                                    if (btnAllVline.Tag.ToString() == "1")
                                    {
                                        list = GetModulesWithColumn(mou.columnIndex, false);
                                    }
                                    else
                                    {
                                        list.Add(mou);
                                    }
                                    foreach (Module module in list)
                                    {
                                        edg = new EdgLineLocation();
                                        edg.Start = module.Right1; edg.End = module.Right2;
                                        edg.Point1 = module.Area.AreaRT; edg.Point2 = module.Area.AreaBR;
                                        edg.Line = module.Area.AreaR;
                                        edg.WordLocation = WordLocation.Left;
                                        if (CompareSelectedEdgData(edg))
                                        {
                                            RemoveSelectedEdgData(edg);
                                        }
                                        else
                                        {
                                            selectObject.Add(edg);
                                        }
                                    }

                                }
                            }
                            #endregion
                        }
                        // The lookup runs again because the left block may have replaced mou with
                        // the neighbour.
                        mou = GetModuleWithCordinate(e.X, e.Y);
                        if (mou != null)
                        {
                            if (e.X >= mou.Left1.X + mou.Region.Width - margin && e.X <= mou.Left1.X + mou.Region.Width)
                            {
                                #region 处理右边
                                IList<Module> list = new List<Module>();
                                EdgLineLocation edg = new EdgLineLocation();
                                if (btnAllVline.Tag.ToString() == "1")
                                {
                                    list = GetModulesWithColumn(mou.columnIndex, false);
                                }
                                else
                                {
                                    list.Add(mou);
                                }
                                foreach (Module module in list)
                                {
                                    edg = new EdgLineLocation();
                                    edg.Start = module.Right1; edg.End = module.Right2;
                                    edg.Point1 = module.Area.AreaRT; edg.Point2 = module.Area.AreaBR;
                                    edg.Line = module.Area.AreaR;
                                    edg.WordLocation = WordLocation.Left;
                                    if (CompareSelectedEdgData(edg))
                                    {
                                        RemoveSelectedEdgData(edg);
                                    }
                                    else
                                    {
                                        selectObject.Add(edg);
                                    }
                                }
                                if (!shiftKey)
                                {
                                    mou = GetModuleWithCordinate(mou.Right1.X + margin, e.Y);//右侧模组
                                    if (mou != null)
                                    {
                                        list = new List<Module>();
                                        if (btnAllVline.Tag.ToString() == "1")
                                        {
                                            list = GetModulesWithColumn(mou.columnIndex, false);
                                        }
                                        else
                                        {
                                            list.Add(mou);
                                        }
                                        foreach (Module module in list)
                                        {
                                            edg = new EdgLineLocation();
                                            edg.Start = module.Left1; edg.End = module.Left2;
                                            edg.Point1 = module.Area.AreaLT; edg.Point2 = module.Area.AreaBL;
                                            edg.Line = module.Area.AreaL;
                                            edg.WordLocation = WordLocation.Right;
                                            if (CompareSelectedEdgData(edg))
                                            {
                                                RemoveSelectedEdgData(edg);
                                            }
                                            else
                                            {
                                                selectObject.Add(edg);
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }

                        mou = GetModuleWithCordinate(e.X, e.Y);
                        if (mou != null)
                        {
                            if (e.Y >= mou.Top1.Y && e.Y <= mou.Top1.Y + margin)
                            {
                                #region 处理上边
                                IList<Module> list = new List<Module>();
                                EdgLineLocation edg = new EdgLineLocation();
                                if (btnAllHline.Tag.ToString() == "1")
                                {
                                    list = GetModulesWithRow(mou.rowIndex);
                                }
                                else
                                {
                                    list.Add(mou);
                                }
                                foreach (Module module in list)
                                {
                                    edg = new EdgLineLocation();
                                    edg.Start = module.Top1; edg.End = module.Top2;
                                    edg.Point1 = module.Area.AreaLT; edg.Point2 = module.Area.AreaRT;
                                    edg.Line = module.Area.AreaTC;
                                    edg.WordLocation = WordLocation.Bottom;
                                    if (CompareSelectedEdgData(edg))
                                    {
                                        RemoveSelectedEdgData(edg);
                                    }
                                    else
                                    {
                                        selectObject.Add(edg);
                                    }
                                }
                                if (!shiftKey)
                                {
                                    mou = GetModuleWithCordinate(e.X, mou.Top1.Y - margin); //上侧模组
                                    if (mou != null)
                                    {
                                        list = new List<Module>();
                                        edg = new EdgLineLocation();
                                        if (btnAllHline.Tag.ToString() == "1")
                                        {
                                            list = GetModulesWithRow(mou.rowIndex);
                                        }
                                        else
                                        {
                                            list.Add(mou);
                                        }
                                        foreach (Module module in list)
                                        {
                                            edg = new EdgLineLocation();
                                            edg.Start = module.Bottom1; edg.End = module.Bottom2;
                                            edg.Point1 = module.Area.AreaBL; edg.Point2 = module.Area.AreaBR;
                                            edg.Line = module.Area.AreaBC;
                                            edg.WordLocation = WordLocation.Top;
                                            if (CompareSelectedEdgData(edg))
                                            {
                                                RemoveSelectedEdgData(edg);
                                            }
                                            else
                                            {
                                                selectObject.Add(edg);
                                            }
                                        }
                                    }
                                }
                                #endregion

                            }
                        }

                        mou = GetModuleWithCordinate(e.X, e.Y);
                        if (mou != null)
                        {
                            if (e.Y >= mou.Top1.Y + mou.Region.Height - margin && e.Y <= mou.Top1.Y + mou.Region.Height)
                            {
                                #region 处理下边

                                IList<Module> list = new List<Module>();
                                EdgLineLocation edg = new EdgLineLocation();
                                if (btnAllHline.Tag.ToString() == "1")
                                {
                                    list = GetModulesWithRow(mou.rowIndex);
                                }
                                else
                                {
                                    list.Add(mou);
                                }
                                foreach (Module module in list)
                                {
                                    edg = new EdgLineLocation();
                                    edg.Start = module.Bottom1; edg.End = module.Bottom2;
                                    edg.Point1 = module.Area.AreaBL; edg.Point2 = module.Area.AreaBR;
                                    edg.Line = module.Area.AreaBC;
                                    edg.WordLocation = WordLocation.Top;
                                    if (CompareSelectedEdgData(edg))
                                    {
                                        RemoveSelectedEdgData(edg);
                                    }
                                    else
                                    {
                                        selectObject.Add(edg);
                                    }
                                }
                                if (!shiftKey)
                                {
                                    mou = GetModuleWithCordinate(e.X, mou.Bottom1.Y + margin);//下侧模组
                                    if (mou != null)
                                    {
                                        list = new List<Module>();
                                        edg = new EdgLineLocation();
                                        if (btnAllHline.Tag.ToString() == "1")
                                        {
                                            list = GetModulesWithRow(mou.rowIndex);
                                        }
                                        else
                                        {
                                            list.Add(mou);
                                        }
                                        foreach (Module module in list)
                                        {
                                            edg = new EdgLineLocation();
                                            edg.Start = module.Top1; edg.End = module.Top2;
                                            edg.Point1 = module.Area.AreaLT; edg.Point2 = module.Area.AreaRT;
                                            edg.Line = module.Area.AreaTC;
                                            edg.WordLocation = WordLocation.Bottom;
                                            if (CompareSelectedEdgData(edg))
                                            {
                                                RemoveSelectedEdgData(edg);
                                            }
                                            else
                                            {
                                                selectObject.Add(edg);
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion
               
                }
                // Redraws after either branch so the new selection labels appear at once.
                DrawPreview();
            }
        }
        private void ChangeLanguage()
        {
            // Texts come from the language table by form Name and control key. Each checkbox
            // copies its button's text so the two controls read alike.
            btnLockThis.Text = MultiLanguage.GetNames(Name, "btnLockThis");
            ckLock.Text = btnLockThis.Text;
            btnShowSplitLine.Text = MultiLanguage.GetNames(Name, "btnShowSplitLine");
            ckShowSplitLine.Text = btnShowSplitLine.Text;
            btnShowData.Text = MultiLanguage.GetNames(Name, "btnShowData");
            btnTopMost.Text = MultiLanguage.GetNames(Name, "btnTopMost");
            btnInitData.Text = MultiLanguage.GetNames(Name, "btnInitData");
            btnReadData.Text = MultiLanguage.GetNames(Name, "btnReadData");
            btnWriteData.Text = MultiLanguage.GetNames(Name, "btnWriteData");
            btnDataAdjust.Text = MultiLanguage.GetNames(Name, "btnDataAdjust");
            btnOpenCalibration.Text = MultiLanguage.GetNames(Name, "btnOpenCalibration");
            btnCalibrationClose.Text = MultiLanguage.GetNames(Name, "btnCalibrationClose");
            btnSelAll.Text = MultiLanguage.GetNames(Name, "btnSelAll");
            btnCancelAll.Text = MultiLanguage.GetNames(Name, "btnCancelAll");
            btnBackup.Text = MultiLanguage.GetNames(Name, "btnBackup");
            btnRestoreData.Text = MultiLanguage.GetNames(Name, "btnRestoreData");
            btnReadToMB.Text = MultiLanguage.GetNames(Name, "btnReadToMB");
            btnClose.Text = MultiLanguage.GetNames(Name, "btnClose");
            toolTip1.SetToolTip(btnAllHline, MultiLanguage.GetNames(Name, "fullrowmode"));
            toolTip1.SetToolTip(btnAllVline, MultiLanguage.GetNames(Name, "fullcolumnmode"));
            toolTip1.SetToolTip(btnCloseWin, MultiLanguage.GetNames(Name, "btnClose"));
        }
        private void PreviewForm_Load(object sender, EventArgs e)
        {
            // The worker threads below show their message boxes and dialogs on this form's thread
            // through Invoke. The setting is process-wide, and Form1's workers still rest on it.
            CheckForIllegalCrossThreadCalls = false;
            #region 界面语言翻译
            // Loads the file for the language chosen at construction from the Language folder
            // under PluginLib.Plugin.Path. This must happen before ChangeLanguage looks texts up.
            MultiLanguage.GetNames(this, lang, PluginLib.Plugin.Path + "\\Language");
            ChangeLanguage();
            #endregion
         
            // btnEdg's menu becomes the form's context menu.
            contextMenuBar1.SetContextMenuEx(this, btnEdg);
            // The lock state comes from formData, so it carries over when the preview is opened
            // again.
            btnLockThis.Checked = _formData.LockThis;
            ckLock.Checked = _formData.LockThis;
            this.m_progressCallBack = new ProgressCallBackByDevice(this.ShowProgress);
            // Must match _tmpBackgroundColor, because the module edge shading compares against it.
            BackgroundColor = Color.FromArgb(255, (int)(System.Drawing.Color.White.R * (_formData.StartGray / 100.0f)), (int)(System.Drawing.Color.White.G * (_formData.StartGray / 100.0f)), (int)(System.Drawing.Color.White.B * (_formData.StartGray / 100.0f)));
            // Cabinet shading divides by this. Example: StartGray 80 gives 120, StartGray 100
            // gives 100. At HGray == MaxPercent an edge matches the background.
            MaxPercent = 100 + (100 - _formData.StartGray);
        }
        private void PreviewForm_Paint(object sender, PaintEventArgs e)
        {
            // DrawPreview draws through CreateGraphics, not e.Graphics, and copies the whole
            // bitmap again on each paint.
            DrawPreview();
        }

        private void btnShowSplitLine_Click(object sender, EventArgs e)
        {
            // The button and the checkbox stay in step. ShowSplitLine is what DrawPreview reads.
            btnShowSplitLine.Checked = !btnShowSplitLine.Checked;
            ckShowSplitLine.Checked = btnShowSplitLine.Checked;
            ShowSplitLine = btnShowSplitLine.Checked;
            DrawPreview();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void PreviewForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                shiftKey = true;
            }
            if (e.KeyCode == Keys.ControlKey)
            {
                ctrKey = true;
            }
            if (e.KeyCode == Keys.Up)
            {
                upKey = true;
                downKey = false;
            }
            if (e.KeyCode == Keys.Down)
            {
                downKey = true;
                upKey = false;
            }

            #region alt+...

            // Alt is set only when Alt is the sole modifier. Alt together with Shift or Ctrl
            // counts as not held.
            if (e.Modifiers.CompareTo(Keys.Alt) == 0)
            {
                altKey = true;
            }
            else
            {
                altKey = false;
            }
            #endregion
            // Redraws so a change of flags, such as Shift limiting the hover labels to one module,
            // shows at once.
            DrawPreview();
           
        }

        /// <summary>
        /// Releasing any WASD key hides the coordinate shown while nudging.
        /// </summary>
        private void PreviewForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                shiftKey = false;
            }
            if (e.KeyCode == Keys.ControlKey)
            {
                ctrKey = false;
            }
            if (e.KeyCode == Keys.Up)
            {
                upKey = false;
            }
            if (e.KeyCode == Keys.Down)
            {
                downKey = false;
            }
            if (e.KeyCode == Keys.A || e.KeyCode == Keys.S || e.KeyCode == Keys.D || e.KeyCode == Keys.W)
            {
                _showLtCordinate = false;
            }
            // Redraws so the coordinate disappears and the hover labels return to both sides once
            // Shift is released.
            DrawPreview();
        }

        private void btnReadFromMotherboard_Click(object sender, EventArgs e)
        {
          
        }

        private void btnShowData_Click(object sender, EventArgs e)
        {
            // The percent labels appear only in module mode. DrawPreview reads
            // btnShowData.Checked.
            btnShowData.Checked = !btnShowData.Checked;
            DrawPreview();
        }

        private void btnLockThis_Click(object sender, EventArgs e)
        {
            // LockThis stops WASD nudging and left-drag moving. The checkbox mirrors the button.
            btnLockThis.Checked = !btnLockThis.Checked;
            ckLock.Checked = btnLockThis.Checked;
            _formData.LockThis = btnLockThis.Checked;
        }
        /// <summary>
        /// Always succeeds with a fixed name, so every retry loop around it ends on its first pass
        /// and all files share one name.
        /// </summary>
        private bool ReadSN(MethodInvoker mi, out string sn)
        {
            sn = "unit_calibration";
            return true;
        }
        /// <summary>
        /// Runs on a worker thread. BeginInvoke(mi) opens the modal progress dialog on the UI
        /// thread. The sleep gives ShowProcessBar time to create myIncrease before the first Invoke
        /// uses it. closeProgress in finally closes the dialog on every path. Exceptions are
        /// reported as failure.
        /// </summary>
        private bool ReadCalibrationFromMb(MethodInvoker mi, int unitWidth, int unitHeight, string szFile)
        {
            #region 读取校正数据
            try
            {
                // BeginInvoke returns at once, and the dialog opens later on the form's thread.
                this.BeginInvoke(mi);
                Thread.Sleep(DOWN_FINISH_SLEEP);
                // Puts the read message in the dialog with the bar at 0.
                this.Invoke(myIncrease, MultiLanguage.GetNames(this.Name, "readfrommb"), 0, false);
                // The library reads into szFile and reports through m_progressCallBack, which
                // reaches ShowProgress.
                if (m_DLL.ReadCalibrationFromCabinet(unitWidth,unitHeight ,szFile, m_progressCallBack) == false)
                {
                    this.Invoke(myIncrease, MultiLanguage.GetNames(this.Name, "readfrommbfailed"), 100, false);
                    // Keeps the failure message visible in the dialog before finally closes it.
                    Thread.Sleep(DOWN_FINISH_SLEEP);
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                closeProgress();
            }
            return true;
            #endregion
        }
        /// <summary>
        /// Reads calibration from the hardware into Source/&lt;sn&gt;.sdat and copies it to
        /// &lt;sn&gt;tmp.sdat, the file a write later scales the source into.
        /// </summary>
        private void btnReadData_Click(object sender, EventArgs e)
        {
            m_DLL.isStop();
          
            // The read runs on a worker thread so the form stays responsive. Message boxes appear
            // on the form's thread through OnFormThread.
            Thread th = new Thread(() =>
            {
                MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                #region 读取SN
                string sn = "";
                while (!ReadSN(mi, out sn))
                {
                    DialogResult dr = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "readtimecodefailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));

                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
                #endregion

                // Example: with sn "unit_calibration" the file is Path +
                // "/Calibration/Source/unit_calibration.sdat", and tmpsource ends in
                // "unit_calibrationtmp.sdat".
                string szFile = Path + string.Format(@"/Calibration/Source/{0}.sdat", sn);
                tmpsource = Path + string.Format(@"/Calibration/Source/{0}tmp.sdat", sn);

                // Removes the old file first so a failed read can't leave stale data under the
                // same name.
                if (System.IO.File.Exists(szFile))
                {
                    System.IO.File.Delete(szFile);
                }
                #region 读取矫正数据数据
                // Cabinet size in pixels from formData's unit type. Example: 4 modules of 64 px
                // across and 4 of 32 px down give 256x128.
                int unitWidth = _formData.UnitType.ModuleWidth * _formData.UnitType.ModulePixelWidth;
                int unitHeight = _formData.UnitType.ModuleHeight * _formData.UnitType.ModulePixelHeight;
                // Retries until the read succeeds or the user answers No. No ends the thread
                // before the copy.
                while (!ReadCalibrationFromMb(mi, unitWidth, unitHeight, szFile))
                {
                    DialogResult dr = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "readfrommbfailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }

                // Overwrites any earlier tmp copy, so the source and tmp files match after a read.
                System.IO.File.Copy(szFile, tmpsource, true);
                #endregion

            });
            th.Start();
        }

        /// <summary>
        /// Applies the global datapercent scale from tmpsource into source first. It then rebuilds
        /// target from source with this cabinet and a gamma table whose entry 0 is gammaValue. A
        /// failed ChangCalibrationFile or an exception reports false.
        /// </summary>
        private bool ModifyCalibrationData(MethodInvoker mi, Cabinate cabinate, string tmpsource, string source, string target, double gammaValue)
        {
            #region 修改数据
            try
            {
                this.BeginInvoke(mi);
                Thread.Sleep(DOWN_FINISH_SLEEP);
                this.Invoke(myIncrease, MultiLanguage.GetNames(this.Name, "dealdata"), 0, false);

                // Uses _formData.UnitType, not Players[0].UnitType, which the preview uses.
                UnitTypeV2 unitType = _formData.UnitType;

                int pixelWidth = unitType.ModulePixelWidth; ;
                int pixelHeight = unitType.ModulePixelHeight;
                int moduleWidth = unitType.ModuleWidth;
                int moduleHeight = unitType.ModuleHeight;
                GAMMA54 newGamma = new GAMMA54();
                // Only entry 0 of the gamma table is set, from the value chosen in the write
                // dialog.
                newGamma.SetGAMMA(0, gammaValue);

                // datapercent is a percentage. Example: 100 passes 1.0, 95 passes 0.95. Write
                // resets it to 100 after a successful write.
                if (m_DLL.AllDataChange(_formData.datapercent / 100, tmpsource, source))
                {
                    // Builds the target file from the source, using this cabinet and its module
                    // geometry. The cabinet passed carries the StartGray the caller has just set.
                    if (calibration54Lib30.ChangCalibrationFile(pixelWidth, pixelHeight, moduleWidth, moduleHeight, cabinate, newGamma, source, target) == false)
                    {
                        this.Invoke(myIncrease, MultiLanguage.GetNames(this.Name, "dealdatafailed"), 100, false);
                        Thread.Sleep(DOWN_FINISH_SLEEP);
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                closeProgress();
            }
            return true;
            #endregion
        }

        /// <summary>
        /// Asks for a gamma in 0..5 and then, per cabinet on a worker thread: rescales the source
        /// into Target, writes it to the hardware, and on success moves the old source to a
        /// timestamped backup and makes the target the new source. Cancel in the dialog stops
        /// before any file is touched.
        /// </summary>
        private void btnWriteData_Click(object sender, EventArgs e)
        {
            // Only the dialog setup and the thread start run inside this try. The worker's body
            // runs later on its own thread, outside it.
            try
            {
                m_DLL.isStop();
                #region 设置亮度
                // Gamma dialog with a range of 0..5, starting at the stored gamma. The handler
                // stores the chosen value in formData.
                SetPercentForm frms = new SetPercentForm(Path);
                frms.MaxValue = 5;
                frms.MinValue = 0;
                frms.DefaultValue = _formData.Gamma;
                frms.ButtonOkCloseForm = true;
                frms.Title = MultiLanguage.GetNames(this.Name, "currentGamma");
                frms.SetValueHandler = (val) =>
                {
                    _formData.Gamma = val;
                };
                bool isCancel = false;
                frms.CancelSetValueHandler = () => { isCancel = true; };
             
                frms.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // ShowDialog blocks until the dialog closes, so isCancel is settled by the test
                // that follows.
                frms.ShowDialog(this);
                #endregion
                if (isCancel) return;
                #region 开始写入数据
                UnitTypeV2 selectedUnitType = GetSelectedPanelType();
                // Pixel size of one cabinet of the selected panel type. Every write below uses it.
                int nWidth = selectedUnitType.ModuleWidth * selectedUnitType.ModulePixelWidth;
                int nHeight = selectedUnitType.ModuleHeight * selectedUnitType.ModulePixelHeight;
                Thread th = new Thread(() =>
                {
                    MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                    string sn = "";
                    string targetFile = "";
                    // Each cabinet of each output is handled in turn: modify, write, then swap the
                    // source files. Answering No at any retry ends the thread and leaves the
                    // remaining cabinets untouched.
                    for (int i = 0; i < _formData.Players[0].OutputCount; i++)
                    {
                        Output output = _formData.Players[0].GetOutput(i);
                        for (int j = 0; j < output.CabinateRowCount; j++)
                        {
                            for (int k = 0; k < output.CabinateColumnCount; k++)
                            {
                                Cabinate cabinate = output.GetCabinate(j, k);


                                #region 读取SN
                                string sncabinate="";
                                while (!ReadSN(mi, out sncabinate))
                                {
                                    DialogResult dr19 = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "timecodereadfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));
                                    if (dr19 == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                #endregion
                                // sn holds the source path from here on, not the serial.
                                sn = Path + string.Format(@"/Calibration/Source/{0}.sdat", sncabinate);
                                tmpsource = Path + string.Format(@"/Calibration/Source/{0}tmp.sdat", sncabinate);
                                targetFile = Path + string.Format(@"/Calibration/Target/{0}.sdat", sncabinate);
                                // Write needs a source read earlier by Read. Without it the whole
                                // run stops, not just this cabinet.
                                if (!System.IO.File.Exists(sn))
                                {
                                    OnFormThread(() => MessageBox.Show(this, string.Format(MultiLanguage.GetNames(this.Name, "colibrationdatnotexist"), sncabinate)));
                                    return;
                                }
                                // Removes any stale target so ModifyCalibrationData builds it
                                // fresh.
                                if (System.IO.File.Exists(targetFile))
                                {
                                    System.IO.File.Delete(targetFile);
                                }

                                float percent = _formData.StartGray / 100.0f;
                                if (tmpsource == null)
                                    MessageBox.Show(string.Format(MultiLanguage.GetNames(this.Name, "colibrationdatnotexist"), sncabinate));
                                // StartGray percent mapped to 0..255. Example: 50 gives 127.
                                cabinate.StartGray = (byte)(255.0f * percent);
                                #region W50_3和VX17_3
                                // As in Form1 the source, what the cabinet holds, is scaled into the
                                // tmp copy: the edits made since the last write apply to it.
                                while (!ModifyCalibrationData(mi, cabinate, sn, tmpsource, targetFile, _formData.Gamma))
                                {
                                    DialogResult dr = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "modifydatafailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));

                                    if (dr == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                #endregion

                                bool isSuccess = true;
                                #region 写入灯板
                                // Retries the write until it succeeds or the user answers No. No
                                // ends the thread before the source files are swapped.
                                while (!WriteDataToMB(mi, nWidth, nHeight, targetFile))
                                {
                                    DialogResult dr = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "writetombfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));

                                    if (dr == DialogResult.No)
                                    {
                                        isSuccess = false;
                                        return;
                                    }
                                }
                                #endregion
                                if (isSuccess)
                                {
                                    sn = Path + string.Format(@"/Calibration/Source/{0}.sdat", sncabinate);
                                    targetFile = Path + string.Format(@"/Calibration/Target/{0}.sdat", sncabinate);
                                    if (System.IO.File.Exists(sn))
                                    {
                                        // Backup name is the source name plus yyyyMMddHHmmss, so
                                        // repeated writes never overwrite one another's backups.
                                        string bkFile = System.IO.Path.GetDirectoryName(sn) + "/" + System.IO.Path.GetFileNameWithoutExtension(sn) + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".sdat";
                                        // A move, not a copy, so the old source exists only under
                                        // the backup name until the copy below puts the target in
                                        // its place.
                                        System.IO.File.Move(sn, bkFile);
                                    }
                                    System.IO.File.Copy(targetFile, sn, true);
                                    // The new source already contains the scaling, so the factor
                                    // returns to 100% to avoid applying it twice.
                                    _formData.datapercent = 100;
                                    // The parent form reloads its data on its own thread.
                                    ParentForm.Invoke(new MethodInvoker(ParentForm.InitDataInterface));
                                }
                               
                            }
                        }
                    }
                });
                th.Start();
                #endregion
              
            }
            catch
            {

            }
            finally
            {

            }
        }

        /// <summary>
        /// Same progress pattern as ReadCalibrationFromMb: open the dialog, wait DOWN_FINISH_SLEEP,
        /// report, always close. A false return from the library or an exception counts as failure.
        /// </summary>
        private bool WriteDataToMB(MethodInvoker mi, int width, int height, string szfile)
        {
            #region 写校正数据
            try
            {
                this.BeginInvoke(mi);
                Thread.Sleep(DOWN_FINISH_SLEEP);
                this.Invoke(myIncrease, MultiLanguage.GetNames(this.Name, "writeToMB"), 0, false);
                // The library writes the file's correction data for a cabinet of width by height
                // pixels and reports progress through ShowProgress.
                if (m_DLL.tws_WriteCorrectionData(szfile, width, height, m_progressCallBack) == false)
                {
                    this.Invoke(myIncrease, MultiLanguage.GetNames(this.Name, "writeToMBfailed"), 100, false);
                    Thread.Sleep(DOWN_FINISH_SLEEP);
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                closeProgress();
            }
            return true;
            #endregion
        }
        /// <summary>
        /// mi is unused and no progress dialog is shown. The sleep before the call spaces it from
        /// earlier device traffic.
        /// </summary>
        private bool OpenCloseCalibration(MethodInvoker mi, bool isOpen)
        {
            #region 校正开关
            try
            {
                Thread.Sleep(DOWN_FINISH_SLEEP);
                // The same library call switches calibration on or off, following isOpen.
                if (m_DLL.CalibrationOnOFF(isOpen) == false)
                {
                    Thread.Sleep(DOWN_FINISH_SLEEP);
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
            }
            return true;
            #endregion
        }
        /// <summary>
        /// Shows a dialog for a worker thread on this form's thread and returns its answer.
        /// </summary>
        private DialogResult OnFormThread(Func<DialogResult> show)
        {
            // Invoke blocks the worker until the dialog closes. The delegate's result comes back
            // as object and is cast here.
            return (DialogResult)this.Invoke(show);
        }
        private void btnOpenCalibration_Click(object sender, EventArgs e)
        {
            // Worker loop that retries switching calibration on until it works or the user answers
            // No.
            Thread th = new Thread(() =>
            {
                MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                #region 打开校正
                while (!OpenCloseCalibration(mi, true))
                {
                    DialogResult dr = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "adjsutonfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
                #endregion
            });
            th.Start();
        }

        private void btnCalibrationClose_Click(object sender, EventArgs e)
        {
            // Same loop as the open button, switching calibration off.
            Thread th = new Thread(() =>
            {
                MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                #region 关闭校正
                while (!OpenCloseCalibration(mi, false))
                {
                    DialogResult dr = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "adjustofffailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
                #endregion
            
            });
            th.Start();
        }

        /// <summary>
        /// The dialog is modeless. Its handler applies the value to whatever is selected when it
        /// fires, not to the selection at the moment it opened. The value sets the two end points
        /// and the line alike.
        /// </summary>
        private void btnDataAdjust_Click(object sender, EventArgs e)
        {
            // Range 0..9999, starting at 100.
            SetPercentForm frms = new SetPercentForm(Path);
            frms.MaxValue = 9999;
            frms.MinValue = 0;
            frms.DefaultValue = 100;
            frms.SetValueHandler = (val) =>
            {
                foreach (EdgLineLocation item in selectObject)
                {
                     item.Point1.HGray = val;
                     item.Point2.HGray = val;
                     item.Line.HGray = val;
                  }
                // Redraws so the labels show the new values at once.
                DrawPreview();
            };
            frms.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            frms.Show(this);
        }

        private void btnTopMost_Click(object sender, EventArgs e)
        {
            // Keeps the preview above other windows while the button is checked.
            btnTopMost.Checked = !btnTopMost.Checked;
            this.TopMost = btnTopMost.Checked;
        }

        /// <summary>
        /// -10,-10 lies left of and above every region, because layout starts at 0. No hover label
        /// is drawn after the mouse leaves.
        /// </summary>
        private void PreviewForm_MouseLeave(object sender, EventArgs e)
        {
            _mouseLocation = new Point(-10, -10);
            DrawPreview();
        }

        /// <summary>
        /// Selects every seam of every cabinet: each ring cell's edge toward the cabinet, plus all
        /// four edges of every real module. Shared edges between neighbours therefore appear twice,
        /// once from each side.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            selectObject.Clear();
            Module mou = null;
            for (int i = 0; i < _formData.Players[0].OutputCount; i++)
            {
                Output output = _formData.Players[0].GetOutput(i);
                for (int j = 0; j < output.CabinateRowCount; j++)
                {
                    for (int k = 0; k < output.CabinateColumnCount; k++)
                    {
                        Cabinate cabinate = output.GetCabinate(j, k);

                        // Walks ring and real cells alike, so GetModule must answer for the
                        // indexes -1 and Count.
                        for (int i1 = -1; i1 < cabinate.ModuleRowCount + 1; i1++)
                        {
                            for (int j1 = -1; j1 < cabinate.ModuleColumnCount + 1; j1++)
                            {
                                mou = cabinate.GetModule(i1, j1);
                                EdgLineLocation edg = new EdgLineLocation();
                             
                                // Left ring cell: its right edge faces the cabinet and is labelled
                                // on its left side.
                                if (j1 == -1 && i1 != -1 && i1 < cabinate.ModuleRowCount)
                                {
                                    edg = new EdgLineLocation();
                                    edg.Start = mou.Right1; edg.End = mou.Right2;
                                    edg.Point1 = mou.Area.AreaRT; edg.Point2 = mou.Area.AreaBR;
                                    edg.Line = mou.Area.AreaR;
                                    edg.WordLocation = WordLocation.Left;
                                    selectObject.Add(edg);
                                }

                                // Top ring cell: its bottom edge faces the cabinet, with its
                                // bottom-left and bottom-right points.
                                if (i1 == -1 && j1 != -1 && j1 < cabinate.ModuleColumnCount)
                                {
                                    edg = new EdgLineLocation();
                                    edg.Start = mou.Bottom1;
                                    edg.End = mou.Bottom2;
                                    edg.Point1 = mou.Area.AreaBL;
                                    edg.Point2 = mou.Area.AreaBR;
                                    edg.Line = mou.Area.AreaBC;
                                    edg.WordLocation = WordLocation.Top;
                                    selectObject.Add(edg);
                                }
                                // Reuses the edg created at the top of this iteration instead of a
                                // fresh instance. The adds in earlier branches each used their own
                                // new objects, so nothing added earlier is changed.
                                if (j1 == cabinate.ModuleColumnCount && i1 != -1 && i1 != cabinate.ModuleRowCount)
                                {
                                    edg.Start = mou.Left1;
                                    edg.End = mou.Left2;
                                    edg.Point1 = mou.Area.AreaLT;
                                    edg.Point2 = mou.Area.AreaBL;
                                    edg.Line = mou.Area.AreaL;
                                    edg.WordLocation = WordLocation.Right;
                                    selectObject.Add(edg);
                                }
                                // Bottom ring cell: its top edge faces the cabinet, labelled below
                                // the line.
                                if (i1 == cabinate.ModuleRowCount && j1 != -1 && j1 != cabinate.ModuleColumnCount)
                                {
                                    edg = new EdgLineLocation();
                                    edg.Start = mou.Top1;
                                    edg.End = mou.Top2;
                                    edg.Point1 = mou.Area.AreaLT;
                                    edg.Point2 = mou.Area.AreaRT;
                                    edg.Line = mou.Area.AreaTC;
                                    edg.WordLocation = WordLocation.Bottom;
                                    selectObject.Add(edg);
                                }
                                // Inner modules contribute left, right, top and bottom. The first
                                // of these also reuses the iteration's edg.
                                if (i1 != -1 && j1 != -1 && i1 < cabinate.ModuleRowCount && j1 < cabinate.ModuleColumnCount)//分割线
                                {
                                    edg.Start = mou.Left1;
                                    edg.End = mou.Left2;
                                    edg.Point1 = mou.Area.AreaLT;
                                    edg.Point2 = mou.Area.AreaBL;
                                    edg.Line = mou.Area.AreaL;
                                    edg.WordLocation = WordLocation.Right;
                                    selectObject.Add(edg);

                                    edg = new EdgLineLocation();
                                    edg.Start = mou.Right1; edg.End = mou.Right2;
                                    edg.Point1 = mou.Area.AreaRT; edg.Point2 = mou.Area.AreaBR;
                                    edg.Line = mou.Area.AreaR;
                                    edg.WordLocation = WordLocation.Left;
                                    selectObject.Add(edg);

                                    edg = new EdgLineLocation();
                                    edg.Start = mou.Top1;
                                    edg.End = mou.Top2;
                                    edg.Point1 = mou.Area.AreaLT;
                                    edg.Point2 = mou.Area.AreaRT;
                                    edg.Line = mou.Area.AreaTC;
                                    edg.WordLocation = WordLocation.Bottom;
                                    selectObject.Add(edg);

                                    edg = new EdgLineLocation();
                                    edg.Start = mou.Bottom1;
                                    edg.End = mou.Bottom2;
                                    edg.Point1 = mou.Area.AreaBL;
                                    edg.Point2 = mou.Area.AreaBR;
                                    edg.Line = mou.Area.AreaBC;
                                    edg.WordLocation = WordLocation.Top;
                                    selectObject.Add(edg);
                                }
                            }
                        }

                    }
                }
            }
            // Redraws so every selected value is shown in red.
            DrawPreview();
        }

        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            // Empties the selection and redraws, so no value labels remain.
            selectObject.Clear();
            DrawPreview();
        }

        private void btnInitData_Click(object sender, EventArgs e)
        {
            // Runs on the form's thread, so it calls the parent directly rather than through
            // Invoke as the workers do.
            ParentForm.InitDataInterface();
        }

        /// <summary>
        /// Copies the current source file to the path the user picks. It runs on the UI thread, so
        /// no progress dialog is involved.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            #region 备份校正数据
            // The filter limits the save dialog to .sdat files.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "*.sdat|*.sdat";
            DialogResult res = dialog.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                #region 读取SN
                string sn = "";
                while (!ReadSN(mi, out sn))
                {
                    DialogResult dr = MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "readtimecodefailed"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
                #endregion
                // Source file of the serial ReadSN returns, the same path that a read writes.
                string tmpFileName = Path + string.Format(@"/Calibration/Source/{0}.sdat", sn);
                if (!System.IO.File.Exists(tmpFileName))
                {
                    MessageBox.Show(string.Format(MultiLanguage.GetNames(this.Name, "colibrationdatnotexist"), sn));
                    return;
                }
                try
                {
                    // Overwrites any file at the chosen path. A copy error is shown as its
                    // message.
                    System.IO.File.Copy(tmpFileName, dialog.FileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            #endregion
        }
        /// <summary>
        /// The worker thread shows the file dialog and its message boxes on the form's thread through
        /// Invoke. The chosen file is written to the hardware and, only on success, copied over the
        /// source file.
        /// </summary>
        private void btnRestoreData_Click(object sender, EventArgs e)
        {
            UnitTypeV2 selectedUnitType = GetSelectedPanelType();
            int nWidth = selectedUnitType.ModuleWidth * selectedUnitType.ModulePixelWidth;
            int nHeight = selectedUnitType.ModuleHeight * selectedUnitType.ModulePixelHeight;
            // The worker creates the file dialog but shows it on the form's thread through
            // OnFormThread.
            Thread th = new Thread((arg) =>
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "*.sdat|*.sdat";
                DialogResult res = OnFormThread(() => dialog.ShowDialog(this));
                if (res == DialogResult.OK)
                {
                    string target = dialog.FileName;
                    MethodInvoker mi = new MethodInvoker(ShowProcessBar);
                    #region 读取SN
                    // The chosen file is written to each cabinet in turn. Each write is followed
                    // by copying the file over that cabinet's source file and refreshing the
                    // parent.
                    for (int i = 0; i < _formData.Players[0].OutputCount; i++)
                    {
                        Output output = _formData.Players[0].GetOutput(i);
                        for (int j = 0; j < output.CabinateRowCount; j++)
                        {
                            for (int k = 0; k < output.CabinateColumnCount; k++)
                            {
                                Cabinate cabinate = output.GetCabinate(j, k);
                                string sncabinate = "";
                                while (!ReadSN(mi, out sncabinate))
                                {
                                    res = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "timecodereadfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));
                                    if (res == DialogResult.No)
                                    {
                                        return;
                                    }
                                }

                              

                                #endregion
                                // Checked again for each cabinet. If the file is gone, the thread
                                // stops with a message.
                                if (!System.IO.File.Exists(target))
                                {
                                    OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "filenotexist")));
                                    return;
                                }
                                #region 写入灯板
                                bool isSuccess = true;
                                while (!WriteDataToMB(mi, nWidth, nHeight, target))
                                {
                                    res = OnFormThread(() => MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "writetombfailedretry"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk));
                                    if (res == DialogResult.No)
                                    {
                                        isSuccess = false;
                                        return;
                                    }
                                }
                                #endregion
                                // Only runs after a successful write, because answering No at the
                                // retry ends the thread first.
                                string tmpFileName = Path + string.Format(@"/Calibration/Source/{0}.sdat", sncabinate);
                                System.IO.File.Copy(target, tmpFileName, true);
                                ParentForm.Invoke(new MethodInvoker(ParentForm.InitDataInterface));
                            }
                        }
                    }
                }
            });
            // The thread uses the STA apartment, which COM-based shell dialogs need on their
            // thread.
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
        }

        private void btnEdg_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the last position so the next preview opens in the same place.
        /// </summary>
        private DialogResult PreviewForm_FormClosing()
        {
            _formData.PreviewFormLocation = Location;
            return DialogResult.None;
        }

        private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether by Escape or by the close buttons, so formData always
            // keeps the last position.
            _formData.PreviewFormLocation = Location;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen position where a drag on the toolbar panel began.
            pt = Cursor.Position;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Start of a drag on the toolbar's handle image. pictureBox1_MouseMove moves panel1
            // from this point.
            pt = Cursor.Position;
        }

        /// <summary>
        /// Drags the toolbar by the cursor delta since the last move, then resets the reference
        /// point so the deltas don't add up.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x = Cursor.Position.X - pt.X;
                int y = Cursor.Position.Y - pt.Y;

                // Moving the panel raises panel1_LocationChanged, which clamps it back inside the
                // form.
                panel1.Location = new Point(panel1.Location.X + x, panel1.Location.Y + y);

                pt = Cursor.Position;
            }
        }

        /// <summary>
        /// Setting Location inside this handler raises LocationChanged again. Unsubscribing first
        /// keeps the clamping from recursing.
        /// </summary>
        private void panel1_LocationChanged(object sender, EventArgs e)
        {
            panel1.LocationChanged -= panel1_LocationChanged;
            if (panel1.Location.X < 0)
            {
                panel1.Location = new Point(0, panel1.Top);
            }
            if (panel1.Location.Y < 0)
            {
                panel1.Location = new Point(panel1.Left, 0);
            }
            if (panel1.Location.X + panel1.Width > this.Width)
            {
                // Example: form width 1664 and panel width 300 at x 1500 put the panel at x 1364.
                panel1.Location = new Point(this.Width - panel1.Width, panel1.Top);
            }
            if (panel1.Location.Y + panel1.Height > this.Height)
            {
                panel1.Location = new Point(panel1.Left, this.Height - panel1.Height);
            }
         
            panel1.LocationChanged += panel1_LocationChanged;
        }

        /// <summary>
        /// Keeps the toolbar panel inside the form after the form moves.
        /// </summary>
        private void PreviewForm_LocationChanged(object sender, EventArgs e)
        {
            // If the form is dragged so the panel's screen x falls below 0, the panel moves to
            // client x -Left, pulling it back toward the screen's left edge. The other checks keep
            // it inside the form.
            if (panel1.PointToScreen(panel1.Location).X < 0)
            {
                panel1.Location = new Point(-this.Left, panel1.Top);
            }
            if (panel1.Location.Y < 0)
            {
                panel1.Location = new Point(panel1.Left, 0);
            }
            if (panel1.Location.X + panel1.Width > this.Width)
            {
                panel1.Location = new Point(this.Width - panel1.Width, panel1.Top);
            }
            if (panel1.Location.Y + panel1.Height > this.Height)
            {
                panel1.Location = new Point(panel1.Left, this.Height - panel1.Height);
            }
           
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox and the button mirror each other. LockThis is what WASD nudging and
            // dragging read.
            btnLockThis.Checked = ckLock.Checked;
            _formData.LockThis = btnLockThis.Checked;
        }

        private void ckShowSplitLine_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox counterpart of btnShowSplitLine_Click: it sets the same flag and
            // redraws.
            btnShowSplitLine.Checked = ckShowSplitLine.Checked;
            ShowSplitLine = btnShowSplitLine.Checked;
            DrawPreview();
        }

        private void btnCloseWin_Click(object sender, EventArgs e)
        {
            // Same as the Close button.
            btnClose_Click(sender, e);
        }

        /// <summary>
        /// Toggles whole-row mode. The Tag value and the icon change together, and the selection
        /// code reads the Tag.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (btnAllHline.Tag.ToString()=="0")
            {
                btnAllHline.Tag = "1";
                btnAllHline.Image = Properties.Resources.hline2;
            }
            else
            {
                btnAllHline.Tag = "0";
                btnAllHline.Image = Properties.Resources.hline1;
            }
        }

        private void btnAllVline_Click(object sender, EventArgs e)
        {
            // The same toggle for whole-column mode: Tag "1" with the vline2 icon, Tag "0" with
            // vline1.
            if (btnAllVline.Tag.ToString() == "0")
            {
                btnAllVline.Tag = "1";
                btnAllVline.Image=Properties.Resources.vline2;
            }
            else
            {
                btnAllVline.Tag = "0";
                btnAllVline.Image = Properties.Resources.vline1;
            }
        }

   
        private void button1_Click_1(object sender, EventArgs e)
        {
            // A second button that starts the same write flow.
            btnWriteData_Click(sender, e);
        }
        #endregion
    }
}
