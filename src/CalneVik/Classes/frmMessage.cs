/*
 * Defines two message forms. frmMessage is a fixed, always-on-top dialog, and its OK button, which
 * is also the accept button, closes it with DialogResult.OK. frmFlashMessage is a dark borderless
 * box placed just below and right of the cursor and sized to its text. It closes itself when its
 * timer fires.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneVik.Classes
{
    /// <summary>
    /// A modal message with an OK button, such as the "Pro Feature!" notice.
    /// </summary>
    public class frmMessage : Form
    {
        public Label lblMessage;

        public frmMessage(string message)
        {
            Text = Information.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            TopMost = true;
            ClientSize = new Size(360, 150);
            lblMessage = new Label { Text = message, Location = new Point(15, 15), Size = new Size(330, 85) };
            // A button's DialogResult closes a modal form with that result on click, with no
            // handler needed.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(270, 110) };
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }

    /// <summary>
    /// A short message near the cursor that closes itself after two seconds.
    /// </summary>
    public class frmFlashMessage : Form
    {
        private Timer closeTimer = new Timer { Interval = 2000 };

        public frmFlashMessage(string message)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(45, 45, 48);
            Label label = new Label { Text = message, AutoSize = true, ForeColor = Color.White, Location = new Point(10, 10) };
            Controls.Add(label);
            // The width is the measured text width plus 30 pixels, which leaves room for the
            // 10-pixel label offset; 200-pixel text gives a 230-pixel form.
            Size = new Size(TextRenderer.MeasureText(message, label.Font).Width + 30, 40);
            Location = new Point(Cursor.Position.X + 10, Cursor.Position.Y + 10);
            // The timer starts in the constructor, so the two seconds count from creation, not
            // from showing. Stopping it first prevents a second tick.
            closeTimer.Tick += (s, e) => { closeTimer.Stop(); Close(); };
            closeTimer.Start();
        }
    }
}
