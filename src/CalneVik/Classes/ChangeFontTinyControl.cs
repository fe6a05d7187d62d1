/*
 * A 4 x 4 px double-buffered control that lets the user pick the application font. A click opens a
 * font dialog seeded with the saved font setting. Choosing OK stores the new font and saves user
 * settings. Hovering turns the control yellow, and leaving restores the system control colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneVik.Classes
{
    public class ChangeFontTinyControl : UserControl
    {
        private System.ComponentModel.IContainer components;


        public ChangeFontTinyControl()
        {
            InitializeComponent();
        }

        private void ChangeFontTinyControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Virtual, so a derived control can replace or extend the click behaviour.
        /// </summary>
        protected virtual void ChangeFontTinyControl_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            // Seeding the dialog with the stored font makes it open on the current choice; Cancel
            // leaves the setting untouched.
            fontDialog.Font = Properties.Settings.Default.font;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                Font selectedFont = fontDialog.Font;
                Properties.Settings.Default.font = selectedFont;
                // Without Save the new font would hold only for this run and be lost on restart.
                Properties.Settings.Default.Save();
            }                
        }

        private void ChangeFontTinyControl_MouseHover(object sender, EventArgs e)
        {
            // MouseHover fires only after the pointer rests on the control, so the highlight
            // appears with a short delay rather than on entry.
            this.BackColor = Color.Yellow;
        }

        private void ChangeFontTinyControl_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.Control;
        }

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
            this.SuspendLayout();
            // 
            // ChangeFontTinyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
            this.DoubleBuffered = true;
            this.Name = "ChangeFontTinyControl";
            this.Size = new System.Drawing.Size(4, 4);
            this.Load += new System.EventHandler(this.ChangeFontTinyControl_Load);
            this.Click += new System.EventHandler(this.ChangeFontTinyControl_Click);
            this.MouseLeave += new System.EventHandler(this.ChangeFontTinyControl_MouseLeave);
            this.MouseHover += new System.EventHandler(this.ChangeFontTinyControl_MouseHover);
            this.ResumeLayout(false);           
        }

        #endregion
    }
}
