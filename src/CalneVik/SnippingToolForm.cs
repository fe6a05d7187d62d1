/*
 * Lets the user select a region of a full-form background image, annotate it with pen,
 * highlighter, line, arrow, ellipse, rectangle (optionally blurred), numbered badge, text and
 * clipart, and then position two toolbars around the selection. While a drag is in progress,
 * StartPoint, EndPoint and the point lists pList, hLines and cLines describe the gesture, and
 * OnPaint draws a live preview from them. OnMouseUp turns that gesture into a Shape for the active
 * tool and stores it in undoactions, whose list OnPaint redraws on every paint. When the selection
 * is non-empty, mouse-up also copies the selected pixels into Image, clears the gesture state and
 * starts two background threads: one saves the selection's position and size to settings, and one
 * calls showMenu, which marshals onto the UI thread to show and place the toolbars. OnPaint then
 * dims everything outside rcSelect and draws its border and eight resize handles.
 */
using Free_Snipipng_Tool.Classes;
using CalneVik.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace CalneVik
{
    public partial class SnippingTool : Form
    {

        /// <summary>
        /// Holds the last captured region, rebuilt on each mouse-up while rcSelect has a positive
        /// width and height.
        /// </summary>
        public Image Image { get; set; }

        Color highlighterColor;
        Color penColor;
        int lineSize;
        int arrowSize;
        bool blur;
        Rectangle clipartRect;
        Image clipartImage;

        Thread rectThread = null;

        private Rectangle topLeft;
        private Rectangle topMiddle;
        private Rectangle topRight;
        private Rectangle bottomLeft;
        private Rectangle bottomMiddle;
        private Rectangle bottomRight;
        private Rectangle leftMiddle;
        private Rectangle rightMiddle;

        private bool topLeftSelected = false;
        private bool topMiddleSelected = false;
        private bool topRightSelected = false;
        private bool bottomLeftSelected = false;
        private bool bottomMiddleSelected = false;
        private bool bottomRightSelected = false;
        private bool leftMiddleSelected = false;
        private bool rightMiddleSelected = false;
        private bool rectangleSelected = false;

        private Point StartPoint;  //For rubberbanding
        private Point EndPoint;
        UndoRedo undoactions;
        TextEntry textEntry;

        bool penSelected = false;
        bool highlighterSelected = false;
        bool lineSelected = false;
        bool circleSelected = false;
        bool rectangleSquareSelected = false;
        bool arrowSelected = false;
        bool textModeSelected = false;
        bool clipartSelected = false;
        bool numberSelected = false;
        bool draw = false;
        /// <summary>
        /// Static source bitmap for blurring: a blurred rectangle crops its pixels from here, not
        /// from what is painted on screen.
        /// </summary>
        private static Bitmap untouched;

        Thread showMenuThread = null;

        /// <summary>
        /// The selection in form client coordinates; OnMouseUp, the toolbar layout and the dim
        /// overlay all read it.
        /// </summary>
        private Rectangle rcSelect;
        private bool handleSelected = false;
        private bool isMoving;
        /// <summary>
        /// When set, OnPaint skips the live previews, the overlay, the border and the handles, so
        /// only the stored shapes are drawn.
        /// </summary>
        private bool isCopying;
        private bool fillCircle;
        private bool fillRectangle;
        /// <summary>
        /// Highlighter strokes use this fixed width at alpha 110, both in the preview and in the
        /// stored Shape, so both look the same.
        /// </summary>
        private int highlighterWidth = 15;

        private int blurStrength;

        /// <summary>
        /// One point list per highlighter stroke; the preview draws each list as its own curve.
        /// </summary>
        List<List<Point>> hLines;
        /// <summary>
        /// During a circle, number or rectangle drag, OnPaint resets this to a single start/end
        /// tuple, which mouse-up then copies into the Shape.
        /// </summary>
        List<Tuple<Point, Point>> cLines;
        /// <summary>
        /// Next badge number; each Number shape takes the current value and then increments it.
        /// </summary>
        private int currentNumber;
        private StringFormat sf;
        private List<Point> pList;
        private string comingFrom;

        /// <summary>
        /// For every tool except Number and Clipart, the stored Shape keeps the press point in X/Y
        /// and the release point in Width/Height, not a size; OnPaint normalises these with
        /// Math.Min/Math.Abs where it needs a rectangle. Only the branch that matches currentshape
        /// runs, and the selection capture at the end runs whatever the tool.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            isMoving = false;
            if (currentshape == ShapesTypes.ShapeTypes.Pen)
            {
                Shape p = new Shape();
                p.shape = ShapesTypes.ShapeTypes.Pen;

                // Copies the freehand points; OnPaint redraws this shape from shape.Points with
                // DrawCurve only when there are at least two.
                p.CopyPoints(pList);
                p.X = StartPoint.X;
                p.Y = StartPoint.Y;
                p.Width = EndPoint.X;
                p.Height = EndPoint.Y;
                p.pen = new Pen(penColor, lineSize);
                undoactions.AddShape(p);
            }

            if (currentshape == ShapesTypes.ShapeTypes.Highlight)
            {
                Shape p = new Shape();
                p.shape = ShapesTypes.ShapeTypes.Highlight;
                p.CopyCopyPoints(hLines);
                p.X = StartPoint.X;
                p.Y = StartPoint.Y;
                p.Width = EndPoint.X;
                p.Height = EndPoint.Y;
                // Alpha 110 keeps the highlight see-through; the square end cap and bevel join
                // match the pen the live preview uses.
                p.pen = new Pen(Color.FromArgb(110, highlighterColor), highlighterWidth);
                p.pen.EndCap = LineCap.Square;
                p.pen.LineJoin = LineJoin.Bevel;
                undoactions.AddShape(p);
            }

            if (currentshape == ShapesTypes.ShapeTypes.Arrow)
            {
                Shape p = new Shape();
                p.shape = ShapesTypes.ShapeTypes.Arrow;

                p.X = StartPoint.X;
                p.Y = StartPoint.Y;
                p.Width = EndPoint.X;
                p.Height = EndPoint.Y;
                Pen tmp = new Pen(new SolidBrush(penColor), lineSize);
                // The cap is sized by arrowSize on both axes and stays on the stored pen, so
                // redraws use the same arrowhead.
                AdjustableArrowCap arrowCap = new AdjustableArrowCap(arrowSize, arrowSize);
                tmp.CustomEndCap = arrowCap;
                p.pen = tmp;
                undoactions.AddShape(p);
            }

            if (currentshape == ShapesTypes.ShapeTypes.Line)
            {
                Shape p = new Shape();
                p.shape = ShapesTypes.ShapeTypes.Line;

                p.X = StartPoint.X;
                p.Y = StartPoint.Y;
                p.Width = EndPoint.X;
                p.Height = EndPoint.Y;
                Pen tmp = new Pen(new SolidBrush(penColor), lineSize);
                p.pen = tmp;
                undoactions.AddShape(p);
            }

            if (currentshape == ShapesTypes.ShapeTypes.Circle)
            {
                Shape p = new Shape();
                p.shape = ShapesTypes.ShapeTypes.Circle;
                p.CopyTuplePoints(cLines);
                p.X = StartPoint.X;
                p.Y = StartPoint.Y;
                p.Width = EndPoint.X;
                p.Height = EndPoint.Y;
                p.brush = new SolidBrush(penColor);
                Pen tmp = new Pen(new SolidBrush(penColor), lineSize);
                // Fill is recorded on the shape, but OnPaint decides fill or outline from the
                // current fillCircle setting.
                if (fillCircle)
                {
                    p.Fill = true;
                };
                p.pen = tmp;
                undoactions.AddShape(p);
            }

            if (currentshape == ShapesTypes.ShapeTypes.Number)
            {
                Console.WriteLine("Number up");
                Shape p = new Shape();
                p.shape = ShapesTypes.ShapeTypes.Number;
                p.CopyTuplePoints(cLines);
                // A badge is a fixed 40x40 circle centred on the press point; the release point is
                // ignored. For example, a press at (100,50) gives X=80, Y=30, Width=Height=40.
                p.X = StartPoint.X - 20;
                p.Y = StartPoint.Y - 20;
                p.Width = 40;
                p.Height = 40;
                p.brush = new SolidBrush(penColor);
                Pen tmp = new Pen(new SolidBrush(penColor), lineSize);

                // The label takes the counter before it is incremented, so successive badges count
                // up by one from its current value.
                p.Number = currentNumber.ToString();
                currentNumber++;
                p.Fill = true;
                p.isNumber = true;
                p.pen = tmp;
                undoactions.AddShape(p);
            }

            if (currentshape == ShapesTypes.ShapeTypes.Rectangle)
            {
                Shape p = new Shape();
                p.shape = ShapesTypes.ShapeTypes.Rectangle;
                p.CopyTuplePoints(cLines);
                p.X = StartPoint.X;
                p.Y = StartPoint.Y;
                p.Width = EndPoint.X;
                p.Height = EndPoint.Y;
                Pen tmp;
                if (blur)
                {
                    p.blur = blur;
                    try
                    {
                        // Normalises the two corners into a crop box. For example, start (50,40)
                        // and end (10,100) give X=10, Y=40, Width=40, Height=60.
                        Rectangle crop = new Rectangle(Math.Min(p.X, p.Width), Math.Min(p.Y, p.Height), Math.Abs(p.X - p.Width), Math.Abs(p.Y - p.Height));
                        Classes.GaussianBlur gaussianBlur = new Classes.GaussianBlur(CropImage(untouched, crop.X, crop.Y, crop.Width, crop.Height));

                        // The blurred crop is computed once here and kept on the shape, so
                        // repaints only scale the stored bitmap into place.
                        Bitmap result = gaussianBlur.Process(blurStrength);
                        p.Image = result;
                    }
                    catch
                    {
                        // If cropping or blurring throws, for example on a zero-size or
                        // out-of-bounds crop, the shape falls back to an ordinary outlined or
                        // filled rectangle.
                        p.blur = false;
                    }
                }

                if (fillRectangle)
                {
                    p.Fill = true;
                };
                p.brush = new SolidBrush(penColor);
                tmp = new Pen(new SolidBrush(penColor), lineSize);
                p.pen = tmp;
                undoactions.AddShape(p);
            }


            // Runs after the tool branches on every release. A zero-width or zero-height selection
            // skips the capture, the reset and the toolbar display.
            if (rcSelect.Width > 0 && rcSelect.Height > 0)
            {
                Image = new Bitmap(this.rcSelect.Width, this.rcSelect.Height);
                using (Graphics g = Graphics.FromImage(Image))
                {
                    // Copies the selected pixels from BackgroundImage at 1:1 scale into a bitmap
                    // the size of rcSelect; the stored annotations are not part of that bitmap.
                    g.DrawImage(this.BackgroundImage, new Rectangle(0, 0, Image.Width, Image.Height), this.rcSelect, GraphicsUnit.Pixel);
                }

                // Clears every handle and move flag so the next drag starts with nothing grabbed.
                topLeftSelected = false;
                topMiddleSelected = false;
                topRightSelected = false;
                bottomLeftSelected = false;
                bottomMiddleSelected = false;
                bottomRightSelected = false;
                leftMiddleSelected = false;
                rightMiddleSelected = false;
                rectangleSelected = false;
                handleSelected = false;
                // Clearing the lists and resetting both points to Point.Empty turns off every live
                // preview, because OnPaint draws a preview only when neither point IsEmpty.
                pList.Clear();
                hLines.Clear();
                cLines.Clear();
                StartPoint = Point.Empty;
                EndPoint = Point.Empty;
                // Refresh repaints at once, before the threads start, so the preview disappears
                // and the handles reappear right away.
                this.Refresh();
                // Settings are saved on a background thread so the disk write does not hold up the
                // mouse-up handler.
                rectThread = new Thread(new ThreadStart(delegate ()
                {
                    Settings.Default.lastSnipPoint = new Point(rcSelect.X, rcSelect.Y);
                    Settings.Default.lastSnipSize = new Size(rcSelect.Width, rcSelect.Height);
                    Settings.Default.Save();
                }));
                rectThread.IsBackground = true;
                rectThread.Start();

                // showMenu runs on its own thread and sends its work back to the UI thread through
                // Invoke.
                showMenuThread = new Thread(new ThreadStart(() =>
                {
                    this.showMenu();
                }));
                showMenuThread.IsBackground = true;
                showMenuThread.Start();
            }
        }

        /// <summary>
        /// Places the vertical toolbar. For x it tries three spots in turn: just right of the
        /// selection if that fits inside the parent width, then just left of it if that stays right
        /// of 0, and otherwise inside the selection against its right edge. The bar's bottom lines
        /// up margin pixels above the selection's bottom, and it is clamped to the parent's top.
        /// For example, a selection at (100,100) sized 200x150 with a 30x200 bar and margin 4 in a
        /// 1920-wide parent gives x=304 and y=250-200-4=46.
        /// </summary>
        private Point GetVerticalBarLocation(
            Rectangle rcSelect, Control toolbar,
            Rectangle rcParent, int marginSize)
        {
            int x;
            if (rcSelect.Right + marginSize + toolbar.Width < rcParent.Width)
            {
                x = rcSelect.Right + marginSize;
            }
            else if (rcSelect.Left - marginSize - toolbar.Width > 0)
            {
                x = rcSelect.Left - marginSize - toolbar.Width;
            }
            else
            {
                x = rcSelect.Right - marginSize - toolbar.Width;
            }

            int y = rcSelect.Bottom - toolbar.Height - marginSize;
            if (y < rcParent.Top)
            {
                y = rcParent.Top + marginSize;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Places the horizontal toolbar so its right edge sits margin pixels inside the
        /// selection's right edge, clamped to the parent's left. For y it tries just below the
        /// selection, then just above it, and otherwise inside it against the bottom. For example,
        /// a 250x30 bar with the selection at (100,100) sized 200x150 in a 1080-high parent gives
        /// x=300-4-250=46 and y=254.
        /// </summary>
        private Point GetHorizontalBarLocation(Rectangle rcSelect, Control toolbar, Rectangle rcParent, int marginSize)
        {
            int x = rcSelect.Right - marginSize - toolbar.Width;
            if (x < rcParent.Left)
            {
                x = rcParent.Left + marginSize;
            }

            int y;
            if (rcSelect.Bottom + marginSize + toolbar.Height < rcParent.Height)
            {
                y = rcSelect.Bottom + marginSize;
            }
            else if (rcSelect.Top - marginSize - toolbar.Height > 0)
            {
                y = rcSelect.Top - marginSize - toolbar.Height;
            }
            else
            {
                y = rcSelect.Bottom - marginSize - toolbar.Height;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Places both bars on their own, then checks for the bars overlapping the selection or
        /// each other and fixes the first pattern that matches. Only one of the else-if branches
        /// below can run, so their order matters.
        /// </summary>
        private void RecalculatePanelsLocations(
            Form parentForm,
            Rectangle rcSelect, ToolStrip toolStrip1, ToolStrip toolStrip2)
        {
            // The bounds come from the form's Width and Height and start at the origin, so the
            // edges are compared in the form's own coordinates.
            Rectangle rcParent = new Rectangle(0, 0, parentForm.Width, parentForm.Height);
            int marginSize = 4;

            toolStrip1.Location = GetVerticalBarLocation(rcSelect, toolStrip1, rcParent, marginSize);
            toolStrip2.Location = GetHorizontalBarLocation(rcSelect, toolStrip2, rcParent, marginSize);

            // Each flag is true when that bar's far edge lies strictly inside the selection's
            // span, which happens when the bar fell back to the inside position.
            bool verticalBarHasCollisionWithRcSelect = toolStrip1.Right < rcSelect.Right && toolStrip1.Right > rcSelect.Left;
            bool horizontalBarHasCollisionWithRcSelect = toolStrip2.Bottom < rcSelect.Bottom && toolStrip2.Bottom > rcSelect.Top;

            // Both bars fell back inside the selection, so the vertical bar moves left by the
            // horizontal bar's width plus one margin to sit beside it rather than under it.
            if (verticalBarHasCollisionWithRcSelect && horizontalBarHasCollisionWithRcSelect)
            {
                toolStrip1.Location = new Point(
                    toolStrip1.Location.X - toolStrip2.Width - marginSize,
                    toolStrip1.Location.Y);
            }
            else if (!verticalBarHasCollisionWithRcSelect &&
                     !horizontalBarHasCollisionWithRcSelect &&
                     toolStrip2.Right + marginSize > rcSelect.Right &&
                     rcParent.Left >= rcSelect.Left - toolStrip2.Width - marginSize &&
                     toolStrip1.Bottom + marginSize >= toolStrip2.Top &&
                     rcSelect.Height <= toolStrip1.Height)
            {
                toolStrip1.Location = new Point(
                    toolStrip1.Location.X + (toolStrip2.Width - toolStrip1.Left) + marginSize * 2,
                    toolStrip1.Location.Y);
            }
            else if (!verticalBarHasCollisionWithRcSelect &&
                     !horizontalBarHasCollisionWithRcSelect &&
                     toolStrip2.Left - marginSize < rcSelect.Left &&
                     rcParent.Right <= rcSelect.Right + toolStrip1.Width + marginSize &&
                     toolStrip1.Bottom + marginSize >= toolStrip2.Top &&
                     rcSelect.Height < toolStrip1.Height + marginSize)
            {
                toolStrip1.Location = new Point(
                    toolStrip1.Location.X - (toolStrip1.Right - toolStrip2.Left) - marginSize * 2,
                    toolStrip1.Location.Y);
            }
            else if (verticalBarHasCollisionWithRcSelect &&
                     !horizontalBarHasCollisionWithRcSelect &&
                     rcSelect.Left - marginSize - toolStrip1.Width <= rcParent.Left &&
                     rcSelect.Right + marginSize + toolStrip1.Width >= rcParent.Right &&
                     toolStrip2.Top > rcSelect.Bottom &&
                     rcSelect.Bottom - toolStrip1.Height <= rcParent.Top)
            {
                toolStrip1.Location = new Point(
                    toolStrip2.Location.X - marginSize - toolStrip1.Width,
                    toolStrip2.Location.Y);
            }
            else if (verticalBarHasCollisionWithRcSelect &&
                     !horizontalBarHasCollisionWithRcSelect &&
                     toolStrip2.Bottom < rcSelect.Top &&
                     rcSelect.Left - marginSize - toolStrip1.Width <= rcParent.Left &&
                     rcSelect.Right + marginSize + toolStrip1.Width >= rcParent.Right)
            {
                toolStrip1.Location = new Point(
                    toolStrip2.Location.X - marginSize - toolStrip1.Width,
                    toolStrip2.Location.Y + toolStrip2.Height - toolStrip1.Height);
            }
            else if (!verticalBarHasCollisionWithRcSelect &&
                     horizontalBarHasCollisionWithRcSelect &&
                     rcSelect.Right + marginSize + toolStrip1.Width >= rcParent.Right &&
                     toolStrip2.Top < rcSelect.Bottom)
            {
                toolStrip1.Location = new Point(
                    toolStrip2.Location.X - marginSize - toolStrip1.Width,
                    toolStrip1.Location.Y);
            }
            else if (!verticalBarHasCollisionWithRcSelect &&
                     horizontalBarHasCollisionWithRcSelect &&
                     toolStrip2.Width + marginSize * 2 > rcSelect.Width &&
                     rcSelect.Bottom + marginSize + toolStrip2.Height >= rcParent.Bottom &&
                     rcSelect.Top - marginSize - toolStrip2.Height <= rcParent.Top &&
                     rcSelect.Right - toolStrip2.Width <= rcParent.Left &&
                     toolStrip2.Top < rcSelect.Bottom)
            {
                toolStrip2.Location = new Point(rcSelect.Right + marginSize, toolStrip2.Top);
                toolStrip1.Location = new Point(toolStrip2.Right + marginSize, toolStrip1.Location.Y);
            }


            // Runs whichever branch matched, including when none did.
            MoveTinyButtons();
        }

        /// <summary>
        /// Runs on a worker thread, so toolbar layout and visibility changes are sent to the UI
        /// thread. The bars are shown before they are placed, so they are placed with their laid-out sizes;
        /// the placing ends by moving the tiny buttons.
        /// </summary>
        private void showMenu()
        {
                // Invoke blocks this worker thread until the UI thread has finished the delegate.
                this.Invoke(
                    (Action)delegate
                    {
                        toolStrip1.Visible = true;
                        toolStrip2.Visible = true;
                        toolStrip1.PerformLayout();
                        toolStrip2.PerformLayout();
                        RecalculatePanelsLocations(
                            this,
                            rcSelect, toolStrip1, toolStrip2);
                    });
        }

        /// <summary>
        /// Paints in layers: the stored shapes, then the live preview of the current drag, then the
        /// dim overlay, the selection border and the handles. Any exception is swallowed, which
        /// ends that paint at the step that threw.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (Shape shape in undoactions.lstShape)
                {
                    if (shape.shape == ShapesTypes.ShapeTypes.Line)
                    {
                        e.Graphics.DrawLine(shape.pen, shape.X, shape.Y, shape.Width, shape.Height);
                    }
                    else if (shape.shape == ShapesTypes.ShapeTypes.Circle)
                    {
                        // Fill is checked against the current tool setting, not a per-shape flag,
                        // so toggling fill redraws every stored ellipse. Width and Height are the end
                        // point here, so the ellipse is normalised with min/max for a drag up or left.
                        Rectangle ellipse = new Rectangle(Math.Min(shape.X, shape.Width), Math.Min(shape.Y, shape.Height), Math.Abs(shape.X - shape.Width), Math.Abs(shape.Y - shape.Height));
                        if (!fillCircle)
                        {
                            e.Graphics.DrawEllipse(shape.pen, ellipse);
                        }
                        else
                        {
                            e.Graphics.FillEllipse(shape.brush, ellipse);
                        }
                    }
                    else if (shape.shape == ShapesTypes.ShapeTypes.Number)
                    {
                        // The font size follows the shared counter, not the badge's own number, so
                        // once the counter passes 99 every stored badge is redrawn at 9 point,
                        // one-digit and two-digit ones included.
                        int FontSize = 12;
                        if (currentNumber > 99)
                        {
                            FontSize = 9;
                        }
                        e.Graphics.FillEllipse(shape.brush, shape.X, shape.Y, shape.Width, shape.Height);
                        // The text is laid out with sf inside the badge's 40x40 box, in white so
                        // it stands out on the filled circle.
                        e.Graphics.DrawString(shape.Number, new Font(this.Font.FontFamily, FontSize, FontStyle.Regular), new SolidBrush(Color.White), new Rectangle(shape.X, shape.Y, shape.Width, shape.Height), sf);
                    }
                    else if (shape.shape == ShapesTypes.ShapeTypes.Arrow)
                    {
                        // The arrowhead comes from the CustomEndCap stored on the shape's pen, so
                        // this draws the same way as a plain line.
                        e.Graphics.DrawLine(shape.pen, shape.X, shape.Y, shape.Width, shape.Height);
                    }
                    else if (shape.shape == ShapesTypes.ShapeTypes.Rectangle)
                    {
                        Rectangle rect = new Rectangle(Math.Min(shape.X, shape.Width), Math.Min(shape.Y, shape.Height), Math.Abs(shape.X - shape.Width), Math.Abs(shape.Y - shape.Height));

                        // A blurred rectangle is drawn as its stored blurred crop, stretched to
                        // the normalised rectangle; fill settings do not apply to it.
                        if (shape.blur)
                        {
                            e.Graphics.DrawImage(shape.Image, rect);
                        }
                        else
                        {
                            // As with ellipses, the current fillRectangle setting decides outline
                            // or fill for every stored rectangle.
                            if (!fillRectangle)
                            {
                                e.Graphics.DrawRectangle(shape.pen, rect);
                            }
                            else
                            {
                                e.Graphics.FillRectangle(shape.brush, rect);
                            }
                        }
                    }
                    else if (shape.shape == ShapesTypes.ShapeTypes.Pen)
                    {
                        // DrawCurve needs at least two points, so a single-click stroke is stored
                        // but not drawn.
                        if (shape.Points.Count > 1)
                        {
                            e.Graphics.DrawCurve(shape.pen, shape.Points.ToArray());
                        }
                    }
                    else if (shape.shape == ShapesTypes.ShapeTypes.Highlight)
                    {
                        if (shape.Points.Count > 1)
                        {
                            e.Graphics.DrawCurve(shape.pen, shape.Points.ToArray());
                        }

                    }
                    else if (shape.shape == ShapesTypes.ShapeTypes.Text)
                    {
                        // Text shapes are drawn in the colour of their stored pen.
                        textEntry.DrawShape(shape, e.Graphics, shape.pen.Color);
                        textEntry.Draw(e.Graphics, shape.pen.Color);
                    }
                    else if (shape.shape == ShapesTypes.ShapeTypes.Clipart)
                    {
                        Console.WriteLine(comingFrom);
                        // Clipart is the one shape here whose Width and Height are used as a size,
                        // not as a second corner.
                        Rectangle rect = new Rectangle(shape.X, shape.Y, shape.Width, shape.Height);
                        e.Graphics.DrawImage(shape.Image, rect);
                        // The flag is cleared while the stored clipart is drawn, which also stops
                        // the clipart preview below from drawing in this paint.
                        clipartSelected = false;
                    }
                }
                // The previews draw straight from the in-progress gesture fields and are never
                // stored here; mouse-up is what saves the shape.
                if (draw && !isCopying)
                {
                    if (penSelected && !StartPoint.IsEmpty && !EndPoint.IsEmpty)
                    {
                        using (Pen pen = new Pen(penColor, lineSize))
                        {
                            // Same two-point minimum as for stored pen strokes; the first
                            // MouseMove of a stroke can leave pList with a single point.
                            if (pList.Count > 1)
                            {
                                e.Graphics.DrawCurve(pen, pList.ToArray());
                            }
                        }
                    }
                    if (highlighterSelected && !StartPoint.IsEmpty && !EndPoint.IsEmpty) //For Highlighter pen
                    {
                        using (Pen penh = new Pen(Color.FromArgb(110, highlighterColor), highlighterWidth))
                        {
                            penh.LineJoin = LineJoin.Bevel;
                            penh.EndCap = LineCap.Square;
                            foreach (List<Point> ls in hLines)
                            {
                                // A stroke that has just started holds one point, which DrawCurve rejects.
                                if (ls.Count > 1)
                                    e.Graphics.DrawCurve(penh, ls.ToArray());
                            }                                
                        }
                    }
                    // Arrow and line previews are a straight segment from the press point to the
                    // current point.
                    if (arrowSelected && !StartPoint.IsEmpty && !EndPoint.IsEmpty)
                    {
                        Pen tmp = new Pen(new SolidBrush(penColor), lineSize);
                        AdjustableArrowCap arrowCap = new AdjustableArrowCap(arrowSize, arrowSize);
                        tmp.CustomEndCap = arrowCap;
                        e.Graphics.DrawLine(tmp, StartPoint, EndPoint);
                    }
                    if (lineSelected && !StartPoint.IsEmpty && !EndPoint.IsEmpty)
                    {
                        Pen tmp = new Pen(new SolidBrush(penColor), lineSize);
                        e.Graphics.DrawLine(tmp, StartPoint, EndPoint);
                    }
                    if (circleSelected && !StartPoint.IsEmpty && !EndPoint.IsEmpty)
                    {
                        // The list is reset to just the current drag on every paint, so it never
                        // holds more than one entry when mouse-up copies it.
                        cLines.Clear();
                        cLines.Add(new Tuple<Point, Point>(StartPoint, EndPoint));
                        foreach (Tuple<Point, Point> l in cLines)
                        {
                            Rectangle ellipse = new Rectangle(Math.Min(l.Item1.X, l.Item2.X), Math.Min(l.Item1.Y, l.Item2.Y), Math.Abs(l.Item2.X - l.Item1.X), Math.Abs(l.Item2.Y - l.Item1.Y));
                            if (!fillCircle)
                            {
                                e.Graphics.DrawEllipse(new Pen(new SolidBrush(penColor), lineSize), ellipse);
                            }
                            else
                            {
                                e.Graphics.FillEllipse(new SolidBrush(penColor), ellipse);
                            }
                        }
                    }

                    if (numberSelected && !StartPoint.IsEmpty && !EndPoint.IsEmpty)
                    {
                        cLines.Clear();
                        cLines.Add(new Tuple<Point, Point>(StartPoint, EndPoint));
                        foreach (Tuple<Point, Point> l in cLines)
                        {
                            // The badge preview uses the raw drag box from StartPoint to EndPoint
                            // and a fixed 12-point font, while the stored badge becomes a 40x40
                            // circle around the press point.
                            e.Graphics.FillEllipse(new SolidBrush(penColor), l.Item1.X, l.Item1.Y, l.Item2.X - l.Item1.X, l.Item2.Y - l.Item1.Y);
                            e.Graphics.DrawString(currentNumber.ToString(), new Font(this.Font.FontFamily, 12, FontStyle.Regular), new SolidBrush(Color.White), new Rectangle(l.Item1.X, l.Item1.Y, l.Item2.X - l.Item1.X, l.Item2.Y - l.Item1.Y), sf);
                        }
                    }

                    if (rectangleSquareSelected && !StartPoint.IsEmpty && !EndPoint.IsEmpty)
                    {
                        cLines.Clear();
                        cLines.Add(new Tuple<Point, Point>(StartPoint, EndPoint));
                        if (!fillRectangle)
                        {
                            foreach (Tuple<Point, Point> l in cLines)
                            {
                                // Min and Abs normalise the corners so the rectangle previews
                                // correctly when the drag goes up or to the left.
                                e.Graphics.DrawRectangle(new Pen(new SolidBrush(penColor), lineSize), new Rectangle(Math.Min(l.Item1.X, l.Item2.X), Math.Min(l.Item1.Y, l.Item2.Y), Math.Abs(l.Item1.X - l.Item2.X), Math.Abs(l.Item1.Y - l.Item2.Y)));
                            }
                        }
                        else
                        {
                            foreach (Tuple<Point, Point> l in cLines)
                            {
                                e.Graphics.FillRectangle(new SolidBrush(penColor), new Rectangle(Math.Min(l.Item1.X, l.Item2.X), Math.Min(l.Item1.Y, l.Item2.Y), Math.Abs(l.Item1.X - l.Item2.X), Math.Abs(l.Item1.Y - l.Item2.Y)));
                            }
                        }
                    }

                    // The clipart preview draws once and clears its flag, so it appears only in
                    // the first paint after the flag is set.
                    if (clipartSelected)
                    {
                        e.Graphics.DrawImage(clipartImage, clipartRect);
                        clipartSelected = false;
                    }

                    if (textModeSelected)
                    {
                        textEntry.Draw(e.Graphics, penColor);
                    }
                }

                if (!isCopying)
                {
                    // Dims the area outside the selection with four strips: two full-height strips
                    // left and right of it, and two bands above and below it that span only its
                    // width. For example, on a 1920x1080 form with the selection at (100,100)
                    // sized 200x150, the strips are (0,0,100,1080), (300,0,1620,1080),
                    // (100,0,200,100) and (100,250,200,830).
                    using (Brush brush = new SolidBrush(Color.FromArgb(90, Color.Black)))
                    {
                        var selection_left = rcSelect.X;
                        var selection_right = rcSelect.X + rcSelect.Width;
                        var selection_top = rcSelect.Y;
                        var selection_bottom = rcSelect.Y + rcSelect.Height;
                        e.Graphics.FillRectangle(brush, new Rectangle(0, 0, selection_left, this.Height));
                        e.Graphics.FillRectangle(brush, new Rectangle(selection_right, 0, this.Width - selection_right, this.Height));
                        e.Graphics.FillRectangle(brush, new Rectangle(selection_left, 0, selection_right - selection_left, selection_top));
                        e.Graphics.FillRectangle(brush, new Rectangle(selection_left, selection_bottom, selection_right - selection_left, this.Height - selection_bottom));
                    }
                }

                if (!isCopying)
                {
                    // A solid black outline with a white 3-on, 3-off dash drawn over it leaves a
                    // border visible on both light and dark pixels.
                    using (var pen = new Pen(Color.Black, 1.0f))
                    {
                        e.Graphics.DrawRectangle(pen, rcSelect);
                    }

                    using (var pen = new Pen(Color.White, 1.0f))
                    {
                        pen.DashPattern = new float[] { 3, 3 };
                        e.Graphics.DrawRectangle(pen, rcSelect);
                    }
                }

                // Handles are drawn only when the selection is wider than 10 pixels and no handle
                // is being dragged.
                if (!isCopying && !handleSelected && rcSelect.Width > 10)
                {
                    // Each handle is a 6x6 square centred on a corner or an edge midpoint, offset
                    // by 3 pixels. The rectangles are stored in fields, so they keep the positions
                    // from the last paint that drew handles.
                    topLeft = new Rectangle(rcSelect.X - 3, rcSelect.Y - 3, 6, 6);
                    using (Brush brushCf = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        e.Graphics.FillRectangle(brushCf, topLeft);
                    }

                    topMiddle = new Rectangle(rcSelect.X - 3 + rcSelect.Width / 2, rcSelect.Y - 3, 6, 6);
                    using (Brush brushCf = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        e.Graphics.FillRectangle(brushCf, topMiddle);
                    }

                    topRight = new Rectangle(rcSelect.X - 3 + rcSelect.Width, rcSelect.Y - 3, 6, 6);
                    using (Brush brushCf = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        e.Graphics.FillRectangle(brushCf, topRight);
                    }

                    bottomLeft = new Rectangle(rcSelect.X - 3, rcSelect.Y - 3 + rcSelect.Height, 6, 6);
                    using (Brush brushCf = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        e.Graphics.FillRectangle(brushCf, bottomLeft);
                    }

                    bottomMiddle = new Rectangle(rcSelect.X - 3 + rcSelect.Width / 2, rcSelect.Y - 3 + rcSelect.Height, 6, 6);
                    using (Brush brushCf = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        e.Graphics.FillRectangle(brushCf, bottomMiddle);
                    }

                    bottomRight = new Rectangle(rcSelect.X - 3 + rcSelect.Width, rcSelect.Y - 3 + rcSelect.Height, 6, 6);
                    using (Brush brushCf = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        e.Graphics.FillRectangle(brushCf, bottomRight);
                    }

                    leftMiddle = new Rectangle(rcSelect.X - 3, rcSelect.Y - 3 + rcSelect.Height / 2, 6, 6);
                    using (Brush brushCf = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        e.Graphics.FillRectangle(brushCf, leftMiddle);
                    }

                    rightMiddle = new Rectangle(rcSelect.X - 3 + rcSelect.Width, rcSelect.Y - 3 + rcSelect.Height / 2, 6, 6);
                    using (Brush brushCf = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        e.Graphics.FillRectangle(brushCf, rightMiddle);
                    }

                }

            }
            catch (Exception) { }
        }
    }
}
