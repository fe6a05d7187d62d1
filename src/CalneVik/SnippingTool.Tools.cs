using System;
using System.Drawing;
using System.Windows.Forms;
using CalneVik.Classes;
using Free_Snipipng_Tool.Classes;
using Microsoft.VisualBasic;

namespace CalneVik
{
    public partial class SnippingTool
    {
        /// <summary>
        /// The colour picker window is made here, once the form exists; it belongs to this form
        /// and closes with it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            cp = new frmColorPicker(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// A placed clip-art or the clip-art panel removes itself on a click; the keys go back to
        /// this form (mono leaves them with the removed control).
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            this.Focus();
        }

        /// <summary>
        /// Each tool first leaves drawing mode, which clears every tool flag, blur and the text
        /// being typed, then sets its own flag and shape.
        /// </summary>
        private void arrow()
        {
            exitDrawingMode(false);
            arrowSelected = true;
            currentshape = ShapesTypes.ShapeTypes.Arrow;
        }

        private void number()
        {
            exitDrawingMode(false);
            numberSelected = true;
            currentshape = ShapesTypes.ShapeTypes.Number;
        }

        private void text()
        {
            exitDrawingMode(false);
            textModeSelected = true;
            currentshape = ShapesTypes.ShapeTypes.Text;
        }

        /// <summary>
        /// With the text tool a left click starts a new text at the clicked point; a text left
        /// empty before it is dropped from the undo list.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (currentshape == ShapesTypes.ShapeTypes.Text && e.Button == MouseButtons.Left)
            {
                textEntry.ClearCurrentShape();
                undoactions.lstShape.RemoveAll(s => s.shape == ShapesTypes.ShapeTypes.Text && string.Concat(s.Text) == "");
                undoactions.AddShape(textEntry.Start(e.Location, new Pen(penColor)));
                this.Invalidate();
            }
        }

        /// <summary>
        /// Hands the picked colour on once: the handler is taken off again when the colour
        /// arrives.
        /// </summary>
        private void colorPicker()
        {
            colorPickerSelected = true;
            useColor.frm = this;
            useColor.onNewMessage -= usePickedColor;
            useColor.onNewMessage += usePickedColor;
        }

        private void usePickedColor(Color color)
        {
            useColor.onNewMessage -= usePickedColor;
            colorPickerSelected = false;
            this.Cursor = Cursors.Default;

            penColor = color;
            btnColor.BackColor = penColor;
            CalneVik.Properties.Settings.Default.penColor = penColor;
            CalneVik.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Puts each tiny button on the bottom-right corner of its tool button; it shows only
        /// while that button shows on the vertical toolbar.
        /// </summary>
        private void MoveTinyButtons()
        {
            ToolStripButton[] tools = { btnArrow, btnLine, btnCircle, btnRectangleSquare, btnText };
            Control[] tiny = { tinyButton1, tinyButton2, tinyButton3, tinyButton4, tinyButton5 };
            for (int i = 0; i < tools.Length; i++)
            {
                tiny[i].Location = new Point(toolStrip1.Left + tools[i].Bounds.Right - tiny[i].Width, toolStrip1.Top + tools[i].Bounds.Bottom - tiny[i].Height);
                tiny[i].Visible = toolStrip1.Visible && tools[i].Available && !tools[i].IsOnOverflow;
            }
        }

        private void BtnCollage_Click(object sender, EventArgs e)
        {
            addtocollage();
        }

        private void btnMore_ButtonClick(object sender, EventArgs e)
        {
            btnMore.ShowDropDown();
        }

        private void captureScrollingWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            scrolling();
        }

        private void importImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clipart();
        }

        /// <summary>
        /// The selected part of the capture becomes a clip-art that can be turned and then
        /// committed over the selection.
        /// </summary>
        private void rotateSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitBlur();
            addClipArtToRotate(CropImage(untouched, rcSelect.X, rcSelect.Y, rcSelect.Width, rcSelect.Height));
        }

        /// <summary>
        /// Asks for the OpenAI secret (once, then kept in settings) and a prompt, renders the snip
        /// with its shapes on a copy of the capture and shows the reply of openai.runPrompt.
        /// </summary>
        private async void aIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitDrawingMode(false);
            if (CalneVik.Properties.Settings.Default.openAISecret == "")
            {
                CalneVik.Properties.Settings.Default.openAISecret = Interaction.InputBox("OpenAI API secret key:", "Run AI Prompts on Snip");
                CalneVik.Properties.Settings.Default.Save();
            }
            string prompt = Interaction.InputBox("Prompt to run on the snip:", "Run AI Prompts on Snip", "Describe this image.");
            if (prompt == "" || CalneVik.Properties.Settings.Default.openAISecret == "")
            {
                return;
            }

            frmCopy fr = new frmCopy(undoactions.lstShape, new Bitmap(untouched), textEntry, rcSelect, false, license, false);
            fr.ShowDialog();

            string reply = await openai.runPrompt(fr.snip, CalneVik.Properties.Settings.Default.openAISecret, prompt);
            MessageBox.Show(this, reply, "Run AI Prompts on Snip");
        }

        private void btnExitDrawing_Click(object sender, EventArgs e)
        {
            exitDrawingMode(false);
        }

        private void btnArrow_Click(object sender, EventArgs e)
        {
            arrow();
        }

        private void btnText_Click(object sender, EventArgs e)
        {
            text();
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked: on, the rectangle tool draws blur areas; off,
        /// blur mode ends.
        /// </summary>
        private void btnBlur_Click(object sender, EventArgs e)
        {
            if (!btnBlur.Checked)
            {
                exitBlur();
                return;
            }

            rectangle(true);
            blur = true;
            btnBlur.Image = CalneVik.Properties.Resources.iconfinder_ic_blur_on_48px_352064__1_;
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
            rotateSelectionToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The line widths that SetLineSize knows, offered in a menu at the mouse; the choice is
        /// saved so the next snip starts with it.
        /// </summary>
        private void tinyButton1_Click(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (int size in new[] { 1, 3, 5, 8 })
            {
                menu.Items.Add(size + " px", (Image)CalneVik.Properties.Resources.ResourceManager.GetObject("line-size-" + size + "px"), (s, a) =>
                {
                    SetLineSize(size);
                    CalneVik.Properties.Settings.Default.lineSize = size;
                    CalneVik.Properties.Settings.Default.Save();
                });
            }
            menu.Show(Cursor.Position);
        }

        private void tinyButton5_Click(object sender, EventArgs e)
        {
            FontSettings();
        }

        /// <summary>
        /// Left picks the number tool; right first starts the numbers again at 1.
        /// </summary>
        private void BtnNumber_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                currentNumber = 1;
            }
            number();
        }

        /// <summary>
        /// A right click on arrow, line, circle or rectangle opens the line width menu.
        /// </summary>
        private void OpenLineSizeControl(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                tinyButton1_Click(sender, e);
            }
        }
    }
}
