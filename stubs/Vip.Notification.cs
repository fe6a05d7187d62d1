// Stand-in for Vip.Notification (toast notifications, not served): a borderless top-most form at the bottom right that closes itself.
using System.Drawing;
using System.Windows.Forms;

namespace Vip.Notification
{
    public static class Alert
    {
        public static void ShowCustom(string text, int milliseconds, Image image, Color color)
        {
            Form toast = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                TopMost = true,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                BackColor = color,
                Size = new Size(350, 80)
            };
            toast.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(8) });
            if (image != null)
                toast.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Left, Width = 64, SizeMode = PictureBoxSizeMode.Zoom });
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            toast.Location = new Point(area.Right - toast.Width - 10, area.Bottom - toast.Height - 10);
            Timer timer = new Timer { Interval = milliseconds };
            timer.Tick += (s, e) => { timer.Dispose(); toast.Close(); };
            toast.Show();
            timer.Start();
        }
    }
}
