/*
 * Shows an image as a stretched, transparent floating control that the user can move, resize from
 * its bottom-right corner and rotate, then either commit to the owning SnippingTool or discard.
 * The image is read from BackgroundImage when the control loads and kept as originalImage. Every
 * rotation, whether from the slider or from a drag with a non-left button, is drawn again from
 * that original and replaces the displayed copy. Moving and resizing come from answering the
 * window hit test as caption or corner, with a left-button drag in MouseMove that also moves the
 * control. Committing passes the image, size and location to drawClipArt and then disposes the
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CalneVik.Classes.Controls
{

    public class Clipart : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Get and set go straight to BackgroundImage; a value set before Load becomes the original
        /// that every rotation starts from.
        /// </summary>
        public System.Drawing.Image Image
        {
            get { return this.BackgroundImage; }
            set
            {
                this.BackgroundImage = value;
            }
        }
        public System.Drawing.Size CSize
        {
            get { return this.Size; }
            set
            {
                this.Size = value;
            }

        }

        /// <summary>
        /// Draws the themed gripper as a cue for the resize corner that WndProc reports; nothing is
        /// drawn when visual styles are unavailable.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            /* Draw sizing gripper */

            if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(VisualStyleElement.Status.Gripper.Normal))
            {
                VisualStyleRenderer r = new VisualStyleRenderer(VisualStyleElement.Status.Gripper.Normal);
                // The 20x20 box starts 18 px from the right edge and 20 px from the bottom edge,
                // so it sits in the corner.
                Rectangle rec = new Rectangle(Width - 18, Height - 20, 20, 20);
                r.DrawBackground(e.Graphics, rec);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // 0x0084 is WM_NCHITTEST; the screen point packed in LParam is converted to client
            // coordinates before the tests below.
            if (m.Msg == 0x0084)
            {
                // Allow dragging the form by the client area.
                Point pos = new Point(m.LParam.ToInt32());
                pos = base.PointToClient(pos);
                // A cGrip (16 px) square at the bottom-right reports the resize corner, so Windows
                // resizes the control when that square is dragged. Example: on a 164x164 control,
                // a point at (150,150) qualifies.
                if (pos.X >= this.ClientSize.Width - cGrip && pos.Y >= this.ClientSize.Height - cGrip)
                {
                    m.Result = new IntPtr(17);
                    return; // HTBOTTOMRIGHT
                }
                // cCaption is Height at load and Height - cGrip after each resize, so nearly the
                // whole control reports as caption and a drag there moves it; any other point
                // falls through to the default handling.
                if (pos.Y < cCaption)
                {
                    Cursor = Cursors.SizeNWSE;
                    m.Result = new IntPtr(2);
                    return; // HTCAPTION
                }
            }
            base.WndProc(ref m);
        }



        private System.Drawing.Image image;
        private System.Drawing.Size size;
        System.Drawing.Image originalImage;
        /// <summary>
        /// Side in pixels of the bottom-right square that reports as the resize corner.
        /// </summary>
        private const int cGrip = 16;
        Size rectangleSize;
        SnippingTool main;
        Bitmap RotatedBitmap;
        PointF ImageCenter;
        float CurrentAngle;
        /// <summary>
        /// Rotation in degrees kept from the last mouse rotation, which the next drag adds to;
        /// slider changes do not update it.
        /// </summary>
        float TotalAngle = 0;
        int angle = 0;
        int sourceWidth;
        int sourceHeight;
        float StartAngle;
        bool DragInProgress = false;
        Point grab;

        private System.ComponentModel.IContainer components = null;
        private PictureBox btnok;
        private PictureBox btncancel;
        private gTrackBar.gTrackBar rotate;
        private int originalExStyle = -1;
        private bool enableFormLevelDoubleBuffering = true;
        /// <summary>
        /// Height in pixels of the caption band, measured from the top; WndProc tests against it.
        /// </summary>
        int cCaption = 32;
        ImageHelper imgHelper = new ImageHelper();
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem bringToFrontToolStripMenuItem;
        private ToolStripMenuItem sendToBackToolStripMenuItem;
        private PictureBox pictureBox1;

        /// <summary>
        /// rectangleSize_ caps the control's size at Load, main_ receives the committed image, and
        /// a nonzero angle_ is applied to the image at Load.
        /// </summary>
        public Clipart(Size rectangleSize_, SnippingTool main_, int angle_ = 0)
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.Transparent;

            rectangleSize = rectangleSize_;
            main = main_;
            angle = angle_;
            InitializeComponent();



        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The unmodified style is captured once, so that turning double buffering off can
                // restore it exactly.
                if (originalExStyle == -1)
                    originalExStyle = base.CreateParams.ExStyle;

                CreateParams baseParams = base.CreateParams;

                if (enableFormLevelDoubleBuffering)
                {
                    baseParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                }
                else
                {
                    baseParams.ExStyle = originalExStyle;
                }

                return baseParams;
            }
        }

        /// <summary>
        /// Takes effect only the next time CreateParams is read, such as when the window handle is
        /// created or recreated.
        /// </summary>
        public void TurnOffFormLevelDoubleBuffering()
        {
            enableFormLevelDoubleBuffering = false;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        private void Clipart_Load(object sender, EventArgs e)
        {
            // The 72 px minimum is applied first and the cap of rectangleSize less 10 second, so
            // the cap wins. Example: with a 60x60 rectangle, a 164 px side becomes 50, not 72.
            if (this.Height < 72)
            {
                this.Height = 72;
            }

            if (this.Width < 72)
            {
                this.Width = 72;
            }

            if (this.Height > rectangleSize.Height)
            {
                this.Height = rectangleSize.Height - 10;
            }

            if (this.Width > rectangleSize.Width)
            {
                this.Width = rectangleSize.Width - 10;
            }

            // The caption band starts at the full height; Clipart_Resize then narrows it to leave
            // room for the grip strip.
            this.cCaption = this.Height;
            sourceWidth = this.Width;
            sourceHeight = this.Height;

            System.Console.WriteLine(sourceWidth);
            System.Console.WriteLine(sourceHeight);

            // Captured once; if no image was set before Load, originalImage stays null and mouse
            // rotation is skipped.
            originalImage = this.BackgroundImage;

            if (originalImage != null)
            {
                if (angle != 0)
                {
                    rotate.Value = angle;
                    // Rotates the original by the slider's value, which now equals angle.
                    Bitmap bp = imgHelper.RotateImage((Bitmap)originalImage, rotate.Value);
                    if (bp != null)
                    {
                        this.BackgroundImage = bp;
                    }
                }
            }
        }

        private void Clipart_Resize(object sender, EventArgs e)
        {
            cCaption = this.Height - cGrip;           
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // Hands the displayed, possibly rotated, image with the control's current size and
            // position to the owner, then disposes this control, which also removes it from its
            // parent.
            main.drawClipArt(this.BackgroundImage, this.Size, this.Location);
            this.Dispose();
        }

        private void Clipart_MouseHover(object sender, EventArgs e)
        {
            btnok.Visible = true;
            btncancel.Visible = true;
            pictureBox1.Visible = true;
        }

        private void Clipart_MouseLeave(object sender, EventArgs e)
        {
        }

        private void Clipart_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape discards like the cancel button; Space commits like the OK button.
            if (e.KeyCode == Keys.Escape)
            {
                this.Dispose();
            }
            if (e.KeyCode == Keys.Space)
            {
                main.drawClipArt(this.BackgroundImage, this.Size, this.Location);
                this.Dispose();
            }
        }

        private void rotate_ValueChanged(object sender, EventArgs e)
        {
            // Rotates from originalImage, so the slider value is an absolute angle in degrees. The
            // rotated copy it replaces is disposed; the original is kept.
            Image previous = this.BackgroundImage;
            this.BackgroundImage = imgHelper.RotateImage((Bitmap)originalImage, rotate.Value);
            if (previous != originalImage) previous?.Dispose();
        }

        private void Clipart_MouseDown(object sender, MouseEventArgs e)
        {
            // A non-left button starts a rotation drag; the left button only records grab, which
            // MouseMove uses to move the control.
            if (e.Button != MouseButtons.Left)
            {
                if (originalImage == null)
                    return;

                //Record that we're in a drag, and that we should be able to get the angle and rotate
                //the image
                DragInProgress = true;

                //Get the starting angle between the mouse click and the center of the image
                ImageCenter = new PointF(Width / 2f, Height / 2f);
                float dX = e.X - ImageCenter.X;
                float dY = e.Y - ImageCenter.Y;
                // Atan2 gives the pointer's angle around the centre in radians, from -π to π;
                // MouseMove measures the rotation from it.
                StartAngle = (float)Math.Atan2(dY, dX);

            }
            grab = e.Location;
        }

        private void Clipart_MouseMove(object sender, MouseEventArgs e)
        {
            // Where the caption hit test does not move the control (mono), a left drag moves it.
            if (e.Button == MouseButtons.Left)
            {
                // e is in client coordinates, which shift with the control, so adding the offset
                // from grab keeps the grabbed point under the pointer.
                Location = new Point(Location.X + e.X - grab.X, Location.Y + e.Y - grab.Y);
                return;
            }
            if (!DragInProgress)
                return;

            //Get vertex for the angle between the new mouse position and the image center
            float dX = e.X - ImageCenter.X;
            // Example: starting at 0 rad (pointer right of centre) and moving directly below the
            // centre gives π/2, which becomes 90 degrees; with TotalAngle 30 the image is drawn at
            // 120. Screen Y grows downward, so positive angles turn clockwise on screen.
            float Theta = (float)Math.Atan2(e.Y - ImageCenter.Y, dX);

            //Get current angle to rotate by subtracting the angle between the starting mouse click
            //and the image center, to the current mousex, y angle and image center
            CurrentAngle = (Theta - StartAngle);

            //Convert radians to angle
            CurrentAngle *= 180.0f / (float)Math.PI;

            //Add the rotation from the previous rotation operation
            CurrentAngle += TotalAngle;

            //Rotate the Image

            Image previous = BackgroundImage;
            // Each move rotates the untouched original rather than the last result; the previous
            // rotated bitmap is disposed and the original is kept.
            RotatedBitmap = imgHelper.RotateImage((Bitmap)originalImage, CurrentAngle);
            BackgroundImage = RotatedBitmap;
            if (previous != originalImage) previous?.Dispose();
            this.Refresh();
        }

        private void Clipart_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs for any button; after a left-button move CurrentAngle still holds the last
            // rotation, so TotalAngle keeps its value.
            DragInProgress = false;

            //Record the total angle the image is rotated, 
            TotalAngle = CurrentAngle;
        }

        private void bringToFrontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        private void sendToBackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SendToBack();
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A left click on the arrow opens the Bring to front / Send to back menu at the
                // click point.
                pictureBox1.ContextMenuStrip = contextMenuStrip2;
                pictureBox1.ContextMenuStrip.Show(pictureBox1, new Point(e.X, e.Y));
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bringToFrontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btncancel = new System.Windows.Forms.PictureBox();
            this.btnok = new System.Windows.Forms.PictureBox();
            this.rotate = new gTrackBar.gTrackBar();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btncancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnok)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bringToFrontToolStripMenuItem,
            this.sendToBackToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(168, 52);
            // 
            // bringToFrontToolStripMenuItem
            // 
            this.bringToFrontToolStripMenuItem.Name = "bringToFrontToolStripMenuItem";
            this.bringToFrontToolStripMenuItem.Size = new System.Drawing.Size(167, 24);
            this.bringToFrontToolStripMenuItem.Text = "Bring to front";
            this.bringToFrontToolStripMenuItem.Click += new System.EventHandler(this.bringToFrontToolStripMenuItem_Click);
            // 
            // sendToBackToolStripMenuItem
            // 
            this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
            this.sendToBackToolStripMenuItem.Size = new System.Drawing.Size(167, 24);
            this.sendToBackToolStripMenuItem.Text = "Send to back";
            this.sendToBackToolStripMenuItem.Click += new System.EventHandler(this.sendToBackToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.LemonChiffon;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::CalneVik.Properties.Resources._211614_down_b_arrow_icon;
            this.pictureBox1.Location = new System.Drawing.Point(32, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // btncancel
            // 
            this.btncancel.BackColor = System.Drawing.Color.Yellow;
            this.btncancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btncancel.Image = global::CalneVik.Properties.Resources.iconfinder_times_216465;
            this.btncancel.Location = new System.Drawing.Point(0, 0);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(16, 16);
            this.btncancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btncancel.TabIndex = 3;
            this.btncancel.TabStop = false;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnok
            // 
            this.btnok.BackColor = System.Drawing.Color.Yellow;
            this.btnok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnok.Image = global::CalneVik.Properties.Resources.iconfinder_tick_216457__1_;
            this.btnok.Location = new System.Drawing.Point(16, 0);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(16, 16);
            this.btnok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnok.TabIndex = 2;
            this.btnok.TabStop = false;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // rotate
            // 
            this.rotate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rotate.BackColor = System.Drawing.SystemColors.Control;
            this.rotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rotate.FloatValue = false;
            this.rotate.Label = null;
            this.rotate.Location = new System.Drawing.Point(2, 146);
            this.rotate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rotate.MaxValue = 360;
            this.rotate.Name = "rotate";
            this.rotate.Size = new System.Drawing.Size(146, 16);
            this.rotate.SliderSize = new System.Drawing.Size(10, 10);
            this.rotate.SliderWidthHigh = 1F;
            this.rotate.SliderWidthLow = 1F;
            this.rotate.TabIndex = 6;
            this.rotate.TickThickness = 1F;
            this.rotate.Value = 360;
            this.rotate.ValueAdjusted = 360F;
            this.rotate.ValueBox = gTrackBar.gTrackBar.eValueBox.TOP;
            this.rotate.ValueBoxFont = new System.Drawing.Font("Arial", 6F);
            this.rotate.ValueBoxSize = new System.Drawing.Size(20, 10);
            this.rotate.ValueDivisor = gTrackBar.gTrackBar.eValueDivisor._1;
            this.rotate.ValueStrFormat = null;
            this.rotate.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.rotate_ValueChanged);
            // 
            // Clipart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.rotate);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnok);
            this.DoubleBuffered = true;
            this.Name = "Clipart";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(164, 164);
            this.Load += new System.EventHandler(this.Clipart_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Clipart_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Clipart_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Clipart_MouseLeave);
            this.MouseHover += new System.EventHandler(this.Clipart_MouseHover);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Clipart_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Clipart_MouseUp);
            this.Resize += new System.EventHandler(this.Clipart_Resize);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btncancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnok)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
