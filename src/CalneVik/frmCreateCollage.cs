using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;

namespace CalneVik
{
    /// <summary>
    /// The photo collage window: the snips sent through ProcessAddCollage become pictures with a
    /// border of Border, placed side by side on the canvas and moved by dragging. The collage is
    /// saved as a PNG in the output folder, or saved and uploaded.
    /// </summary>
    public class frmCreateCollage : frmCollect
    {
        private const int MARGIN = 10;
        internal readonly List<Picture> pictures = new List<Picture>();
        internal readonly ComboBox cmbBorder = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 130 };
        private readonly TextBox txtLegend = new TextBox { Width = 130 };
        private readonly PictureBox canvas = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
        internal readonly Button btnSave, btnUpload;
        private Picture selected;
        private Point grip;

        public frmCreateCollage(ProductLicense license) : base(license, "Photo Collage")
        {
            Panel view = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
            view.Controls.Add(canvas);
            Controls.Add(view);
            bar.SendToBack();
            for (int id = 0; id < 4; id++)
                cmbBorder.Items.Add(Border.fromId(id).sDescription);
            cmbBorder.SelectedIndex = 0;
            cmbBorder.SelectedIndexChanged += (s, e) => change(p => p.setBorder(Border.fromId(cmbBorder.SelectedIndex)));
            txtLegend.TextChanged += (s, e) => change(p => { p.legend = txtLegend.Text; p.setBorder(p.border); });
            bar.Controls.AddRange(new Control[] { new Label { Text = "Border", AutoSize = true, Anchor = AnchorStyles.Left }, cmbBorder, new Label { Text = "Legend", AutoSize = true, Anchor = AnchorStyles.Left }, txtLegend });
            button("Remove", (s, e) => change(p => pictures.Remove(p)));
            btnSave = button("Save", (s, e) => save());
            btnUpload = button("Upload", (s, e) => new frmUpload(null, "", license, save()).Show());
            canvas.MouseDown += (s, e) => select(pictures.LastOrDefault(p => p.bounds.Contains(e.Location)), e.Location);
            canvas.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                    change(p => p.location = new Point(Math.Max(0, e.X - grip.X), Math.Max(0, e.Y - grip.Y)));
            };
            redraw();
            ProcessAddCollage.OnAction += onAction;
        }

        /// <summary>
        /// A new picture gets the chosen border and goes to the right of the others.
        /// </summary>
        protected override void add(string path)
        {
            Picture picture = new Picture(new Bitmap(path), Border.fromId(cmbBorder.SelectedIndex));
            picture.location = new Point(pictures.Count == 0 ? MARGIN : pictures.Max(p => p.bounds.Right) + MARGIN, MARGIN);
            pictures.Add(picture);
            select(picture, picture.location);
        }

        /// <summary>
        /// The picture under the mouse comes to the front and the border and legend boxes show its
        /// own.
        /// </summary>
        private void select(Picture picture, Point at)
        {
            selected = null;
            if (picture != null)
            {
                pictures.Remove(picture);
                pictures.Add(picture);
                grip = new Point(at.X - picture.location.X, at.Y - picture.location.Y);
                cmbBorder.SelectedIndex = picture.border.iId;
                txtLegend.Text = picture.legend;
            }
            selected = picture;
            redraw();
        }

        private void change(Action<Picture> action)
        {
            if (selected == null)
                return;
            action(selected);
            if (!pictures.Contains(selected))
                selected = null;
            redraw();
        }

        private void redraw()
        {
            Image old = canvas.Image;
            canvas.Image = render();
            old?.Dispose();
            btnSave.Enabled = btnUpload.Enabled = pictures.Count > 0;
        }

        /// <summary>
        /// The collage on white, as large as the pictures' extent plus the margin.
        /// </summary>
        internal Bitmap render()
        {
            Bitmap collage = new Bitmap(pictures.Select(p => p.bounds.Right).DefaultIfEmpty(0).Max() + MARGIN, pictures.Select(p => p.bounds.Bottom).DefaultIfEmpty(0).Max() + MARGIN);
            using (Graphics g = Graphics.FromImage(collage))
            {
                g.Clear(Color.White);
                foreach (Picture picture in pictures)
                    g.DrawImage(picture.preview, picture.bounds);
            }
            return collage;
        }

        internal string save()
        {
            string path = FileNameHelper.nextOutputPath(".png", license);
            using (Bitmap collage = render())
                collage.Save(path, ImageFormat.Png);
            return path;
        }
    }
}
