namespace CalneVik.Classes.Settings
{
    partial class AdjustInterface
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.padding4 = new System.Windows.Forms.NumericUpDown();
            this.padding3 = new System.Windows.Forms.NumericUpDown();
            this.padding2 = new System.Windows.Forms.NumericUpDown();
            this.margin4 = new System.Windows.Forms.NumericUpDown();
            this.margin3 = new System.Windows.Forms.NumericUpDown();
            this.margin2 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPen = new System.Windows.Forms.ToolStripButton();
            this.btnHighlighter = new System.Windows.Forms.ToolStripButton();
            this.btnArrow = new System.Windows.Forms.ToolStripButton();
            this.btnLine = new System.Windows.Forms.ToolStripButton();
            this.btnCircle = new System.Windows.Forms.ToolStripButton();
            this.btnRectangleSquare = new System.Windows.Forms.ToolStripButton();
            this.btnText = new System.Windows.Forms.ToolStripButton();
            this.btnNumber = new System.Windows.Forms.ToolStripButton();
            this.btnBlur = new System.Windows.Forms.ToolStripButton();
            this.btnClipart = new System.Windows.Forms.ToolStripButton();
            this.btnColorPicker = new System.Windows.Forms.ToolStripButton();
            this.btnColor = new System.Windows.Forms.ToolStripButton();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnUpload = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnDrag = new System.Windows.Forms.ToolStripButton();
            this.btnShare = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnScreenRecorder = new System.Windows.Forms.ToolStripButton();
            this.btnFullScreen = new System.Windows.Forms.ToolStripButton();
            this.btnWxH = new System.Windows.Forms.ToolStripButton();
            this.btnGif = new System.Windows.Forms.ToolStripButton();
            this.btnCollage = new System.Windows.Forms.ToolStripButton();
            this.btnMore = new System.Windows.Forms.ToolStripButton();
            this.margin1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.padding1 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.padding4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.padding3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.padding2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.margin4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.margin3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.margin2)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.margin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.padding1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(15, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(585, 53);
            this.panel4.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(-3, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "<";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Calibri", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DarkGray;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(327, 53);
            this.label2.TabIndex = 2;
            this.label2.Text = "ADUST SNIP INTERFACE";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.padding4);
            this.panel1.Controls.Add(this.padding3);
            this.panel1.Controls.Add(this.padding2);
            this.panel1.Controls.Add(this.margin4);
            this.panel1.Controls.Add(this.margin3);
            this.panel1.Controls.Add(this.margin2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Controls.Add(this.margin1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.padding1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(15, 53);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.panel1.Size = new System.Drawing.Size(585, 438);
            this.panel1.TabIndex = 4;
            // 
            // padding4
            // 
            this.padding4.Location = new System.Drawing.Point(289, 317);
            this.padding4.Name = "padding4";
            this.padding4.Size = new System.Drawing.Size(49, 22);
            this.padding4.TabIndex = 17;
            this.padding4.ValueChanged += new System.EventHandler(this.padding4_ValueChanged);
            // 
            // padding3
            // 
            this.padding3.Location = new System.Drawing.Point(234, 317);
            this.padding3.Name = "padding3";
            this.padding3.Size = new System.Drawing.Size(49, 22);
            this.padding3.TabIndex = 16;
            this.padding3.ValueChanged += new System.EventHandler(this.padding3_ValueChanged);
            // 
            // padding2
            // 
            this.padding2.Location = new System.Drawing.Point(179, 317);
            this.padding2.Name = "padding2";
            this.padding2.Size = new System.Drawing.Size(49, 22);
            this.padding2.TabIndex = 15;
            this.padding2.ValueChanged += new System.EventHandler(this.padding2_ValueChanged);
            // 
            // margin4
            // 
            this.margin4.Location = new System.Drawing.Point(289, 361);
            this.margin4.Name = "margin4";
            this.margin4.Size = new System.Drawing.Size(49, 22);
            this.margin4.TabIndex = 14;
            this.margin4.ValueChanged += new System.EventHandler(this.margin4_ValueChanged);
            // 
            // margin3
            // 
            this.margin3.Location = new System.Drawing.Point(234, 361);
            this.margin3.Name = "margin3";
            this.margin3.Size = new System.Drawing.Size(49, 22);
            this.margin3.TabIndex = 13;
            this.margin3.ValueChanged += new System.EventHandler(this.margin3_ValueChanged);
            // 
            // margin2
            // 
            this.margin2.Location = new System.Drawing.Point(179, 361);
            this.margin2.Name = "margin2";
            this.margin2.Size = new System.Drawing.Size(49, 22);
            this.margin2.TabIndex = 12;
            this.margin2.ValueChanged += new System.EventHandler(this.margin2_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(18, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Action Tools";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPen,
            this.btnHighlighter,
            this.btnArrow,
            this.btnLine,
            this.btnCircle,
            this.btnRectangleSquare,
            this.btnText,
            this.btnNumber,
            this.btnBlur,
            this.btnClipart,
            this.btnColorPicker,
            this.btnColor,
            this.btnUndo,
            this.btnRedo});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(18, 197);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.toolStrip1.Size = new System.Drawing.Size(420, 35);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnPen
            // 
            this.btnPen.Checked = true;
            this.btnPen.CheckOnClick = true;
            this.btnPen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPen.Image = global::CalneVik.Properties.Resources.pen_32;
            this.btnPen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPen.Name = "btnPen";
            this.btnPen.Size = new System.Drawing.Size(29, 24);
            this.btnPen.Text = "Pen (Ctrl + Shift + P)";
            this.btnPen.Click += new System.EventHandler(this.button_Click);
            // 
            // btnHighlighter
            // 
            this.btnHighlighter.Checked = true;
            this.btnHighlighter.CheckOnClick = true;
            this.btnHighlighter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnHighlighter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHighlighter.Image = global::CalneVik.Properties.Resources.highlighter_32;
            this.btnHighlighter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHighlighter.Name = "btnHighlighter";
            this.btnHighlighter.Size = new System.Drawing.Size(29, 24);
            this.btnHighlighter.Text = "Highlighter (Ctrl + Shift + H)";
            this.btnHighlighter.Click += new System.EventHandler(this.button_Click);
            // 
            // btnArrow
            // 
            this.btnArrow.Checked = true;
            this.btnArrow.CheckOnClick = true;
            this.btnArrow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnArrow.Image = global::CalneVik.Properties.Resources.arrow_32;
            this.btnArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnArrow.Name = "btnArrow";
            this.btnArrow.Size = new System.Drawing.Size(29, 24);
            this.btnArrow.Text = "Arrow (Ctrl + Shift + A)";
            this.btnArrow.Click += new System.EventHandler(this.button_Click);
            // 
            // btnLine
            // 
            this.btnLine.Checked = true;
            this.btnLine.CheckOnClick = true;
            this.btnLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLine.Image = global::CalneVik.Properties.Resources.line_32;
            this.btnLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(29, 24);
            this.btnLine.Text = "Line (Ctrl + Shift + L)";
            this.btnLine.Click += new System.EventHandler(this.button_Click);
            // 
            // btnCircle
            // 
            this.btnCircle.Checked = true;
            this.btnCircle.CheckOnClick = true;
            this.btnCircle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCircle.Image = global::CalneVik.Properties.Resources.circle_32;
            this.btnCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCircle.Name = "btnCircle";
            this.btnCircle.Size = new System.Drawing.Size(29, 24);
            this.btnCircle.Text = "Circle (Ctrl + Shift + C)";
            this.btnCircle.Click += new System.EventHandler(this.button_Click);
            // 
            // btnRectangleSquare
            // 
            this.btnRectangleSquare.Checked = true;
            this.btnRectangleSquare.CheckOnClick = true;
            this.btnRectangleSquare.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnRectangleSquare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRectangleSquare.Image = global::CalneVik.Properties.Resources.rectangle_32;
            this.btnRectangleSquare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRectangleSquare.Name = "btnRectangleSquare";
            this.btnRectangleSquare.Size = new System.Drawing.Size(29, 24);
            this.btnRectangleSquare.Text = "Rectangle (Ctrl + Shift + R)";
            this.btnRectangleSquare.Click += new System.EventHandler(this.button_Click);
            // 
            // btnText
            // 
            this.btnText.Checked = true;
            this.btnText.CheckOnClick = true;
            this.btnText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnText.Image = global::CalneVik.Properties.Resources.text_32;
            this.btnText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(29, 24);
            this.btnText.Text = "Text (Ctrl + Shift + T)";
            this.btnText.ToolTipText = "Text (Ctrl + Shift + T) - Right click to change Font";
            this.btnText.Click += new System.EventHandler(this.button_Click);
            // 
            // btnNumber
            // 
            this.btnNumber.Checked = true;
            this.btnNumber.CheckOnClick = true;
            this.btnNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnNumber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNumber.Image = global::CalneVik.Properties.Resources.number_32;
            this.btnNumber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNumber.Name = "btnNumber";
            this.btnNumber.Size = new System.Drawing.Size(29, 24);
            this.btnNumber.Text = "Numbering (Ctrl + Shift + N) - Right click to reset to 1 ";
            this.btnNumber.Click += new System.EventHandler(this.button_Click);
            // 
            // btnBlur
            // 
            this.btnBlur.Checked = true;
            this.btnBlur.CheckOnClick = true;
            this.btnBlur.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnBlur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBlur.Image = global::CalneVik.Properties.Resources.iconfinder_ic_blur_off_48px_352063;
            this.btnBlur.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBlur.Name = "btnBlur";
            this.btnBlur.Size = new System.Drawing.Size(29, 24);
            this.btnBlur.Text = "toolStripButton2";
            this.btnBlur.ToolTipText = "Blur selection";
            this.btnBlur.Click += new System.EventHandler(this.button_Click);
            // 
            // btnClipart
            // 
            this.btnClipart.Checked = true;
            this.btnClipart.CheckOnClick = true;
            this.btnClipart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnClipart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClipart.Image = global::CalneVik.Properties.Resources.expressions_32;
            this.btnClipart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClipart.Name = "btnClipart";
            this.btnClipart.Size = new System.Drawing.Size(29, 24);
            this.btnClipart.Text = "Expressions, Clipart etc";
            this.btnClipart.Click += new System.EventHandler(this.button_Click);
            // 
            // btnColorPicker
            // 
            this.btnColorPicker.Checked = true;
            this.btnColorPicker.CheckOnClick = true;
            this.btnColorPicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnColorPicker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColorPicker.Image = global::CalneVik.Properties.Resources.colorpicker_32;
            this.btnColorPicker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColorPicker.Name = "btnColorPicker";
            this.btnColorPicker.Size = new System.Drawing.Size(29, 24);
            this.btnColorPicker.Text = "Color Picker";
            this.btnColorPicker.Click += new System.EventHandler(this.button_Click);
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.SteelBlue;
            this.btnColor.Checked = true;
            this.btnColor.CheckOnClick = true;
            this.btnColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColor.Image = global::CalneVik.Properties.Resources._763419_24;
            this.btnColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(29, 24);
            this.btnColor.Text = "Change color";
            this.btnColor.Click += new System.EventHandler(this.button_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Checked = true;
            this.btnUndo.CheckOnClick = true;
            this.btnUndo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUndo.Image = global::CalneVik.Properties.Resources.undo_32;
            this.btnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(29, 24);
            this.btnUndo.Text = "Undo (Ctrl + Z)";
            this.btnUndo.Click += new System.EventHandler(this.button_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Checked = true;
            this.btnRedo.CheckOnClick = true;
            this.btnRedo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRedo.Image = global::CalneVik.Properties.Resources.redo_32;
            this.btnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(29, 24);
            this.btnRedo.Text = "Redo (Ctrl + Y)";
            this.btnRedo.Click += new System.EventHandler(this.button_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.toolStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUpload,
            this.btnCopy,
            this.btnSave,
            this.btnDrag,
            this.btnShare,
            this.toolStripSeparator3,
            this.btnScreenRecorder,
            this.btnFullScreen,
            this.btnWxH,
            this.btnGif,
            this.btnCollage,
            this.btnMore});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(18, 98);
            this.toolStrip2.Margin = new System.Windows.Forms.Padding(5);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(4);
            this.toolStrip2.Size = new System.Drawing.Size(335, 35);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnUpload
            // 
            this.btnUpload.Checked = true;
            this.btnUpload.CheckOnClick = true;
            this.btnUpload.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpload.Image = global::CalneVik.Properties.Resources.upload_32;
            this.btnUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(29, 24);
            this.btnUpload.Text = "Upload (Ctrl + U)";
            this.btnUpload.Click += new System.EventHandler(this.button_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Checked = true;
            this.btnCopy.CheckOnClick = true;
            this.btnCopy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = global::CalneVik.Properties.Resources.copy_32;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(29, 24);
            this.btnCopy.Text = "Copy Snip as paste-able image (Ctrl + C)";
            this.btnCopy.Click += new System.EventHandler(this.button_Click);
            // 
            // btnSave
            // 
            this.btnSave.Checked = true;
            this.btnSave.CheckOnClick = true;
            this.btnSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = global::CalneVik.Properties.Resources.iconfinder_ic_save_48px_3669255;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(29, 24);
            this.btnSave.Text = "toolStripButton2";
            this.btnSave.ToolTipText = "Save as Image (CTRL+D)";
            this.btnSave.Click += new System.EventHandler(this.button_Click);
            // 
            // btnDrag
            // 
            this.btnDrag.Checked = true;
            this.btnDrag.CheckOnClick = true;
            this.btnDrag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnDrag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDrag.Image = global::CalneVik.Properties.Resources.drag1;
            this.btnDrag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDrag.Name = "btnDrag";
            this.btnDrag.Size = new System.Drawing.Size(29, 24);
            this.btnDrag.Text = "Drag and Drop Snip Image";
            this.btnDrag.ToolTipText = "Drag and Drop Snip Image";
            this.btnDrag.Click += new System.EventHandler(this.button_Click);
            // 
            // btnShare
            // 
            this.btnShare.Checked = true;
            this.btnShare.CheckOnClick = true;
            this.btnShare.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnShare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShare.Image = global::CalneVik.Properties.Resources.share_32;
            this.btnShare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShare.Name = "btnShare";
            this.btnShare.Size = new System.Drawing.Size(29, 24);
            this.btnShare.Text = "Share snip";
            this.btnShare.Click += new System.EventHandler(this.button_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // btnScreenRecorder
            // 
            this.btnScreenRecorder.Checked = true;
            this.btnScreenRecorder.CheckOnClick = true;
            this.btnScreenRecorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnScreenRecorder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnScreenRecorder.Image = global::CalneVik.Properties.Resources._352242_24_rec;
            this.btnScreenRecorder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScreenRecorder.Name = "btnScreenRecorder";
            this.btnScreenRecorder.Size = new System.Drawing.Size(29, 24);
            this.btnScreenRecorder.Text = "Screen Recording";
            this.btnScreenRecorder.Click += new System.EventHandler(this.button_Click);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.Checked = true;
            this.btnFullScreen.CheckOnClick = true;
            this.btnFullScreen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFullScreen.Image = global::CalneVik.Properties.Resources._106235_32;
            this.btnFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Size = new System.Drawing.Size(29, 24);
            this.btnFullScreen.Tag = "Fullscreen";
            this.btnFullScreen.Text = "Fullscreen";
            this.btnFullScreen.ToolTipText = "Fullscreen (CTRL+F)";
            this.btnFullScreen.Click += new System.EventHandler(this.button_Click);
            // 
            // btnWxH
            // 
            this.btnWxH.Checked = true;
            this.btnWxH.CheckOnClick = true;
            this.btnWxH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnWxH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWxH.Image = global::CalneVik.Properties.Resources.WxH;
            this.btnWxH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWxH.Name = "btnWxH";
            this.btnWxH.Size = new System.Drawing.Size(29, 24);
            this.btnWxH.Text = "Create snip with custom Width x Height";
            this.btnWxH.Click += new System.EventHandler(this.button_Click);
            // 
            // btnGif
            // 
            this.btnGif.Checked = true;
            this.btnGif.CheckOnClick = true;
            this.btnGif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnGif.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGif.Image = global::CalneVik.Properties.Resources.series_black_32;
            this.btnGif.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGif.Name = "btnGif";
            this.btnGif.Size = new System.Drawing.Size(29, 24);
            this.btnGif.Text = "Create Series-Gif from snips";
            this.btnGif.Click += new System.EventHandler(this.button_Click);
            // 
            // btnCollage
            // 
            this.btnCollage.Checked = true;
            this.btnCollage.CheckOnClick = true;
            this.btnCollage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCollage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCollage.Image = global::CalneVik.Properties.Resources.collage_32_2;
            this.btnCollage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCollage.Name = "btnCollage";
            this.btnCollage.Size = new System.Drawing.Size(29, 24);
            this.btnCollage.Text = "Create photo collage";
            this.btnCollage.Click += new System.EventHandler(this.button_Click);
            // 
            // btnMore
            // 
            this.btnMore.Checked = true;
            this.btnMore.CheckOnClick = true;
            this.btnMore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMore.Image = global::CalneVik.Properties.Resources.iconfinder_008_059_burger_menu_more_options_1282757;
            this.btnMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMore.Name = "btnMore";
            this.btnMore.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnMore.Size = new System.Drawing.Size(29, 24);
            this.btnMore.Text = "More tools...";
            this.btnMore.Click += new System.EventHandler(this.button_Click);
            // 
            // margin1
            // 
            this.margin1.Location = new System.Drawing.Point(124, 361);
            this.margin1.Name = "margin1";
            this.margin1.Size = new System.Drawing.Size(49, 22);
            this.margin1.TabIndex = 11;
            this.margin1.ValueChanged += new System.EventHandler(this.margin1_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(15, 172);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 17);
            this.label5.TabIndex = 5;
            this.label5.Text = "Design Tools";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(15, 363);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 17);
            this.label8.TabIndex = 10;
            this.label8.Text = "Margin";
            // 
            // padding1
            // 
            this.padding1.Location = new System.Drawing.Point(124, 317);
            this.padding1.Name = "padding1";
            this.padding1.Size = new System.Drawing.Size(49, 22);
            this.padding1.TabIndex = 9;
            this.padding1.ValueChanged += new System.EventHandler(this.padding1_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(15, 319);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 17);
            this.label7.TabIndex = 8;
            this.label7.Text = "Padding";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(124, 276);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(71, 22);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 278);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 17);
            this.label6.TabIndex = 6;
            this.label6.Text = "Icon Size";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(424, 47);
            this.label3.TabIndex = 3;
            this.label3.Text = "Hide or Show icons from main snipping interface by changing thier checked state.";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(522, 18);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(45, 17);
            this.linkLabel1.TabIndex = 18;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Reset";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // AdjustInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.DoubleBuffered = true;
            this.Name = "AdjustInterface";
            this.Padding = new System.Windows.Forms.Padding(15, 0, 15, 15);
            this.Size = new System.Drawing.Size(615, 506);
            this.Load += new System.EventHandler(this.Snip_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.padding4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.padding3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.padding2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.margin4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.margin3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.margin2)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.margin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.padding1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPen;
        private System.Windows.Forms.ToolStripButton btnHighlighter;
        private System.Windows.Forms.ToolStripButton btnArrow;
        private System.Windows.Forms.ToolStripButton btnLine;
        private System.Windows.Forms.ToolStripButton btnCircle;
        private System.Windows.Forms.ToolStripButton btnRectangleSquare;
        private System.Windows.Forms.ToolStripButton btnText;
        private System.Windows.Forms.ToolStripButton btnNumber;
        private System.Windows.Forms.ToolStripButton btnBlur;
        private System.Windows.Forms.ToolStripButton btnClipart;
        private System.Windows.Forms.ToolStripButton btnColorPicker;
        private System.Windows.Forms.ToolStripButton btnColor;
        private System.Windows.Forms.ToolStripButton btnUndo;
        private System.Windows.Forms.ToolStripButton btnRedo;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnUpload;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnDrag;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnScreenRecorder;
        private System.Windows.Forms.ToolStripButton btnFullScreen;
        private System.Windows.Forms.ToolStripButton btnWxH;
        private System.Windows.Forms.ToolStripButton btnGif;
        private System.Windows.Forms.ToolStripButton btnCollage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripButton btnShare;
        private System.Windows.Forms.ToolStripButton btnMore;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown padding1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown margin1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown margin4;
        private System.Windows.Forms.NumericUpDown margin3;
        private System.Windows.Forms.NumericUpDown margin2;
        private System.Windows.Forms.NumericUpDown padding4;
        private System.Windows.Forms.NumericUpDown padding3;
        private System.Windows.Forms.NumericUpDown padding2;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
