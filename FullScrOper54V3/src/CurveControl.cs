/*
 * Shows and edits tone curves: one all-channel curve plus separate red, green and blue curves.
 * Each curve is a list of control points in pixel coordinates, which the Spline helper turns into
 * the polyline that OnPaint draws. OnLoad seeds every list with the same three-point diagonal,
 * OnResize rescales all the lists together, and the mouse handlers add, drag and remove points of
 * whichever list StrColor selects. Editing happens only while BolType is true; when it is false
 * the mouse is ignored and OnPaint just shows the red, green and blue curves. Each mouse release
 * in edit mode raises GammaValueChanged, and callers read the results through the point-list
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FullScrOper_54_V3.Curve;


namespace FullScrOper_54_V3
{
    public partial class CurveControl : UserControl
    {
        #region 事件区
        /// <summary>
        /// Raised from OnMouseUp after every mouse release while BolType is true, whether or not a
        /// point actually moved; handlers receive this control as sender and empty event args.
        /// </summary>
        public event EventHandler GammaValueChanged;
        #endregion 事件区

        #region 变量区
        /// <summary>
        /// Chooses between edit mode (true), where the mouse handlers work and the selected channel
        /// shows handles, and display mode (false), where the mouse handlers skip their bodies and
        /// OnPaint only draws the red, green and blue curves.
        /// </summary>
        private bool bolType = true;
        /// <summary>
        /// Set on mouse down when a point of the all-channel list is grabbed or inserted, and
        /// cleared on mouse up or when a drag brings the point too close to a neighbour; there is
        /// one flag per list so moves reach only the list being edited.
        /// </summary>
        private bool drag_All = false;
        private bool drag_Red = false;
        private bool drag_Green = false;
        private bool drag_Blue = false;

        /// <summary>
        /// Selects the list that mouse input edits and OnPaint decorates with handles; the code
        /// matches exactly the strings All Channels, Red, Green and Blue, and any other value gives
        /// mouse down and mouse move nothing to do.
        /// </summary>
        private string strColor = "All Channels";

        /// <summary>
        /// Index, within its own list, of the point being dragged; it is set on mouse down and read
        /// on every move while the matching drag flag is set.
        /// </summary>
        private int moveflag_All;
        private int moveflag_Red;
        private int moveflag_Green;
        private int moveflag_Blue;

        /// <summary>
        /// Point lists are in control pixel coordinates with Y growing downward, so at the starting
        /// 255 size (0, 255) is the bottom-left corner and (255, 0) the top-right.
        /// </summary>
        private List<Point> allPoints = new List<Point>();
        private List<Point> redPoints = new List<Point>();
        private List<Point> greenPoints = new List<Point>();
        private List<Point> bluePoints = new List<Point>();
        /// <summary>
        /// Reference copy of the starting diagonal with no property and no mouse editing; only
        /// OnResize changes it, so comparing a channel list against it shows whether that channel
        /// has been edited.
        /// </summary>
        private List<Point> GrayPoints = new List<Point>();//初始化
        /// <summary>
        /// Size the stored points were last scaled to; OnResize divides by these values, so they
        /// must never become zero.
        /// </summary>
        private int lastWidth = 255;
        private int lastHeight = 255;
        #endregion 变量区

        #region 属性区
        /// <summary>
        /// Setting the channel repaints at once, so the handles move to the newly selected curve.
        /// </summary>
        public string StrColor
        {
            set
            {
                strColor = value;
                this.Invalidate();
            }
            get
            {
                return this.strColor;
            }
        }

        /// <summary>
        /// Changing the mode does not repaint by itself; the switch shows only after the next
        /// Invalidate or paint.
        /// </summary>
        public bool BolType
        {
            set
            {
                bolType = value;
            }
            get
            {
                return this.bolType;
            }
        }

        /// <summary>
        /// The getter hands out the live list, so a caller's changes to it alter the curve
        /// directly, and the setter keeps the caller's list object rather than copying it. Lists
        /// assigned before OnLoad runs are cleared and refilled with the default diagonal there.
        /// </summary>
        public List<Point> AllPoints
        {
            set
            {
                allPoints = value;
                this.Invalidate();
            }
            get
            {
                return this.allPoints;
            }
        }

        public List<Point> RedPoints
        {
            set
            {
                redPoints = value;
                this.Invalidate();
            }
            get
            {
                return this.redPoints;
            }
        }

        public List<Point> GreenPoints
        {
            set
            {
                greenPoints = value;
                this.Invalidate();
            }
            get
            {
                return this.greenPoints;
            }
        }

        /// <summary>
        /// Unlike the other point-list setters, this one does not call Invalidate, so a newly
        /// assigned blue list shows only after the next repaint.
        /// </summary>
        public List<Point> BluePoints
        {
            set
            {
                bluePoints = value;
            }
            get
            {
                return this.bluePoints;
            }
        }

        #endregion 属性区

        #region 函数区
        public CurveControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(
            EventArgs e)
        {
            base.OnLoad(e);

            // Resets all five lists to the same three points, bottom-left, centre and top-right of
            // a 255 by 255 area, forming a straight diagonal. Clear works on the existing list
            // objects, so any list a caller passed in through a property is emptied and reseeded
            // as well.
            allPoints.Clear();
            allPoints.Add(new Point(0, 255));
            allPoints.Add(new Point(127, 127));
            allPoints.Add(new Point(255, 0));

            redPoints.Clear();
            redPoints.Add(new Point(0, 255));
            redPoints.Add(new Point(127, 127));
            redPoints.Add(new Point(255, 0));

            greenPoints.Clear();
            greenPoints.Add(new Point(0, 255));
            greenPoints.Add(new Point(127, 127));
            greenPoints.Add(new Point(255, 0));

            bluePoints.Clear();
            bluePoints.Add(new Point(0, 255));
            bluePoints.Add(new Point(127, 127));
            bluePoints.Add(new Point(255, 0));

            GrayPoints.Clear();
            GrayPoints.Add(new Point(0, 255));
            GrayPoints.Add(new Point(127, 127));
            GrayPoints.Add(new Point(255, 0));

            // Marks the seeded points as laid out for 255 by 255, so the next OnResize scales them
            // from that size to the actual control size.
            lastWidth = 255;
            lastHeight = 255;

            this.Invalidate();
        }

        /// <summary>
        /// 窗体的重置大小
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(
            EventArgs e)
        {
            base.OnResize(e);

            // A zero size would scale every point to zero and then store zero in lastWidth or
            // lastHeight, making the next resize divide by zero, so such resizes are skipped and
            // the old scale is kept.
            if (this.Width == 0 || this.Height == 0)
                return;

            for (int i = 0; i < allPoints.Count; i++)
            {
                // Maps the 0..255 curve range onto the control's pixel size with integer division.
                // For example, at Width 256 the middle X 127 becomes 127*256/255 = 127, and at
                // Width 510 it becomes 254. Each resize rescales the stored points from the
                // previous size to the new one.
                allPoints[i] = new Point(allPoints[i].X * this.Width / lastWidth, allPoints[i].Y * this.Height / lastHeight);
            }

            for (int i = 0; i < redPoints.Count; i++)
            {
                redPoints[i] = new Point(redPoints[i].X * this.Width / lastWidth, redPoints[i].Y * this.Height / lastHeight);
            }

            for (int i = 0; i < greenPoints.Count; i++)
            {
                greenPoints[i] = new Point(greenPoints[i].X * this.Width / lastWidth, greenPoints[i].Y * this.Height / lastHeight);
            }

            for (int i = 0; i < bluePoints.Count; i++)
            {
                bluePoints[i] = new Point(bluePoints[i].X * this.Width / lastWidth, bluePoints[i].Y * this.Height / lastHeight);
            }

            // The reference list is scaled the same way as the channels, so an unedited channel
            // still equals it point for point and the comparisons in OnPaint keep working after a
            // resize.
            for (int i = 0; i < GrayPoints.Count; i++)
            {
                GrayPoints[i] = new Point(GrayPoints[i].X * this.Width / lastWidth, GrayPoints[i].Y * this.Height / lastHeight);
            }

            // Remembered so that the next resize scales from the current size rather than from the
            // original 255.
            lastWidth = this.Width;
            lastHeight = this.Height;

            this.Invalidate();
        }

        /// <summary>
        /// 重绘面板
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(
            PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            #region 如果为统调
            // In edit mode, the first part draws the background curves and the later parts draw
            // the selected channel with its diamond handles on top.
            if (bolType)
            {
                #region 灰度选中
                // With all channels selected, only the all-channel curve is drawn; the separate
                // colour curves are not shown in this view.
                if (strColor == "All Channels")
                {
                    // Spline receives the control points and a precision of 1.0, and DrawLines
                    // joins the Point array it returns into a line.
                    Spline sp = new Spline();
                    sp.ListDataPoint = allPoints;
                    sp.Precision = 1.0;

                    Point[] ps = sp.SplinePoint;
                    g.DrawLines(new Pen(Color.Gray), ps);
                }
                #endregion

                #region 非灰度选中
                else
                {
                    // Despite the names, each flag ends up true when that channel differs from the
                    // reference diagonal, in point count or in any point, and true means the
                    // channel gets its own coloured curve.
                    bool redIsGray = false;
                    bool greenIsGray = false;
                    bool blueIsGray = false;

                    // For example, a red list with one inserted point has four entries against the
                    // reference's three, so the else branch marks it changed without comparing
                    // positions; a three-point list is compared pair by pair, and the first
                    // unequal pair stops the loop.
                    if (redPoints.Count == GrayPoints.Count)
                    {
                        for (int i = 0; i < redPoints.Count; i++)
                        {
                            if (redPoints[i] != GrayPoints[i])
                            {
                                redIsGray = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        redIsGray = true;
                    }

                    if (greenPoints.Count == GrayPoints.Count)
                    {
                        for (int i = 0; i < greenPoints.Count; i++)
                        {
                            if (greenPoints[i] != GrayPoints[i])
                            {
                                greenIsGray = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        greenIsGray = true;
                    }

                    if (bluePoints.Count == GrayPoints.Count)
                    {
                        for (int i = 0; i < bluePoints.Count; i++)
                        {
                            if (bluePoints[i] != GrayPoints[i])
                            {
                                blueIsGray = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        blueIsGray = true;
                    }

                    // Only edited channels are drawn here; an unedited channel lies on the
                    // reference diagonal, which the gray curve below covers.
                    if (redIsGray)
                    {
                        Spline spRed = new Spline();
                        spRed.ListDataPoint = redPoints;
                        spRed.Precision = 1.0;

                        Point[] psRed = spRed.SplinePoint;
                        g.DrawLines(new Pen(Color.Red), psRed);
                    }

                    if (greenIsGray)
                    {
                        Spline spGreen = new Spline();
                        spGreen.ListDataPoint = greenPoints;
                        spGreen.Precision = 1.0;

                        Point[] psGreen = spGreen.SplinePoint;
                        g.DrawLines(new Pen(Color.Green), psGreen);
                    }

                    if (blueIsGray)
                    {
                        Spline spBlue = new Spline();
                        spBlue.ListDataPoint = bluePoints;
                        spBlue.Precision = 1.0;

                        Point[] psBlue = spBlue.SplinePoint;
                        g.DrawLines(new Pen(Color.Blue), psBlue);
                    }

                    // The gray reference diagonal is drawn when at least one channel is still
                    // unedited, so that channel stays visible; once all three differ, it is left
                    // out.
                    if (strColor != "All Channels" && !(redIsGray && greenIsGray && blueIsGray))
                    {
                        Spline sp = new Spline();
                        sp.ListDataPoint = GrayPoints;
                        sp.Precision = 1.0;

                        Point[] ps = sp.SplinePoint;
                        g.DrawLines(new Pen(Color.Gray), ps);
                    }
                }
                #endregion

                #region 灰度画点
                // Each handle is a filled diamond reaching 3 pixels from its point in each
                // direction, drawn after the curves so it stays on top.
                if (strColor == "All Channels")
                {
                    foreach (Point p in allPoints)
                    {
                        Point filledPoint = p;
                        Point[] polygonPoints ={
                                                   new Point(filledPoint.X,filledPoint.Y-3),
                                                   new Point(filledPoint.X-3,filledPoint.Y),
                                                   new Point(filledPoint.X,filledPoint.Y+3),
                                                   new Point(filledPoint.X+3,filledPoint.Y)
                                               };
                        g.FillPolygon(new SolidBrush(Color.Aqua), polygonPoints);
                    }
                }
                #endregion

                #region 红色画点
                // The selected channel is drawn again in its own colour, even when unedited, so
                // its curve and handles show over the gray diagonal.
                if (strColor == "Red")
                {
                    Spline sp = new Spline();
                    sp.ListDataPoint = redPoints;
                    sp.Precision = 1.0;

                    Point[] ps = sp.SplinePoint;
                    g.DrawLines(new Pen(Color.Red), ps);

                    foreach (Point p in redPoints)
                    {
                        Point filledPoint = p;
                        Point[] polygonPoints ={
                                                   new Point(filledPoint.X,filledPoint.Y-3),
                                                   new Point(filledPoint.X-3,filledPoint.Y),
                                                   new Point(filledPoint.X,filledPoint.Y+3),
                                                   new Point(filledPoint.X+3,filledPoint.Y)
                                               };
                        g.FillPolygon(new SolidBrush(Color.Aqua), polygonPoints);
                    }
                }
                #endregion

                #region 绿色画点
                if (strColor == "Green")
                {
                    Spline sp = new Spline();
                    sp.ListDataPoint = greenPoints;
                    sp.Precision = 1.0;

                    Point[] ps = sp.SplinePoint;
                    g.DrawLines(new Pen(Color.Green), ps);

                    foreach (Point p in greenPoints)
                    {
                        Point filledPoint = p;
                        Point[] polygonPoints ={
                                                   new Point(filledPoint.X,filledPoint.Y-3),
                                                   new Point(filledPoint.X-3,filledPoint.Y),
                                                   new Point(filledPoint.X,filledPoint.Y+3),
                                                   new Point(filledPoint.X+3,filledPoint.Y)
                                               };
                        g.FillPolygon(new SolidBrush(Color.Aqua), polygonPoints);
                    }
                }
                #endregion

                #region 蓝色画点
                if (strColor == "Blue")
                {
                    Spline sp = new Spline();
                    sp.ListDataPoint = bluePoints;
                    sp.Precision = 1.0;

                    Point[] ps = sp.SplinePoint;
                    g.DrawLines(new Pen(Color.Blue), ps);

                    foreach (Point p in bluePoints)
                    {
                        Point filledPoint = p;
                        Point[] polygonPoints ={
                                                   new Point(filledPoint.X,filledPoint.Y-3),
                                                   new Point(filledPoint.X-3,filledPoint.Y),
                                                   new Point(filledPoint.X,filledPoint.Y+3),
                                                   new Point(filledPoint.X+3,filledPoint.Y)
                                               };
                        g.FillPolygon(new SolidBrush(Color.Aqua), polygonPoints);
                    }
                }
                #endregion
            }
            #endregion

            #region 如果为非统调
            else
            {
                // In display mode no handles are drawn and the all-channel list is not drawn at
                // all; the three channel lists alone decide what appears.
                bool isGray = redPoints.Count == greenPoints.Count && redPoints.Count == bluePoints.Count;
                // Compares the channels index by index only when all three hold the same number
                // of points; differing counts already mean the channels differ.
                for (int i = 0; isGray && i < redPoints.Count; i++)
                {
                    if (redPoints[i].X != greenPoints[i].X || redPoints[i].X != bluePoints[i].X || greenPoints[i].X != bluePoints[i].X
                        || redPoints[i].Y != greenPoints[i].Y || redPoints[i].Y != bluePoints[i].Y || greenPoints[i].Y != bluePoints[i].Y)
                    {
                        isGray = false;
                        break;
                    }
                }

                // Identical lists collapse into one gray curve; drawing from the red list is
                // enough because green and blue match it.
                if (isGray)
                {
                    Spline spRed = new Spline();
                    spRed.ListDataPoint = redPoints;
                    spRed.Precision = 1.0;

                    Point[] psRed = spRed.SplinePoint;
                    g.DrawLines(new Pen(Color.Gray), psRed);
                }
                else
                {
                    // Otherwise each channel is drawn in its own colour, with blue last so it lies
                    // on top where the curves overlap.
                    Spline spRed = new Spline();
                    spRed.ListDataPoint = redPoints;
                    spRed.Precision = 1.0;

                    Point[] psRed = spRed.SplinePoint;
                    g.DrawLines(new Pen(Color.Red), psRed);

                    Spline spGreen = new Spline();
                    spGreen.ListDataPoint = greenPoints;
                    spGreen.Precision = 1.0;

                    Point[] psGreen = spGreen.SplinePoint;
                    g.DrawLines(new Pen(Color.Green), psGreen);

                    Spline spBlue = new Spline();
                    spBlue.ListDataPoint = bluePoints;
                    spBlue.Precision = 1.0;

                    Point[] psBlue = spBlue.SplinePoint;
                    g.DrawLines(new Pen(Color.Blue), psBlue);
                }
            }
            #endregion
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(
            MouseEventArgs e)
        {
            // In display mode the press is ignored entirely, including the base call, so the
            // control's MouseDown event is not raised either.
            if (bolType)
            {

                // The base call runs before any point is inserted, so MouseDown handlers see the
                // list as it was before this press.
                base.OnMouseDown(e);

                if (strColor == "All Channels")
                {
                    // A click inserts a new point between neighbours i-1 and i only if it lies
                    // more than 20 pixels from both in X and strictly inside the control's height.
                    // With points at X 0, 127 and 255, a click at X 60 passes for i = 1 (60 > 20
                    // and 60 < 107) and is inserted at index 1, while a click at X 115 fails both
                    // gaps and inserts nothing.
                    for (int i = 1; i < allPoints.Count; i++)
                    {
                        if (e.X > allPoints[i - 1].X + 20 && e.Y > 0 && e.X < allPoints[i].X - 20 && e.Y < this.Height)
                        {
                            // After the insert, the new point becomes the left neighbour on the
                            // next pass, and e.X > e.X + 20 is false, so that pass cannot insert
                            // the same click again.
                            allPoints.Insert(i, e.Location);

                            this.drag_All = true;
                            this.moveflag_All = i;
                            this.Cursor = Cursors.Hand;

                            this.Invalidate();
                        }
                    }

                    // Any point within the 40 by 40 square centred on the click, with the left and
                    // top edges inclusive, becomes the dragged point; when several qualify, the
                    // highest index wins. A freshly inserted point sits at the click and so
                    // qualifies, while its immediate neighbours lie more than 20 pixels away in X,
                    // outside the square.
                    Rectangle mouseRect = new Rectangle(e.X - 20, e.Y - 20, 40, 40);
                    for (int i = 0; i < allPoints.Count; i++)
                    {
                        if (mouseRect.Contains(allPoints[i]))
                        {
                            this.drag_All = true;
                            this.moveflag_All = i;
                        }
                    }
                }

                // The red, green and blue branches repeat the same insert and grab steps on their
                // own list, drag flag and index.
                if (strColor == "Red")
                {
                    for (int i = 1; i < redPoints.Count; i++)
                    {
                        if (e.X > redPoints[i - 1].X + 20 && e.Y > 0 && e.X < redPoints[i].X - 20 && e.Y < this.Height)
                        {
                            redPoints.Insert(i, e.Location);

                            this.drag_Red = true;
                            this.moveflag_Red = i;
                            this.Cursor = Cursors.Hand;

                            this.Invalidate();
                        }
                    }

                    Rectangle mouseRect = new Rectangle(e.X - 20, e.Y - 20, 40, 40);
                    for (int i = 0; i < redPoints.Count; i++)
                    {
                        if (mouseRect.Contains(redPoints[i]))
                        {
                            this.drag_Red = true;
                            this.moveflag_Red = i;
                        }
                    }
                }

                if (strColor == "Green")
                {
                    for (int i = 1; i < greenPoints.Count; i++)
                    {
                        if (e.X > greenPoints[i - 1].X + 20 && e.Y > 0 && e.X < greenPoints[i].X - 20 && e.Y < this.Height)
                        {
                            greenPoints.Insert(i, e.Location);

                            this.drag_Green = true;
                            this.moveflag_Green = i;
                            this.Cursor = Cursors.Hand;

                            this.Invalidate();
                        }
                    }

                    Rectangle mouseRect = new Rectangle(e.X - 20, e.Y - 20, 40, 40);
                    for (int i = 0; i < greenPoints.Count; i++)
                    {
                        if (mouseRect.Contains(greenPoints[i]))
                        {
                            this.drag_Green = true;
                            this.moveflag_Green = i;
                        }
                    }

                }

                if (strColor == "Blue")
                {
                    for (int i = 1; i < bluePoints.Count; i++)
                    {
                        if (e.X > bluePoints[i - 1].X + 20 && e.Y > 0 && e.X < bluePoints[i].X - 20 && e.Y < this.Height)
                        {
                            bluePoints.Insert(i, e.Location);

                            this.drag_Blue = true;
                            this.moveflag_Blue = i;
                            this.Cursor = Cursors.Hand;

                            this.Invalidate();
                        }
                    }

                    Rectangle mouseRect = new Rectangle(e.X - 20, e.Y - 20, 40, 40);
                    for (int i = 0; i < bluePoints.Count; i++)
                    {
                        if (mouseRect.Contains(bluePoints[i]))
                        {
                            this.drag_Blue = true;
                            this.moveflag_Blue = i;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(
            MouseEventArgs e)
        {
            if (bolType)
            {

                base.OnMouseMove(e);

                // Hover uses a 4 by 4 square around each point, far smaller than the 40 by 40 grab
                // square, so the hand cursor appears only almost on top of a point, while a press
                // can still pick up points farther off.
                bool isPointHover = false;

                if (strColor == "All Channels")
                {
                    for (int i = 0; i < allPoints.Count; i++)
                    {
                        Rectangle r = new Rectangle(allPoints[i].X - 2, allPoints[i].Y - 2, 4, 4);
                        if (r.Contains(e.Location))
                            isPointHover = true;
                    }

                    if (isPointHover)
                        this.Cursor = Cursors.Hand;
                    else
                        this.Cursor = Cursors.Default;

                    // Moves outside the client area are ignored, so a drag pauses at the edge and
                    // resumes when the mouse returns, because the drag flag stays set until mouse
                    // up.
                    if (this.ClientRectangle.Contains(e.Location))
                    {
                        // An interior point follows the mouse only while it stays more than 20
                        // pixels from both neighbours in X, which keeps the list ordered by X;
                        // moving it closer deletes the point and ends the drag. Between neighbours
                        // at X 0 and 127, a drag to X 100 moves the point, but a drag to X 110
                        // removes it.
                        if (this.drag_All && this.moveflag_All > 0 && this.moveflag_All < allPoints.Count - 1)
                        {
                            if (e.X > allPoints[moveflag_All - 1].X + 20 && e.X < allPoints[moveflag_All + 1].X - 20)
                            {
                                allPoints[moveflag_All] = e.Location;
                            }
                            else
                            {
                                // Removing shifts the later points down one index; the drag flag
                                // is cleared in the same step, so moveflag_All, which would now
                                // refer to the next point, is not used again before a new press.
                                allPoints.RemoveAt(moveflag_All);

                                this.drag_All = false;
                                this.Invalidate();
                            }
                        }

                        // The first and last points are never removed; each stops following the
                        // mouse while it would come within 20 pixels of its inner neighbour, and
                        // its Y is otherwise free.
                        if (this.drag_All && this.moveflag_All == 0 && e.X < allPoints[1].X - 20)
                            allPoints[0] = e.Location;

                        if (this.drag_All && this.moveflag_All == allPoints.Count - 1 && e.X > allPoints[allPoints.Count - 2].X + 20)
                            allPoints[moveflag_All] = e.Location;

                        // Repaints on every move during a drag so the curve follows the mouse.
                        if (this.drag_All)
                        {
                            this.Invalidate();
                        }
                    }
                }

                // The red list gets the same hover, move and remove rules, and the green and blue
                // branches below match it.
                if (strColor == "Red")
                {
                    for (int i = 0; i < redPoints.Count; i++)
                    {
                        Rectangle r = new Rectangle(redPoints[i].X - 2, redPoints[i].Y - 2, 4, 4);
                        if (r.Contains(e.Location))
                            isPointHover = true;
                    }

                    if (isPointHover)
                        this.Cursor = Cursors.Hand;
                    else
                        this.Cursor = Cursors.Default;

                    if (this.ClientRectangle.Contains(e.Location))
                    {
                        if (this.drag_Red && this.moveflag_Red > 0 && this.moveflag_Red < redPoints.Count - 1)
                        {
                            if (e.X > redPoints[moveflag_Red - 1].X + 20 && e.X < redPoints[moveflag_Red + 1].X - 20)
                            {
                                redPoints[moveflag_Red] = e.Location;
                            }
                            else
                            {
                                redPoints.RemoveAt(moveflag_Red);
                                this.drag_Red = false;
                                this.Invalidate();
                            }
                        }

                        if (this.drag_Red && this.moveflag_Red == 0 && e.X < redPoints[1].X - 20)
                            redPoints[0] = e.Location;

                        if (this.drag_Red && this.moveflag_Red == redPoints.Count - 1 && e.X > redPoints[redPoints.Count - 2].X + 20)
                            redPoints[moveflag_Red] = e.Location;

                        if (this.drag_Red)
                        {
                            this.Invalidate();
                        }
                    }

                }

                if (strColor == "Green")
                {
                    for (int i = 0; i < greenPoints.Count; i++)
                    {
                        Rectangle r = new Rectangle(greenPoints[i].X - 2, greenPoints[i].Y - 2, 4, 4);
                        if (r.Contains(e.Location))
                            isPointHover = true;
                    }

                    if (isPointHover)
                        this.Cursor = Cursors.Hand;
                    else
                        this.Cursor = Cursors.Default;

                    if (this.ClientRectangle.Contains(e.Location))
                    {
                        if (this.drag_Green && this.moveflag_Green > 0 && this.moveflag_Green < greenPoints.Count - 1)
                        {
                            if (e.X > greenPoints[moveflag_Green - 1].X + 20 && e.X < greenPoints[moveflag_Green + 1].X - 20)
                            {
                                greenPoints[moveflag_Green] = e.Location;
                            }
                            else
                            {
                                greenPoints.RemoveAt(moveflag_Green);
                                this.drag_Green = false;
                                this.Invalidate();
                            }
                        }

                        if (this.drag_Green && this.moveflag_Green == 0 && e.X < greenPoints[1].X - 20)
                            greenPoints[0] = e.Location;

                        if (this.drag_Green && this.moveflag_Green == greenPoints.Count - 1 && e.X > greenPoints[greenPoints.Count - 2].X + 20)
                            greenPoints[moveflag_Green] = e.Location;

                        if (this.drag_Green)
                        {
                            this.Invalidate();
                        }
                    }

                }

                if (strColor == "Blue")
                {
                    for (int i = 0; i < bluePoints.Count; i++)
                    {
                        Rectangle r = new Rectangle(bluePoints[i].X - 2, bluePoints[i].Y - 2, 4, 4);
                        if (r.Contains(e.Location))
                            isPointHover = true;
                    }

                    if (isPointHover)
                        this.Cursor = Cursors.Hand;
                    else
                        this.Cursor = Cursors.Default;

                    if (this.ClientRectangle.Contains(e.Location))
                    {
                        if (this.drag_Blue && this.moveflag_Blue > 0 && this.moveflag_Blue < bluePoints.Count - 1)
                        {
                            if (e.X > bluePoints[moveflag_Blue - 1].X + 20 && e.X < bluePoints[moveflag_Blue + 1].X - 20)
                            {
                                bluePoints[moveflag_Blue] = e.Location;
                            }
                            else
                            {
                                bluePoints.RemoveAt(moveflag_Blue);
                                this.drag_Blue = false;
                                this.Invalidate();
                            }
                        }

                        if (this.drag_Blue && this.moveflag_Blue == 0 && e.X < bluePoints[1].X - 20)
                            bluePoints[0] = e.Location;

                        if (this.drag_Blue && this.moveflag_Blue == bluePoints.Count - 1 && e.X > bluePoints[bluePoints.Count - 2].X + 20)
                            bluePoints[moveflag_Blue] = e.Location;

                        if (this.drag_Blue)
                        {
                            this.Invalidate();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // As in the other mouse handlers, display mode skips everything here, including
            // raising GammaValueChanged.
            if (bolType)
            {

                base.OnMouseUp(e);

                // All four drag flags are cleared, so the next press starts fresh whichever
                // channel was being edited.
                if (this.drag_All)
                {
                    this.drag_All = false;
                }

                if (this.drag_Red)
                {
                    this.drag_Red = false;
                }

                if (this.drag_Green)
                {
                    this.drag_Green = false;
                }

                if (this.drag_Blue)
                {
                    this.drag_Blue = false;
                }

                // Raised after every release in edit mode, even when the press touched no point,
                // so handlers should read the current point lists rather than assume something
                // changed.
                if (GammaValueChanged != null)
                {
                    GammaValueChanged(this, new EventArgs());
                }
            }
        }
        #endregion 函数区
    }
}
