/*
 * Keeps a grid of per-cell colour values (bPixels.PData, indexed [row, column]), a per-cell change
 * flag, a list of rectangular regions and four bitmaps, and turns them into the image that
 * GetFinalBmp returns. Init or Import has to run first, because they create the region list, size
 * the arrays and bitmaps, and fill the bitmaps with the gray level initColorPercent.
 * SetColorValue, RemoveCurrentSelectedRecangle and CopyToOtherModule change only cells whose flag
 * is nonzero, and the CurrentRect methods move or resize CurrentRegion inside Regions. CreateBmp
 * then paints region cells into bmpBuffer, rebuilds the overlay in bmpMask and draws both onto
 * bmpFinal. Save and Import carry the state through XML, while Export and ExportList write plain
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using ColorCalibration_9553.Data;

namespace ColorCalibration_9553
{
    [Serializable]
    public class URectangleManager
    {

        /// <summary>
        /// Holds the cell colours that DrawSelectedPixels paints; each render copies it onto
        /// bmpFinal first.
        /// </summary>
        private Bitmap bmpBuffer;
        /// <summary>
        /// Overlay that is rebuilt on each render: it is cleared to transparent, then gets the
        /// outlines, the value readout under the mouse and the edge frame, and is then laid over
        /// bmpFinal.
        /// </summary>
        private Bitmap bmpMask;
        /// <summary>
        /// Composite image; nothing clears it, so each render draws the buffer and then the mask
        /// over whatever it held before.
        /// </summary>
        private Bitmap bmpFinal;
        /// <summary>
        /// Laid onto the mask only when ShowPreview is false. Init and Import fill it with opaque
        /// gray and nothing in this class clears it again, so outlines drawn on it earlier remain.
        /// </summary>
        private Bitmap bmpLayerNoPreview;

        /// <summary>
        /// Gray level for every bitmap background. It goes to Color.FromArgb, which throws
        /// ArgumentException outside 0–255, and Export also uses it as the divisor.
        /// </summary>
        public int initColorPercent;

        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public int PixelRow { get; set; }
        public int PixelColumn { get; set; }
        public PRegion CurrentRegion { get; set; }
        public bool ShowSelectedBorder { get; set; }
        public bool ShowModuleBorder { get; set; }
        public Point MousePoint { get; set; }
        public bool ShowPreview { get; set; }
        /// <summary>
        /// Same shape as PData, where a nonzero entry marks a cell that may be edited. After Init
        /// it is a separate array from bPixels.ChangeFlag; Import makes them one array.
        /// </summary>
        public int[,] ChangeFlag { get; set; }

        /// <summary>
        /// Null until Init or Import. List order matters, because selection, key lookup and the
        /// mouse readout all take the first match.
        /// </summary>
        public List<PRegion> Regions = null;
        public BPixels bPixels = new BPixels();
        public BPixels pixels = new Pixels();
        public BPixels cls1 = new Class1();

        public URectangleManager()
        {

        }
        /// <summary>
        /// Channel selector that AddColorValue passes on to the pixel tool.
        /// </summary>
        public int color { get; set; }

        /// <summary>
        /// Writes the three channel planes to R1.txt, G2.txt and B3.txt in folder, replacing
        /// existing files, with one text line per cell row.
        /// </summary>
        public void Export(int factorIndex, string folder)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            
            // Each value is divided by initColorPercent; for example, 128 with initColorPercent
            // 200 gives 0.64, written as "0.640000". A zero initColorPercent gives float Infinity
            // or NaN text rather than an exception.
            float m = 1;
            float maxPercent = this.initColorPercent;

            // PData must hold at least PixelRow × PixelColumn cells, or the loops throw
            // IndexOutOfRangeException.
            RGBPercent[,] pixelRgb = this.bPixels.PData;
            string file = Path.Combine(folder, "R1.txt");
            TextWriter rTotal = new StreamWriter(file, false, System.Text.Encoding.Default);
            for (int m2 = 0; m2 < this.PixelRow; m2++)
            {
                for (int n = 0; n < this.PixelColumn; n++)
                {
                    // A tab separates columns and none follows the last one, so each line has
                    // exactly PixelColumn fields.
                    if (n < (this.PixelColumn - 1))
                    {
                        rTotal.Write((pixelRgb[m2, n].GetValue(1) / maxPercent * m).ToString("#0.000000") + "\t");
                    }
                    else
                    {
                        rTotal.Write((pixelRgb[m2, n].GetValue(1) / maxPercent * m).ToString("#0.000000"));
                    }
                }
                rTotal.WriteLine();
            }
            rTotal.Flush();
            rTotal.Close();

            string file2 = Path.Combine(folder, "G2.txt");
            TextWriter gTotal = new StreamWriter(file2, false, System.Text.Encoding.Default);
            for (int m2 = 0; m2 < this.PixelRow; m2++)
            {
                for (int n = 0; n < this.PixelColumn; n++)
                {
                    if (n < (this.PixelColumn - 1))
                    {
                        gTotal.Write((pixelRgb[m2, n].GetValue(2) / maxPercent * m).ToString("#0.000000") + "\t");
                    }
                    else
                    {
                        gTotal.Write((pixelRgb[m2, n].GetValue(2) / maxPercent * m).ToString("#0.000000"));
                    }
                }
                gTotal.WriteLine();
            }
            gTotal.Flush();
            gTotal.Close();

            string file3 = Path.Combine(folder, "B3.txt");
            TextWriter bTotal = new StreamWriter(file3, false, System.Text.Encoding.Default);
            for (int m2 = 0; m2 < this.PixelRow; m2++)
            {
                for (int n = 0; n < this.PixelColumn; n++)
                {
                    if (n < (this.PixelColumn - 1))
                    {
                        bTotal.Write((pixelRgb[m2, n].GetValue(3)/maxPercent * m).ToString("#0.000000") + "\t");
                    }
                    else
                    {
                        bTotal.Write((pixelRgb[m2, n].GetValue(3) / maxPercent * m).ToString("#0.000000"));
                    }
                }
                bTotal.WriteLine();
            }
            bTotal.Flush();
            bTotal.Close();
        }

        /// <summary>
        /// Writes the state as XML under a single root element; file is overwritten.
        /// </summary>
        public void Save(string file)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", "");
            doc.AppendChild(dec);

            XmlElement root = doc.CreateElement("", "root", "");
            doc.AppendChild(root);

            XmlElement rowCountNode = doc.CreateElement("RowCount");
            rowCountNode.InnerText = RowCount.ToString();
            root.AppendChild(rowCountNode);

            XmlElement columnCountNode = doc.CreateElement("ColumnCount", "");
            columnCountNode.InnerText = ColumnCount.ToString();
            root.AppendChild(columnCountNode);

            XmlElement initColorPercentNode = doc.CreateElement("initColorPercent", "");
            initColorPercentNode.InnerText = initColorPercent.ToString();
            root.AppendChild(initColorPercentNode);

            XmlElement pixelRowNode = doc.CreateElement("PixelRow", "");
            pixelRowNode.InnerText = PixelRow.ToString();
            root.AppendChild(pixelRowNode);

            XmlElement pixelColumnNode = doc.CreateElement("PixelColumn", "");
            pixelColumnNode.InnerText = PixelColumn.ToString();
            root.AppendChild(pixelColumnNode);

            XmlElement currPixelsNode = doc.CreateElement("CurrentPixels", "");
            currPixelsNode.InnerText = CurrentRegion.ToExtString();
            root.AppendChild(currPixelsNode);

            XmlElement listPixelNode = doc.CreateElement("SelectedRegions", "");
            root.AppendChild(listPixelNode);

            // Every region is written, shown or hidden, and Import later marks each one shown.
            // Regions must not be null here.
            for (int i = 0; i < this.Regions.Count; i++)
            {
                XmlElement pixelNode = doc.CreateElement("Region", "");
                pixelNode.InnerText = Regions[i].ToExtString();
                listPixelNode.AppendChild(pixelNode);
            }

            // Import looks each element up by name, so the order of elements in the file does not
            // matter to it.
            XmlElement showBorderNode = doc.CreateElement("ShowSelectedBorder", "");
            showBorderNode.InnerText = ShowSelectedBorder.ToString();
            root.AppendChild(showBorderNode);

            XmlElement pixelsNode = doc.CreateElement("Pixels", "");
            // ShowPreview, ShowModuleBorder, MousePoint and color are not written, so a load
            // starts them from their defaults or from what Import sets.
            pixelsNode.InnerText = this.bPixels.PData.ArrayToString();
            root.AppendChild(pixelsNode);

            XmlElement changePixelsNode = doc.CreateElement("ChangeFlag", "");
            changePixelsNode.InnerText = this.ChangeFlag.ArrayToFlagString();
            root.AppendChild(changePixelsNode);

            doc.Save(file);

            doc = null;
        }
        /// <summary>
        /// Writes one line per shown region with its position, size and colour; hidden regions are
        /// skipped.
        /// </summary>
        public void ExportList(string file)
        {
            TextWriter w = new StreamWriter(file, false, System.Text.Encoding.UTF8);
            int k = 0;
            foreach (var item in Regions)
            {
                if(item.Show)
                {
                    // The colour is read from the region's top-left cell only, PData[Y, X].
                    var rgp = bPixels.PData[item.Rectangle.Y, item.Rectangle.X];
                    float r = rgp.R;
                    float g = rgp.G;
                    float b = rgp.B;

                    // The prefix and suffix are passed as arguments rather than being part of the
                    // format, so their braces are written as they stand; a region at (10,20) sized
                    // 30×40 yields the prefix before x=10;, y=20;, w=30;, h=40; and the three
                    // channel values.
                    w.WriteLine("{7}x={0};{7}y={1};{7}w={2};{7}h={3};{7}r={4};{7}g={5};{7}b={6} {8}", item.Rectangle.X, item.Rectangle.Y, item.Rectangle.Width, item.Rectangle.Height, r, g, b, "JinFactor{1,i}.", "i=i+1;");
                }
                k++;
            }
            w.Flush();
            w.Close();
        }

        /// <summary>
        /// Builds and returns a new manager from a file written by Save; the instance it is called
        /// on is not reloaded except for its Regions.
        /// </summary>
        public URectangleManager Import(string file)
        {
            URectangleManager model = new URectangleManager();
            XmlDocument doc = new XmlDocument();
            doc.Load(file);

            XmlNode root = doc.SelectSingleNode("root");
            model.RowCount = root.SelectSingleNode("RowCount").InnerText.ToInt();
            model.ShowSelectedBorder = bool.Parse(root.SelectSingleNode("ShowSelectedBorder").InnerText);
            model.initColorPercent = root.SelectSingleNode("initColorPercent").InnerText.ToInt();
            model.ColumnCount = root.SelectSingleNode("ColumnCount").InnerText.ToInt();
            model.PixelRow = root.SelectSingleNode("PixelRow").InnerText.ToInt();
            model.PixelColumn = root.SelectSingleNode("PixelColumn").InnerText.ToInt();

            model.CurrentRegion = root.SelectSingleNode("CurrentPixels").InnerText.ToRectangle();

            XmlNode selectListPixelNode = root.SelectSingleNode("SelectedRegions");
            XmlNodeList selectList = selectListPixelNode.SelectNodes("Region");
            // The list is created on this instance and then handed to the model, so afterwards
            // both managers hold the same list.
            this.Regions = new List<PRegion>();

            foreach (XmlNode item in selectList)
            {
                PRegion rect = new PRegion();
                rect = item.InnerText.ToRectangle();
                // Every loaded region becomes shown, whatever was saved.
                rect.Show = true;
                this.Regions.Add(rect);
            }

            XmlNode pixelsNode = root.SelectSingleNode("Pixels");
            // The array sizes come from PixelRow and PixelColumn read above, so the text must hold
            // at least that many values.
            model.bPixels.PData = pixelsNode.InnerText.ToArray(model.PixelRow, model.PixelColumn);

            XmlNode pixelsChangeFlagNode = root.SelectSingleNode("ChangeFlag");
            model.ChangeFlag = pixelsChangeFlagNode.InnerText.ToIntArray(model.PixelRow, model.PixelColumn);
            // The editing tools work on the loaded arrays, as Init links them; the flags read back
            // mark which cells they may change.
            model.bPixels.ChangeFlag = model.ChangeFlag;
            model.pixels.SetDataReference(ref model.bPixels.PData, ref model.bPixels.ChangeFlag);
            model.cls1.SetDataReference(ref model.bPixels.PData, ref model.bPixels.ChangeFlag);

            model.Regions = this.Regions;
            // These bitmaps are PixelColumn × PixelRow, one pixel per cell, whereas Init
            // multiplies each side by the module counts.
            model.bmpBuffer = new Bitmap(model.PixelColumn, model.PixelRow);
            model.bmpMask = new Bitmap(model.PixelColumn, model.PixelRow);
            model.bmpFinal = new Bitmap(model.PixelColumn, model.PixelRow);
            model.bmpLayerNoPreview = new Bitmap(model.PixelColumn, model.PixelRow);
            // Preview is always on after a load, whatever the session that saved the file had set.
            model.ShowPreview = true;

            Graphics g = Graphics.FromImage(model.bmpBuffer);
            // Color.FromArgb throws if the saved initColorPercent is outside 0–255, so a file with
            // such a value fails here after the arrays are already loaded.
            Color color1 = Color.FromArgb(255, model.initColorPercent, model.initColorPercent, model.initColorPercent);
            g.Clear(color1);
            g = null;

            g = Graphics.FromImage(model.bmpMask);
            g.Clear(color1);
            g = null;

            g = Graphics.FromImage(model.bmpFinal);
            g.Clear(color1);
            g = null;

            g = Graphics.FromImage(model.bmpLayerNoPreview);
            g.Clear(color1);
            g = null;

            return model;
        }
        /// <summary>
        /// Overwrites ChangeFlag from tab-separated text lines, where line i gives row i.
        /// ChangeFlag must already be allocated, and there must be at least PixelRow lines with
        /// PixelColumn fields each, or indexing throws.
        /// </summary>
        public void ImportFileContent(string[] lines)
        {
            for (int i = 0; i < this.PixelRow; i++)
            {
                string[] changeFlags = lines[i].Split('\t');
                for (int j = 0; j < this.PixelColumn; j++)
                {
                    this.ChangeFlag[i, j] = changeFlags[j].ToInt();
                }
            }
        }
        /// <summary>
        /// Returns a PixelRow × PixelColumn array of ones, so every cell starts editable.
        /// </summary>
        private int[,] initChangeFlag()
        {
            int[,] changeFlags = new int[this.PixelRow, this.PixelColumn];
            for (int i = 0; i < this.PixelRow; i++)
            {
                for (int j = 0; j < this.PixelColumn; j++)
                {
                    changeFlags[i, j] = 1;
                }
            }
            return changeFlags;
        }
        /// <summary>
        /// Sets up a fresh session. It must run before rendering or editing, since the constructor
        /// leaves Regions and every bitmap null.
        /// </summary>
        public void Init(int row, int column, int pixelRow, int pixelColumn, int colorPercent)
        {
            this.Regions = new List<PRegion>();
            // bPixels allocates its arrays before the other two tools are linked to them; linking
            // first would bind them to the arrays that existed before.
            this.bPixels.Init(pixelRow, pixelColumn, colorPercent, null);
            this.pixels.SetDataReference(ref this.bPixels.PData, ref this.bPixels.ChangeFlag);
            this.cls1.SetDataReference(ref this.bPixels.PData, ref this.bPixels.ChangeFlag);
            this.initColorPercent = colorPercent;
            RowCount = row;
            ColumnCount = column;
            PixelRow = pixelRow;
            PixelColumn = pixelColumn;
            // This array is new, so the flags tested by SetColorValue and the region tools are not
            // the array that bPixels.ChangeFlag holds.
            this.ChangeFlag = initChangeFlag();
            // With row 2, column 3, pixelRow 100 and pixelColumn 120, each bitmap is 360 wide and
            // 200 high.
            this.bmpBuffer = new Bitmap(column * pixelColumn, row * pixelRow);
            this.bmpMask = new Bitmap(column * pixelColumn, row * pixelRow);
            this.bmpFinal = new Bitmap(column * pixelColumn, row * pixelRow);
            this.bmpLayerNoPreview = new Bitmap(column * pixelColumn, row * pixelRow);

            Graphics g = Graphics.FromImage(this.bmpBuffer);
            Color color1 = Color.FromArgb(255, this.initColorPercent, this.initColorPercent, this.initColorPercent);
            g.Clear(color1);
            g = null;

            g = Graphics.FromImage(this.bmpMask);
            g.Clear(color1);
            g = null;

            g = Graphics.FromImage(this.bmpFinal);
            g.Clear(color1);
            g = null;

            g = Graphics.FromImage(this.bmpLayerNoPreview);
            g.Clear(color1);
            g = null;
        }
        /// <summary>
        /// Paints cell colours, then composes bmpFinal. With true only CurrentRegion is repainted;
        /// with false every region in the list is.
        /// </summary>
        public void CreateBmp(bool drawSelectRect = true)
        {
            if (drawSelectRect == true)
            {
                DrawSelectedPixels(CurrentRegion);
            }
            else
            {
                foreach (PRegion item in this.Regions)
                {
                    DrawSelectedPixels(item);
                }
            }

            // The mask is rebuilt after the buffer is drawn and before it is laid on, so the
            // outlines and readout end up above the colours.
            Graphics g = Graphics.FromImage(this.bmpFinal);
            g.DrawImage(GetBmp(), 0, 0);

            CreateMaskBmp();
            g.DrawImage(GetMaskBmp(), 0, 0);
        }
        /// <summary>
        /// Same composition as CreateBmp(false): all regions are repainted.
        /// </summary>
        public void CreateBmpFormImport()
        {
            foreach (PRegion item in Regions)
            {
                DrawSelectedPixels(item);
            }

            Graphics g = Graphics.FromImage(this.bmpFinal);
            g.DrawImage(GetBmp(), 0, 0);

            CreateMaskBmp();
            g.DrawImage(GetMaskBmp(), 0, 0);
        }
        private Bitmap GetBmp()
        {
            return bmpBuffer;
        }

        /// <summary>
        /// DrawSelectedRectangle clears the mask first, so anything drawn on the mask before this
        /// call is lost.
        /// </summary>
        private void CreateMaskBmp()
        {
            DrawSelectedRectangle();

            // With preview off, the gray layer gets region outlines and is drawn over the whole
            // mask. Because that layer is opaque, the final image then shows gray and outlines in
            // place of the cell colours.
            if (!ShowPreview)
            {
                Graphics g = Graphics.FromImage(this.bmpMask);
                if (ShowSelectedBorder)
                {
                    CreatePreviewRectBorder();
                }
                else
                {
                    CreatePreviewRectNoBorder();
                }
                g.DrawImage(bmpLayerNoPreview, 0, 0);
            }

            // The edge frame is drawn last, so it sits above everything else on the mask.
            if (ShowSelectedBorder)
            {
                DrawBorder();
            }
        }
        /// <summary>
        /// Draws a red dotted outline around every module cell of the RowCount × ColumnCount grid
        /// on the preview layer.
        /// </summary>
        private void CreateModuleBorder()
        {
            Graphics g = Graphics.FromImage(this.bmpLayerNoPreview);
            //画边框
            for (var i = 0; i < RowCount; i++)
            {
                for (var j = 0; j < ColumnCount; j++)
                {
                    // Module (i=1, j=2) with PixelColumn 120 and PixelRow 100 gets the outline at
                    // (240,100), size 120×100.
                    var x = j * this.PixelColumn;
                    var y = i * this.PixelRow;
                    var width = this.PixelColumn;
                    var height = this.PixelRow;
                    Rectangle rect = new Rectangle(x, y, width, height);
                    Color color = Color.Red;
                    Brush brush = new SolidBrush(color);
                    Pen pen = new Pen(brush);
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }
            g = null;
        }
        /// <summary>
        /// Red dotted outlines for shown regions on the preview layer; the layer is not cleared
        /// first.
        /// </summary>
        private void CreatePreviewRectBorder()
        {
            Graphics g = Graphics.FromImage(this.bmpLayerNoPreview);
            //画边框
            for (var i = 0; i < Regions.Count; i++)
            {
                if (!Regions[i].Show)
                {
                    continue;
                }
                Rectangle rect = Regions[i].Rectangle;
                Color color = Color.Red;
                Brush brush = new SolidBrush(color);
                Pen pen = new Pen(brush);
                pen.DashStyle = DashStyle.Dot;
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        /// <summary>
        /// Outlines each shown region in the background gray. On the never-cleared layer this
        /// paints over red outlines left there by the bordered variant.
        /// </summary>
        private void CreatePreviewRectNoBorder()
        {
            Graphics g = Graphics.FromImage(this.bmpLayerNoPreview);
            //画边框
            for (var i = 0; i < Regions.Count; i++)
            {
                if (!Regions[i].Show)
                {
                    continue;
                }
                Rectangle rect = Regions[i].Rectangle;
                Color color = Color.FromArgb(initColorPercent, initColorPercent, initColorPercent);
                Brush brush = new SolidBrush(color);
                Pen pen = new Pen(brush);
                pen.DashStyle = DashStyle.Dot;
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        /// <summary>
        /// Returns the region's cell data only when rect matches a listed region exactly in X, Y,
        /// Width and Height; otherwise it returns a new Height × Width array of default entries.
        /// </summary>
        public RGBPercent[,] GetRGBPercent(Rectangle rect)
        {
            RGBPercent[,] value = new RGBPercent[rect.Height, rect.Width];
            foreach(var item in Regions)
            {
                if(item.Rectangle.Equals(rect))
                {
                    value = this.bPixels.GetPData(rect);
                    return value;
                }
            }
            return value;
        }

        private Bitmap GetMaskBmp()
        {
            return bmpMask;
        }
        /// <summary>
        /// 最终显示的图像
        /// </summary>
        /// <returns></returns>
        public Bitmap GetFinalBmp()
        {
            // Returns the same Bitmap object on each call, so later renders change an image a
            // caller already holds.
            return bmpFinal;
        }

        /// <summary>
        /// Writes val into channel color for each editable cell of CurrentRegion, covering rows Y
        /// to Bottom-1 and columns X to Right-1. A rectangle that reaches past ChangeFlag or PData
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void SetColorValue(int factorIndex, int val, int color)
        {
            for (int i = this.CurrentRegion.Rectangle.Y; i < this.CurrentRegion.Rectangle.Bottom; i++)
            {
                for (int j = this.CurrentRegion.Rectangle.X; j < this.CurrentRegion.Rectangle.Right; j++)
                {
                    if (this.ChangeFlag[i, j] != 0)
                    {
                        this.bPixels.PData[i, j].SetPercent(color, val);
                    }
                }
            }
        }

        /// <summary>
        /// Frames the whole mask with a one-pixel red line.
        /// </summary>
        public void DrawBorder()
        {
            Color color = Color.Red;
            Brush brush = new SolidBrush(color);
            Pen pen = new Pen(brush);

            Graphics g = Graphics.FromImage(bmpMask);
            // GDI+ DrawRectangle covers width + 1 pixels, so the -1 keeps the right and bottom
            // edges inside the bitmap.
            g.DrawRectangle(pen, 0, 0, this.bmpMask.Width - 1, this.bmpMask.Height - 1);
        }

        /// <summary>
        /// Rebuilds the overlay from scratch: a transparent fill, then outlines when
        /// ShowSelectedBorder is set, then the RGB readout for the cell under MousePoint.
        /// </summary>
        public void DrawSelectedRectangle()
        {
            // MakeTransparent puts a new image in the bitmap, so it comes before the Graphics that
            // draws on it.
            this.bmpMask.MakeTransparent();
            Graphics g = Graphics.FromImage(this.bmpMask);
            g.Clear(Color.FromArgb(0, this.initColorPercent, this.initColorPercent, this.initColorPercent));
            if (ShowSelectedBorder)
            {
                Color color = Color.Red;
                Brush brush = new SolidBrush(color);
                Pen pen = new Pen(brush);
                pen.DashStyle = DashStyle.Dot;

                for (var i = 0; i < Regions.Count; i++)
                {
                    if (!Regions[i].Show)
                    {
                        continue;
                    }
                    Rectangle rect = Regions[i].Rectangle;
                    // The dotted outline is drawn for every region that differs from the current
                    // region in any of left, top, width and height. The current region gets the
                    // corner dots instead.
                    if (rect.Left != CurrentRegion.Rectangle.Left ||
                        rect.Top != CurrentRegion.Rectangle.Top ||
                        rect.Width != CurrentRegion.Rectangle.Width ||
                        rect.Height != CurrentRegion.Rectangle.Height)
                    {
                        color = Color.Red;
                        brush = new SolidBrush(color);
                        pen = new Pen(brush);
                        pen.DashStyle = DashStyle.Dot;
                        g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    else
                    {
                        //注意选中模块的框线样式及颜色
                        color = Color.Red;
                        brush = new SolidBrush(color);
                        pen = new Pen(brush, 2);
                        pen.DashStyle = DashStyle.Dot;
                        // Corner dots sit at X and X+Width, one past the last column; a region at
                        // (10,20) sized 30×40 gets dots at (10,20), (40,20), (10,60) and (40,60).
                        g.FillEllipse(brush, new Rectangle(rect.X, rect.Y, 2, 2));
                        g.FillEllipse(brush, new Rectangle(rect.X + rect.Width, rect.Y, 2, 2));
                        g.FillEllipse(brush, new Rectangle(rect.X, rect.Y + rect.Height, 2, 2));
                        g.FillEllipse(brush, new Rectangle(rect.X + rect.Width, rect.Y + rect.Height, 2, 2));
                    }
                }
            }
            //鼠标点上的颜色区域
            try
            {
                foreach (var item in this.Regions)
                {
                    Font f = new Font("宋体", 15, FontStyle.Bold);
                    // The test includes Right and Bottom, unlike the IntersectsWith test in
                    // SelectCurrentRectangle, so a point on those edges gets a readout but does
                    // not select the region.
                    if (this.MousePoint.X >= item.Rectangle.X && this.MousePoint.X <= item.Rectangle.Right &&
                        this.MousePoint.Y >= item.Rectangle.Y && this.MousePoint.Y <= item.Rectangle.Bottom)
                    {
                        try
                        {
                            // MousePoint is used both as a bitmap position and as a [row, column]
                            // index. An index outside PData is swallowed by the inner catch, and
                            // the loop still stops at this first containing region.
                            var cell = this.bPixels.PData[MousePoint.Y, MousePoint.X];
                            string text = string.Format("R:{0},G:{1},B:{2}", cell.R, cell.G, cell.B);
                            g.DrawString(text, f, new SolidBrush(Color.Black), MousePoint.X + 5, MousePoint.Y + 5);
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Makes the first shown region that contains p the current one; when none does,
        /// CurrentRegion stays as it was.
        /// </summary>
        public void SelectCurrentRectangle(Point p)
        {
            foreach (PRegion item in Regions)
            {
                if (!item.Show)
                {
                    continue;
                }
                // A 1×1 rectangle at p intersects only when X <= p.X < Right and Y <= p.Y <
                // Bottom.
                if (item.Rectangle.IntersectsWith(new Rectangle(p.X, p.Y, 1, 1)))
                {
                    CurrentRegion = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Resets the editable cells under CurrentRegion and removes the first list entry with the
        /// same Key. When no entry matches, nothing changes.
        /// </summary>
        public void RemoveCurrentSelectedRecangle(int factorIndex)
        {
            for (int i = 0; i < Regions.Count; i++)
            {
                if (Regions[i].Key == CurrentRegion.Key)
                {
                    for (int m = this.CurrentRegion.Rectangle.Y; m < this.CurrentRegion.Rectangle.Bottom; m++)
                    {
                        for (int n = this.CurrentRegion.Rectangle.X; n < this.CurrentRegion.Rectangle.Right; n++)
                        {
                            if (this.ChangeFlag[m, n] != 0)
                            {
                                // The cells reset are taken from CurrentRegion's rectangle and use
                                // its own initColorPercent, not those of the list entry.
                                this.bPixels.PData[m, n].SetPercent(0, this.CurrentRegion.initColorPercent);
                            }
                        }
                    }

                    // CurrentRegion still refers to the removed region afterwards.
                    Regions.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Rectangle is a value type, so the copy is changed and assigned back; changing
        /// Model.Rectangle.Width in place would not compile. A width of 30 with val -5 becomes 25,
        /// and nothing stops it from going below zero.
        /// </summary>
        public void CurrentRectAddWidth(int val)
        {
            PRegion Model = FindCurrentIndex(CurrentRegion.Key);
            Rectangle rect = Model.Rectangle;
            rect.Width += val;
            Model.Rectangle = rect;
            this.CurrentRegion = Model;
        }
        public void CurrentRectAddHeight(int factorIndex, int val)
        {
            PRegion Model = FindCurrentIndex(CurrentRegion.Key);
            Rectangle rect = Model.Rectangle;
            rect.Height += val;
            Model.Rectangle = rect;

            this.CurrentRegion = Model;
        }
        public void CurrentRectMoveHorizontal(int val)
        {
            PRegion Model = FindCurrentIndex(CurrentRegion.Key);
            Rectangle rect = Model.Rectangle;
            rect.X += val;
            Model.Rectangle = rect;
            this.CurrentRegion = Model;
        }

        public void CurrentRectMoveVertical(int val)
        {
            PRegion Model = FindCurrentIndex(CurrentRegion.Key);
            Rectangle rect = Model.Rectangle;
            rect.Y += val;
            Model.Rectangle = rect;

            this.CurrentRegion = Model;
        }

        /// <summary>
        /// Returns the first region whose Key matches. When none matches, it returns a hidden
        /// placeholder at (-1,-1) sized 1×1, which the CurrentRect methods then make the current
        /// region even though it is not in Regions.
        /// </summary>
        private PRegion FindCurrentIndex(string key)
        {
            PRegion region = new PRegion();
            Rectangle rect = new Rectangle();
            rect.X = -1;
            rect.Y = -1;
            rect.Width = 1;
            rect.Height = 1;
            region.Rectangle = rect;
            region.Show = false;

            foreach (var item in Regions)
            {
                if (item.Key == key)
                {
                    region = item;
                    break;
                }
            }
            return region;
        }
        /// <summary>
        /// Replaces the buffer with a PixelColumn × PixelRow bitmap in the background gray,
        /// dropping every painted cell.
        /// </summary>
        public void ClearBG()
        {
            bmpBuffer = new Bitmap(PixelColumn, PixelRow);
            Graphics g = Graphics.FromImage(bmpBuffer);
            Color color1 = Color.FromArgb(255, this.initColorPercent, this.initColorPercent, this.initColorPercent);
            g.Clear(color1);
            g = null;
        }
        /// <summary>
        /// Hidden regions are painted over in background gray; shown regions draw each cell's
        /// colour.
        /// </summary>
        private void DrawSelectedPixels(PRegion selected)
        {
            if(selected.Show == false)
            {
                Graphics g = Graphics.FromImage(bmpBuffer);
                Rectangle rect = selected.Rectangle;
                // The loops include Bottom and Right, and each dot starts one row up, so the gray
                // reaches one pixel beyond the rectangle on each side and covers the spill of the
                // 2×2 dots that shown cells draw.
                for (int j = rect.Y; j <= rect.Bottom; j++)
                {
                    for (int k = rect.X; k <= rect.Right; k++)
                    {
                        int r = this.initColorPercent;
                        int g1 = this.initColorPercent;
                        int b = this.initColorPercent;
                        Color color = Color.FromArgb(255, r, g1, b);
                        Brush brush = new SolidBrush(color);
                        g.FillEllipse(brush, k, j - 1, 2, 2);
                    }
                }
                return;
            }

            Graphics g2 = Graphics.FromImage(bmpBuffer);
            Rectangle rect2 = selected.Rectangle;
            for (int j = rect2.Y; j < rect2.Bottom; j++)
            {
                for (int k = rect2.X; k < rect2.Right; k++)
                {
                    RGBPercent rgb = this.bPixels.PData[j, k];
                    float r = rgb.GetValue(1);
                    float g1 = rgb.GetValue(2);
                    float b = rgb.GetValue(3);

                    // Clamping keeps Color.FromArgb from throwing: 300 becomes 255 and -12 becomes
                    // 0, and the cast then truncates, so 127.9 becomes 127.
                    r = r > 255 ? 255 : r;
                    g1 = g1 > 255 ? 255 : g1;
                    b = b > 255 ? 255 : b;

                    r = r < 0 ? 0 : r;
                    g1 = g1 < 0 ? 0 : g1;
                    b = b < 0 ? 0 : b;

                    Color color = Color.FromArgb(255, (int)r, (int)g1, (int)b);
                    Brush brush = new SolidBrush(color);
                    Pen pen = new Pen(brush);
                    // Each cell is drawn as a small ellipse outline at its own coordinates, so
                    // neighbouring cells overlap.
                    g2.DrawEllipse(pen, k, j, 2, 2);
                }
            }
        }

        /// <summary>
        /// Makes the first region with this key current; an unknown key leaves CurrentRegion
        /// unchanged.
        /// </summary>
        public void SetSelectedRegion(string key)
        {
            foreach (var item in this.Regions)
            {
                if(item.Key == key)
                {
                    this.CurrentRegion = item;
                    break;
                }
            }
        }
        //这个方法提供一个快速复制当前pixels到全部pixels的功能
        public void CopyToOtherModule(int moduleRowCount, int moduleColumnCount, int moduleWidth, int moduleHeight, int color)
        {
            // Copies CurrentRegion to the same offset in every other module and adds a shown
            // region there. Editable cells in each copy take the value of the current region's
            // top-left cell.
            if (this.CurrentRegion == null)
                return;
            // With moduleWidth 100, moduleHeight 80 and the current rectangle at (230,90), the
            // current module is column 2, row 1, and the offset within it is (30,10). A zero
            // module size throws DivideByZeroException.
            int currentModuleColumn = this.CurrentRegion.Rectangle.X / moduleWidth;
            int currentModuleRow = this.CurrentRegion.Rectangle.Y / moduleHeight;
            int xDot = this.CurrentRegion.Rectangle.X - currentModuleColumn * moduleWidth;
            int yDot = this.CurrentRegion.Rectangle.Y - currentModuleRow * moduleHeight;
            for (int i = 0; i < moduleRowCount; i++)
            {
                for (int j = 0; j < moduleColumnCount; j++)
                {
                    if (currentModuleColumn == j && currentModuleRow == i)
                    {
                        continue;
                    }
                    Rectangle rect = new Rectangle();
                    rect.X = xDot + moduleWidth * j;
                    rect.Y = yDot + moduleHeight * i;
                    rect.Width = this.CurrentRegion.Rectangle.Width;
                    rect.Height = this.CurrentRegion.Rectangle.Height;
                    // Copies are clipped to the grid's right and bottom edges: with 3 module
                    // columns the grid is 300 wide, so a copy at X 230 with width 80 is cut to 70.
                    if (rect.X + rect.Width >= moduleColumnCount * moduleWidth)
                    {
                        rect.Width = moduleColumnCount * moduleWidth - rect.X;
                    }
                    if (rect.Y + rect.Height >= moduleRowCount * moduleHeight)
                    {
                        rect.Height = moduleRowCount * moduleHeight - rect.Y;
                    }

                    PRegion Model = new PRegion();
                    Model.Rectangle = rect;
                    Model.Show = true;
                    Model.initColorPercent = this.initColorPercent;
                    for (int m = Model.Rectangle.Y; m < Model.Rectangle.Bottom; m++)
                    {
                        for (int n = Model.Rectangle.X; n < Model.Rectangle.Right; n++)
                        {
                            // Cells beyond the flag array are skipped instead of throwing, yet the
                            // region is still added.
                            if (m < this.ChangeFlag.GetLength(0) && n < this.ChangeFlag.GetLength(1))
                            {
                                if (this.ChangeFlag[m, n] != 0)
                                {
                                    int a2 = this.CurrentRegion.Rectangle.X;
                                    int b2 = this.CurrentRegion.Rectangle.Y;
                                    float val = this.bPixels.PData[b2, a2].GetValue(color);
                                    // Channel 0 copies all three channels 1, 2 and 3; any other
                                    // value copies only that channel.
                                    if (color == 0)
                                    {
                                        val = this.bPixels.PData[b2, a2].GetValue(1); 
                                        this.bPixels.PData[m, n].SetPercent(1, val);
                                        val = this.bPixels.PData[b2, a2].GetValue(2);
                                        this.bPixels.PData[m, n].SetPercent(2, val);
                                        val = this.bPixels.PData[b2, a2].GetValue(3);
                                        this.bPixels.PData[m, n].SetPercent(3, val);
                                    }
                                    else
                                    {
                                        this.bPixels.PData[m, n].SetPercent(color, val);
                                    }
                                }
                            }
                        }
                    }
                    // New regions are appended in module order, after the existing ones.
                    this.Regions.Add(Model);
                }
            }
        }



        /// <summary>
        /// Adds val to the selected channel inside CurrentRegion through the pixel tool, which
        /// works on the arrays linked in Init or Import.
        /// </summary>
        public void AddColorValue(int val)
        {
            this.pixels.AddColorValue(this.CurrentRegion.Rectangle, this.color, val);
        }

        /// <summary>
        /// Hands the current rectangle to the cls1 tool with a second argument of 0.
        /// </summary>
        public void ChangeGradient()
        {
            this.cls1.ChangeToGradientData(CurrentRegion.Rectangle, 0);
        }
    }
}
