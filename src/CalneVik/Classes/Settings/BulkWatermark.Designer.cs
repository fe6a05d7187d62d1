namespace CalneVik.Classes.Settings
{
    partial class BulkWatermark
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
            this.btnCancelWatermarking = new System.Windows.Forms.Button();
            this.btnStartWatermarking = new System.Windows.Forms.Button();
            this.btnClearSelection = new System.Windows.Forms.Button();
            this.btnSelectImagestoWatermark = new System.Windows.Forms.Button();
            this.gridWatermarkImages = new System.Windows.Forms.DataGridView();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWatermarkImages)).BeginInit();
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
            this.panel4.Size = new System.Drawing.Size(591, 53);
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
            this.label2.Text = "BULK WATERMARK IMAGES";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnCancelWatermarking);
            this.panel1.Controls.Add(this.btnStartWatermarking);
            this.panel1.Controls.Add(this.btnClearSelection);
            this.panel1.Controls.Add(this.btnSelectImagestoWatermark);
            this.panel1.Controls.Add(this.gridWatermarkImages);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(15, 53);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(15,0,15,0);
            this.panel1.Size = new System.Drawing.Size(591, 473);
            this.panel1.TabIndex = 4;
            // 
            // btnCancelWatermarking
            // 
            this.btnCancelWatermarking.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancelWatermarking.Location = new System.Drawing.Point(403, 430);
            this.btnCancelWatermarking.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelWatermarking.Name = "btnCancelWatermarking";
            this.btnCancelWatermarking.Size = new System.Drawing.Size(82, 28);
            this.btnCancelWatermarking.TabIndex = 8;
            this.btnCancelWatermarking.Text = "Cancel";
            this.btnCancelWatermarking.UseVisualStyleBackColor = true;
            this.btnCancelWatermarking.Click += new System.EventHandler(this.btnCancelWatermarking_Click);
            // 
            // btnStartWatermarking
            // 
            this.btnStartWatermarking.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnStartWatermarking.Location = new System.Drawing.Point(493, 430);
            this.btnStartWatermarking.Margin = new System.Windows.Forms.Padding(4);
            this.btnStartWatermarking.Name = "btnStartWatermarking";
            this.btnStartWatermarking.Size = new System.Drawing.Size(82, 28);
            this.btnStartWatermarking.TabIndex = 7;
            this.btnStartWatermarking.Text = "Start";
            this.btnStartWatermarking.UseVisualStyleBackColor = true;
            this.btnStartWatermarking.Click += new System.EventHandler(this.btnStartWatermarking_Click);
            // 
            // btnClearSelection
            // 
            this.btnClearSelection.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnClearSelection.Location = new System.Drawing.Point(134, 430);
            this.btnClearSelection.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearSelection.Name = "btnClearSelection";
            this.btnClearSelection.Size = new System.Drawing.Size(110, 28);
            this.btnClearSelection.TabIndex = 6;
            this.btnClearSelection.Text = "Clear selection";
            this.btnClearSelection.UseVisualStyleBackColor = true;
            this.btnClearSelection.Click += new System.EventHandler(this.btnClearSelection_Click);
            // 
            // btnSelectImagestoWatermark
            // 
            this.btnSelectImagestoWatermark.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectImagestoWatermark.Location = new System.Drawing.Point(16, 430);
            this.btnSelectImagestoWatermark.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectImagestoWatermark.Name = "btnSelectImagestoWatermark";
            this.btnSelectImagestoWatermark.Size = new System.Drawing.Size(110, 28);
            this.btnSelectImagestoWatermark.TabIndex = 5;
            this.btnSelectImagestoWatermark.Text = "Select images";
            this.btnSelectImagestoWatermark.UseVisualStyleBackColor = true;
            this.btnSelectImagestoWatermark.Click += new System.EventHandler(this.btnSelectImagestoWatermark_Click);
            // 
            // gridWatermarkImages
            // 
            this.gridWatermarkImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridWatermarkImages.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridWatermarkImages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridWatermarkImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWatermarkImages.Location = new System.Drawing.Point(16, 10);
            this.gridWatermarkImages.Margin = new System.Windows.Forms.Padding(4);
            this.gridWatermarkImages.Name = "gridWatermarkImages";
            this.gridWatermarkImages.ReadOnly = true;
            this.gridWatermarkImages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridWatermarkImages.Size = new System.Drawing.Size(559, 402);
            this.gridWatermarkImages.TabIndex = 2;
            // 
            // BulkWatermark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.DoubleBuffered = true;
            this.Name = "BulkWatermark";
            this.Padding = new System.Windows.Forms.Padding(15, 0, 15, 15);
            this.Size = new System.Drawing.Size(621, 541);
            this.Load += new System.EventHandler(this.Snip_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridWatermarkImages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView gridWatermarkImages;
        private System.Windows.Forms.Button btnClearSelection;
        private System.Windows.Forms.Button btnSelectImagestoWatermark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancelWatermarking;
        private System.Windows.Forms.Button btnStartWatermarking;
    }
}
