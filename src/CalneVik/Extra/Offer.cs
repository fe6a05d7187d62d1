using System;
using System.Drawing;
using System.Windows.Forms;
using CalneVik.Classes;
using CalneVik.Properties;

namespace CalneVik.Extra
{
    public partial class Offer : Form
    {
        private Timer _RefreshFormTimer = new Timer();
                
        public Offer()
        {
            InitializeComponent();
            Rectangle workingArea = Screen.GetWorkingArea(this);
            // Must follow InitializeComponent so Size holds the designed size. Puts the form 10 px
            // inside the working area's bottom-right corner: in a 1920x1040 area, a 525x625 form
            // lands at (1385, 405). A Manual start position keeps Windows from placing it elsewhere.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(workingArea.Right - Size.Width - 10, workingArea.Bottom - Size.Height - 10);
        }

        private void Offer_Load(object sender, System.EventArgs e)
        {
            Track.Action(new Page(){hostname = "vendor.example", docpath  = "/offer-displayed", doctitle = "Offer Displayed"});
            // Pixels in the transparency key colour are see-through, so only the images show.
            BackColor = System.Drawing.Color.DarkOliveGreen;
            this.TransparencyKey = Color.DarkOliveGreen;
        }

        private void pictureBox2_Click(object sender, System.EventArgs e)
        {
            Track.Action(new Page(){hostname = "vendor.example", docpath  = "/offer-closed", doctitle = "Offer Closed"});
            this.Close();
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
           
        }

        private void pictureBox1_Click_1(object sender, System.EventArgs e)
        {
            Track.Action(new Page(){hostname = "vendor.example", docpath  = "/offer-clicked", doctitle = "Offer Clicked"});
            Information.Open("https://vendor.example/compare-versions");
            Close();
        }
    }
}
