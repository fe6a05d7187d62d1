/*
 * Lets the user choose which snipping-toolbar buttons are shown and how large and how far apart
 * the icons are, with two tool strips serving as both the checklist and a live preview. On Load,
 * loadSettings pushes the stored Information values into the spin boxes and strips, then sets
 * loaded, which every ValueChanged handler checks so the first assignments are not written back.
 * After that, each spin box handler copies its number into Information and
 * Properties.Settings.Default, saves, and restyles both strips. Button clicks edit one
 * comma-separated hide list, and the Reset link writes defaults and reruns loadSettings.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using CalneVik.Classes.Settings;

namespace CalneVik.Classes.Settings
{
    public partial class AdjustInterface : UserControl
    {
        /// <summary>
        /// Stays false until loadSettings has run once, and the value handlers return early while
        /// it is false, because assigning Value to a spin box raises ValueChanged. It is never set
        /// back to false, so a later loadSettings call from Reset does run those handlers for each
        /// box whose value actually changes.
        /// </summary>
        private bool loaded = false;
        private Activatar.ProductLicense license;

        /// <summary>
        /// The license is stored before InitializeComponent builds the child controls; no settings
        /// are read here, only later on Load.
        /// </summary>
        public AdjustInterface(Activatar.ProductLicense lic)
        {
            this.license = lic;
            InitializeComponent();
        }
        /// <summary>
        /// Load is raised before the control is first shown, after the designer code has filled
        /// both strips, so loadSettings can walk their items.
        /// </summary>
        private void Snip_Load(object sender, EventArgs e)
        {
            loadSettings();
        }

        /// <summary>
        /// This copies the stored settings into the spin boxes and into both preview strips, then
        /// unchecks the buttons named in the hide list and checks the others.
        /// </summary>
        private void loadSettings()
        {
            // Assigning Value throws if a stored number lies outside a box's range, which is 16 to
            // 32 for numericUpDown1 as set by the designer and the NumericUpDown default of 0 to
            // 100 for the padding and margin boxes.
            numericUpDown1.Value = Information.ToolStripIconSize;
            padding1.Value = Information.ToolStripIconPadding1;
            padding2.Value = Information.ToolStripIconPadding2;
            padding3.Value = Information.ToolStripIconPadding3;
            padding4.Value = Information.ToolStripIconPadding4;

            margin1.Value = Information.ToolStripIconMargin1;
            margin2.Value = Information.ToolStripIconMargin2;
            margin3.Value = Information.ToolStripIconMargin3;
            margin4.Value = Information.ToolStripIconMargin4;

            // Layout is suspended and AutoSize turned off so the strips are not resized after each
            // single icon, padding and margin change; the layout is done once when it resumes
            // below.
            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            // ImageScalingSize is square, so a stored size of 26 draws every icon at 26 by 26
            // pixels, whatever size the resource images have.
            toolStrip1.ImageScalingSize = new Size(Information.ToolStripIconSize, Information.ToolStripIconSize);
            toolStrip2.ImageScalingSize = new Size(Information.ToolStripIconSize, Information.ToolStripIconSize);

            // Padding takes left, top, right and bottom in that order, so padding1 to padding4 and
            // margin1 to margin4 map to those sides; for example, paddings of 4, 0, 4, 0 add 4
            // pixels on each side of an icon and none above or below.
            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }
            // OfType skips toolStripSeparator3, so only real buttons in toolStrip2 get the
            // spacing.
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }
            try
            {
                // Every button is set from the list, so after Reset empties it each button is
                // checked again.
                if (Information.ToolStrip1Hide != null)
                {
                    // A button is checked, meaning it is shown, when its Name is not found in the
                    // comma-separated hide list. Setting Checked in code does not raise Click, so
                    // button_Click does not rewrite the list during this pass.
                    foreach (ToolStripButton tsb in toolStrip1.Items.OfType<ToolStripButton>())
                    {
                        tsb.Checked = !Information.ToolStrip1Hide.Contains(tsb.Name);
                    }

                    // toolStrip2's buttons are looked up in the same ToolStrip1Hide string, so one
                    // list holds the hidden names for both strips.
                    foreach (ToolStripButton tsb in toolStrip2.Items.OfType<ToolStripButton>())
                    {
                        tsb.Checked = !Information.ToolStrip1Hide.Contains(tsb.Name);
                    }
                }
            }
            catch (Exception e)
            {
            }

            // ResumeLayout performs the deferred layout with the new sizes and spacing, and
            // turning AutoSize back on afterwards lets each strip resize to fit its buttons.
            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;

            // Set last, so the handlers only begin saving once every box shows the stored values.
            loaded = true;
        }

        /// <summary>
        /// Both the '&lt;' label and the heading label are wired to this handler, so clicking
        /// either one hides this page. Nothing is saved here, because each change has already been
        /// saved as it was made.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// With CheckOnClick, ToolStripButton flips Checked before it raises Click, so CheckState
        /// here is the new state. Checked means the button should be shown and its name leaves the
        /// hide list; unchecked means it should be hidden and its name is appended.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
            {
                string name = ((ToolStripButton) sender).Name.ToString();

                if (((ToolStripButton) sender).CheckState == CheckState.Checked)
                {
                    if (Information.ToolStrip1Hide.Contains(name))
                    {
                        // The comma-prefixed form is removed first so the list stays tidy wherever
                        // the name sits. With 'btnPen,btnArrow,btnLine', checking btnArrow removes
                        // ',btnArrow' and leaves 'btnPen,btnLine'. Checking btnPen then finds no
                        // ',btnPen', removes 'btnPen,' and leaves 'btnLine'. Checking btnLine
                        // removes the bare name and leaves an empty string.
                        Information.ToolStrip1Hide =
                            Information.ToolStrip1Hide
                                .Replace("," + name, "")
                                .Replace(name + ",", "")
                                .Replace(name, "");
                    }
                }
                else
                {
                    if (!Information.ToolStrip1Hide.Contains(name))
                    {
                        // An empty or blank list takes the name alone, so the stored string never
                        // starts with a comma. Otherwise ',name' is appended; for example,
                        // 'btnPen' plus btnLine gives 'btnPen,btnLine'.
                        if (!string.IsNullOrWhiteSpace(Information.ToolStrip1Hide))
                        {
                            Information.ToolStrip1Hide = Information.ToolStrip1Hide + "," + name;
                        }
                        else
                        {
                            Information.ToolStrip1Hide = name;
                        }
                    }
                }
            }
            // The list is written to the console, then copied into the user settings and saved on
            // every click, so a choice persists even if the page is closed straight afterwards.
            Console.WriteLine(Information.ToolStrip1Hide);
            Properties.Settings.Default.toolStrip1Hide = Information.ToolStrip1Hide;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Like the other spin box handlers, this one saves its value at once and applies it to
        /// both preview strips, using the same suspend and AutoSize sequence as loadSettings.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }

            // Convert.ToInt32 turns the decimal Value into an int; no decimal places are set in
            // the designer, so the value is already whole.
            Information.ToolStripIconSize = Convert.ToInt32(numericUpDown1.Value);
            Properties.Settings.Default.toolStripIconSize = Information.ToolStripIconSize;
            // Save runs on each ValueChanged, so stepping the box with its arrows saves once per
            // step.
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            // Only ImageScalingSize changes here; the buttons' padding and margin stay as they
            // are.
            toolStrip1.ImageScalingSize = new Size(Information.ToolStripIconSize, Information.ToolStripIconSize);
            toolStrip2.ImageScalingSize = new Size(Information.ToolStripIconSize, Information.ToolStripIconSize);

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }
        /// <summary>
        /// Each padding handler rebuilds the whole Padding from all four stored values. Setting the
        /// left side to 5 while top, right and bottom are 0, 2 and 0 gives Padding(5, 0, 2, 0) on
        /// every button of both strips.
        /// </summary>
        private void padding1_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }

            // Information is updated before the loops run, because they read all four sides from
            // it rather than from the spin boxes.
            Information.ToolStripIconPadding1 = Convert.ToInt32(padding1.Value);
            Properties.Settings.Default.toolStripIconPadding1 = Information.ToolStripIconPadding1;
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
            }
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
            }

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }

        /// <summary>
        /// Same steps as padding1_ValueChanged, for the top side, which is the second Padding
        /// argument.
        /// </summary>
        private void padding2_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }

            Information.ToolStripIconPadding2 = Convert.ToInt32(padding2.Value);
            Properties.Settings.Default.toolStripIconPadding2 = Information.ToolStripIconPadding2;
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
            }
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
            }

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }

        /// <summary>
        /// Same steps for the right side, the third Padding argument.
        /// </summary>
        private void padding3_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }

            Information.ToolStripIconPadding3 = Convert.ToInt32(padding3.Value);
            Properties.Settings.Default.toolStripIconPadding3 = Information.ToolStripIconPadding3;
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
            }
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
            }

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }

        /// <summary>
        /// Same steps for the bottom side, the fourth Padding argument.
        /// </summary>
        private void padding4_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }

            Information.ToolStripIconPadding4 = Convert.ToInt32(padding4.Value);
            Properties.Settings.Default.toolStripIconPadding4 = Information.ToolStripIconPadding4;
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
            }
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Padding = new Padding(Information.ToolStripIconPadding1, Information.ToolStripIconPadding2,
                    Information.ToolStripIconPadding3, Information.ToolStripIconPadding4);
            }

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }

        /// <summary>
        /// Margins are rebuilt from all four stored margin values, just as the paddings are, with
        /// margin1 as the left side. Margin is the space outside each button, so it widens the gaps
        /// between icons rather than the buttons themselves.
        /// </summary>
        private void margin1_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }

            Information.ToolStripIconMargin1 = Convert.ToInt32(margin1.Value);
            Properties.Settings.Default.toolStripIconMargin1 = Information.ToolStripIconMargin1;
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }

        /// <summary>
        /// Same steps as margin1_ValueChanged, for the top margin.
        /// </summary>
        private void margin2_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }
            Information.ToolStripIconMargin2 = Convert.ToInt32(margin2.Value);
            Properties.Settings.Default.toolStripIconMargin2 = Information.ToolStripIconMargin2;
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }
        /// <summary>
        /// Same steps for the right margin.
        /// </summary>
        private void margin3_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }

            Information.ToolStripIconMargin3 = Convert.ToInt32(margin3.Value);
            Properties.Settings.Default.toolStripIconMargin3 = Information.ToolStripIconMargin3;
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }
        /// <summary>
        /// Same steps for the bottom margin.
        /// </summary>
        private void margin4_ValueChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                return;
            }

            Information.ToolStripIconMargin4 = Convert.ToInt32(margin4.Value);
            Properties.Settings.Default.toolStripIconMargin4 = Information.ToolStripIconMargin4;
            Properties.Settings.Default.Save();

            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();

            toolStrip1.AutoSize = false;
            toolStrip2.AutoSize = false;

            foreach (ToolStripButton button in toolStrip1.Items.OfType<ToolStripButton>())
            {
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }
            foreach (ToolStripButton button in toolStrip2.Items.OfType<ToolStripButton>())
            {
                button.Margin = new Padding(Information.ToolStripIconMargin1, Information.ToolStripIconMargin2,
                    Information.ToolStripIconMargin3, Information.ToolStripIconMargin4);
            }

            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();

            toolStrip1.AutoSize = true;
            toolStrip2.AutoSize = true;
        }

        /// <summary>
        /// Reset clears the hide list, sets all eight spacing values to zero and the icon size to
        /// 26, which lies inside numericUpDown1's 16 to 32 range. Everything goes into the user
        /// settings and is saved with one Save call before the page is refreshed.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Information.ToolStrip1Hide = "";

            Information.ToolStripIconMargin1 = 0;
            Information.ToolStripIconMargin2 = 0;
            Information.ToolStripIconMargin3 = 0;
            Information.ToolStripIconMargin4 = 0;
            Information.ToolStripIconPadding1 = 0;
            Information.ToolStripIconPadding2 = 0;
            Information.ToolStripIconPadding3 = 0;
            Information.ToolStripIconPadding4 = 0;
            Information.ToolStripIconSize = 26;

            Properties.Settings.Default.toolStrip1Hide = Information.ToolStrip1Hide;
            Properties.Settings.Default.toolStripIconMargin1 = Information.ToolStripIconMargin1;
            Properties.Settings.Default.toolStripIconMargin2 = Information.ToolStripIconMargin2;
            Properties.Settings.Default.toolStripIconMargin3 = Information.ToolStripIconMargin3;
            Properties.Settings.Default.toolStripIconMargin4 = Information.ToolStripIconMargin4;
            Properties.Settings.Default.toolStripIconPadding1 = Information.ToolStripIconPadding1;
            Properties.Settings.Default.toolStripIconPadding2 = Information.ToolStripIconPadding2;
            Properties.Settings.Default.toolStripIconPadding3 = Information.ToolStripIconPadding3;
            Properties.Settings.Default.toolStripIconPadding4 = Information.ToolStripIconPadding4;
            Properties.Settings.Default.toolStripIconSize = Information.ToolStripIconSize;

            Properties.Settings.Default.Save();

            // loaded is already true, so when loadSettings assigns the new values, the
            // ValueChanged handlers of the boxes whose values changed also run, saving again and
            // restyling the strips.
            loadSettings();

        }
    }
}
