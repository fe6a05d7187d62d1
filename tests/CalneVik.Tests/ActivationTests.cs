/*
 * Drives the activation form and the tray's gated menu items through their normal entry points and
 * checks only what a user would see: the status label after the accept button is pressed, and the
 * message text plus the help page opened for each gated item. GoPro builds and shows the form that
 * the first two tests share. The third test depends on OutputTests.StubLog for the PATH and
 * log-file setup, and on a UI timer that closes any message form it finds.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;
using Xunit;

namespace CalneVik.Tests
{
    public class ActivationTests
    {
        /// <summary>
        /// Show is needed because Button.PerformClick does nothing while its button cannot be
        /// selected, which includes when its form is hidden.
        /// </summary>
        static frmActivate GoPro()
        {
            var form = new frmActivate(new Get { App_id = 17, App_title = "CalneVik Pro Features" });
            form.Show();
            return form;
        }

        [Fact]
        public void EmptyKeyIsRefusedWithAMessage()
        {
            frmActivate form = GoPro();
            // A key of only spaces counts as empty. It gets the enter-your-key prompt, not a
            // licence-manager verdict.
            form.txtKey.Text = "  ";
            ((Button)form.AcceptButton).PerformClick();
            Assert.Equal("Please enter your licence key.", form.lblStatus.Text);
        }

        [Fact]
        public void AnyKeyIsRefusedByTheLicenceManager()
        {
            frmActivate form = GoPro();
            form.txtKey.Text = "AAAA-BBBB-CCCC-DDDD";
            ((Button)form.AcceptButton).PerformClick();
            // A key in the usual four-group shape still comes back as the Invalid licence status,
            // shown by its enum name after the fixed prefix.
            Assert.Equal("Licence status: " + LicenseStatus.Invalid, form.lblStatus.Text);
        }

        [Fact]
        public void GatedTrayItemsShowTheProFeatureMessageAndTheHelpPage()
        {
            string log = OutputTests.StubLog(), shown = null;
            // This is a WinForms timer, so it ticks on the UI thread whenever messages are pumped,
            // including inside a modal loop that a message form may run.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (frmMessage message in Application.OpenForms.OfType<frmMessage>().ToList())
                {
                    shown = message.lblMessage.Text;
                    message.Close();
                }
            };
            closer.Start();
            using (var t = new tray())
            {
                foreach (string item in new[] { "customWXHToolStripMenuItem_Click", "captureActiveWindowToolStripMenuItem_Click" })
                {
                    // Resetting before each item stops the text left by the previous item from
                    // satisfying the assertion.
                    shown = null;
                    // The handlers are private, so they are reached by reflection with a null
                    // sender and null event args.
                    typeof(tray).GetMethod(item, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { null, null });
                    Assert.Equal(Information.UpgradeMessage, shown);
                }
            }
            closer.Stop();
            Func<string[]> opened = () => File.ReadAllLines(log).Where(l => l.StartsWith("xdg-open ")).ToArray();
            // The help pages open asynchronously through xdg-open. This waits up to about 5 s for
            // exactly two logged lines, then compares their anchors in item order.
            OutputTests.WaitFor(() => opened().Length == 2);
            Assert.Equal(new[] { "#Custom-Width-Height", "#Active-Window" }, opened().Select(l => l.Substring(l.IndexOf('#'))));
        }
    }
}
