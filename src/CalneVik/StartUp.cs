/*
 * Builds in code a fixed-size welcome dialog with the title, how to take a snip, the output folder
 * from settings and an OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneVik
{
    /// <summary>
    /// The welcome window of a new installation: how to take a snip and where snips are saved.
    /// </summary>
    public class StartUp : Form
    {
        public StartUp()
        {
            Text = "Welcome to " + Information.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            ClientSize = new Size(420, 170);
            // The output folder is read once, when the window is built.
            Label label = new Label
            {
                Location = new Point(15, 15),
                Size = new Size(390, 100),
                Text = Information.Title + " runs in the tray.\n\nClick the tray icon or press Print Screen to take a snip. "
                    + "Right click the tray icon for more.\n\nSnips are saved to " + Properties.Settings.Default.outputFolder
            };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(330, 130) };
            btnOK.Click += (s, e) => Close();
            Controls.Add(label);
            Controls.Add(btnOK);
            // Enter also closes the window through the OK button.
            AcceptButton = btnOK;
        }
    }
}
