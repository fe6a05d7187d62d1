using System;
using System.Drawing;
using System.Windows.Forms;
using Free_Snipipng_Tool.Classes;

namespace CalneVik
{
    public partial class SnippingTool
    {
        private void arrow() { }
        private void number() { }
        private void text() { }
        private void colorPicker() { }
        private void MoveTinyButtons() { }
        private void BtnCollage_Click(object sender, EventArgs e) { }
        private void btnMore_ButtonClick(object sender, EventArgs e) { }
        private void captureScrollingWindowToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void importImageToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void rotateSelectionToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void aIToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void btnExitDrawing_Click(object sender, EventArgs e) { }
        private void btnArrow_Click(object sender, EventArgs e) { }
        private void btnText_Click(object sender, EventArgs e) { }
        private void btnBlur_Click(object sender, EventArgs e) { }
        private void btnRotate_Click(object sender, EventArgs e) { }
        private void tinyButton1_Click(object sender, EventArgs e) { }
        private void tinyButton5_Click(object sender, EventArgs e) { }
        private void BtnNumber_MouseUp(object sender, MouseEventArgs e) { }
        private void OpenLineSizeeControl(object sender, MouseEventArgs e) { }
    }
}
