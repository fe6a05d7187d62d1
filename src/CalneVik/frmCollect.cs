using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;

namespace CalneVik
{
    /// <summary>
    /// Base of the Series-GIF and photo collage windows. The tray shows both at start; they stay
    /// hidden until "show" or a new image path arrives, "hide" hides them, and closing only hides.
    /// </summary>
    public abstract class frmCollect : Form
    {
        protected readonly ProductLicense license;
        internal readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };

        protected frmCollect(ProductLicense license, string title)
        {
            this.license = license;
            Text = title;
            Size = new System.Drawing.Size(700, 450);
            Controls.Add(bar);
        }

        /// <summary>
        /// The first Show (the tray's, at start) only creates the handle, so that "hide" and new
        /// paths can be invoked from other threads while the window stays hidden.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!IsHandleCreated)
            {
                CreateHandle();
                value = false;
            }
            base.SetVisibleCore(value);
        }

        protected void onAction(string action)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ProcessAction(onAction), action);
                return;
            }
            if (action == "hide")
            {
                Hide();
                return;
            }
            if (action != "show")
                add(action);
            Show();
            Activate();
        }

        protected abstract void add(string path);

        internal Button button(string text, System.EventHandler click)
        {
            Button b = new Button { Text = text, AutoSize = true };
            b.Click += click;
            bar.Controls.Add(b);
            return b;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
