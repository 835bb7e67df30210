namespace IconBuilder.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    // Drives the main window as Program creates it; its modal dialogs are answered from a timer.
    public class MainFormTests : IDisposable
    {
        private string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private MainForm form = new MainForm();

        public MainFormTests()
        {
            Directory.CreateDirectory(this.folder);
            // Mono's file dialogs otherwise open in the folder they last showed, which may be gone by now.
            this.Get<OpenFileDialog>("openFileDialog1").InitialDirectory = this.folder;
            this.Get<SaveFileDialog>("saveFileDialog1").InitialDirectory = this.folder;
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void StartShowsTheWindowWithItsBanner()
        {
            Assert.True(this.form.Visible);
            Assert.Equal(new Size(675, 50), this.Get<PictureBox>("pictureBox1").BackgroundImage.Size);
        }

        [Fact]
        public void LoadCropsThePictureSquareFromTheMiddle()
        {
            foreach (string path in new[] { this.Picture("wide.png", 300, 200, ImageFormat.Png), this.Picture("high.bmp", 200, 300, ImageFormat.Bmp) })
            {
                Assert.True(this.Click("sourceImgBtn", path));
                Assert.Equal(path, this.Get<TextBox>("sourceLocation").Text);
                Bitmap preview = this.Preview();
                Assert.Equal(new Size(256, 256), preview.Size);
                Assert.Equal(Color.White.ToArgb(), preview.GetPixel(3, 128).ToArgb());
                Assert.Equal(Color.White.ToArgb(), preview.GetPixel(252, 128).ToArgb());
                Assert.Equal(Color.White.ToArgb(), preview.GetPixel(128, 3).ToArgb());
                Assert.Equal(Color.White.ToArgb(), preview.GetPixel(128, 252).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), preview.GetPixel(128, 128).ToArgb());
                Assert.Equal("Pixel Format = Format32bppArgb", this.Get<Label>("PixelFormatLabel").Text);
                Assert.Equal("Image Format = BMP", this.Get<Label>("ImageFormatLabel").Text);
            }
        }

        [Fact]
        public void ClickInThePreviewMakesThatColourTransparent()
        {
            this.Click("sourceImgBtn", this.Picture("picture.png", 300, 200, ImageFormat.Png));
            Assert.True(this.Click("sourceImgBtn", null));
            this.MouseUp(128, 128);
            Assert.Equal(Color.Red.ToArgb(), this.Get<PictureBox>("transColorPicBox").BackColor.ToArgb());
            Assert.Equal(0, this.Preview().GetPixel(128, 128).A);
            Assert.Equal(Color.White.ToArgb(), this.Preview().GetPixel(10, 10).ToArgb());
            this.MouseUp(252, 128);
            Assert.Equal(Color.White.ToArgb(), this.Get<PictureBox>("transColorPicBox").BackColor.ToArgb());
            Assert.Equal(0, this.Preview().GetPixel(252, 128).A);
        }

        [Fact]
        public void ColourDialogMakesItsColourTransparent()
        {
            this.Click("sourceImgBtn", this.Picture("picture.png", 300, 200, ImageFormat.Png));
            Assert.True(this.Click("TransColorBtn", null));
            Assert.Equal(Color.White.ToArgb(), this.Get<PictureBox>("transColorPicBox").BackColor.ToArgb());
            Assert.Equal(0, this.Preview().GetPixel(10, 10).A);
            Assert.Equal(Color.Red.ToArgb(), this.Preview().GetPixel(128, 128).ToArgb());
        }

        [Fact]
        public void SaveWritesTheTickedSizesWithThePickedColourTransparent()
        {
            string path = Path.Combine(this.folder, "saved.ico");
            this.Click("sourceImgBtn", this.Picture("picture.png", 300, 200, ImageFormat.Png));
            this.MouseUp(10, 10);
            this.Get<CheckBox>("checkBox48").Checked = false;
            this.Get<CheckBox>("checkBox32_1").Checked = true;
            this.Get<CheckBox>("checkBox24_1").Checked = true;
            this.Get<CheckBox>("checkBox16_1").Checked = true;
            Assert.True(this.Click("cmdSave", path));

            byte[] ico = File.ReadAllBytes(path);
            BinaryReader reader = new BinaryReader(new MemoryStream(ico));
            Assert.Equal(0, reader.ReadInt16());
            Assert.Equal(1, reader.ReadInt16());
            List<string> found = new List<string>();
            for (int count = reader.ReadInt16(); count > 0; count--)
            {
                int width = reader.ReadByte();
                width = width == 0 ? 256 : width;
                reader.ReadBytes(5);
                int bits = reader.ReadInt16();
                int size = reader.ReadInt32();
                int offset = reader.ReadInt32();
                found.Add(width + "x" + bits);
                if (ico[offset] == 0x89)
                {
                    found[found.Count - 1] += "png";
                    Assert.Equal(0, new Bitmap(new MemoryStream(ico, offset, size)).GetPixel(0, 0).A);
                }
                else if (bits == 32)
                {
                    Assert.Equal(0, ico[offset + 40 + 3]);
                    Assert.Equal(255, ico[offset + 40 + ((width / 2 * width) + (width / 2)) * 4 + 3]);
                }
                else
                {
                    int palette = offset + 40;
                    int pixels = palette + (4 << bits);
                    int stride = ((width * bits) + 31) / 32 * 4;
                    int middle = ico[pixels + ((width - 1 - (width / 2)) * stride) + (width / 2 * bits / 8)];
                    int index = (middle >> (8 - bits - (width / 2 * bits % 8))) & ((1 << bits) - 1);
                    Assert.Equal(bits == 1 ? Color.Black.ToArgb() : Color.Red.ToArgb(), Color.FromArgb(ico[palette + (index * 4) + 2], ico[palette + (index * 4) + 1], ico[palette + (index * 4)]).ToArgb());
                    Assert.NotEqual(0, ico[pixels + (stride * width)] & 0x80);
                }
            }
            Assert.Equal("256x32png 32x32 24x32 16x32 48x8 32x8 24x8 16x8 32x4 24x4 16x4 32x1 24x1 16x1", string.Join(" ", found));
            Assert.True(this.Get<Label>("savedLabel").Visible);
            Assert.Equal(path, this.Get<TextBox>("savedName").Text);
            Assert.Equal("Start Over", this.Get<Button>("cmdSave").Text);
        }

        [Fact]
        public void StartOverClearsTheWindow()
        {
            this.Click("sourceImgBtn", this.Picture("picture.png", 300, 200, ImageFormat.Png));
            this.MouseUp(128, 128);
            this.Click("cmdSave", Path.Combine(this.folder, "saved.ico"));
            Assert.False(this.Click("cmdSave", null));
            Assert.Equal("", this.Get<TextBox>("sourceLocation").Text);
            Assert.Null(this.Get<PictureBox>("pictureBox").Image);
            Assert.Equal(Color.White, this.Get<PictureBox>("transColorPicBox").BackColor);
            Assert.Equal("Save", this.Get<Button>("cmdSave").Text);
        }

        [Fact]
        public void WithoutAPictureNothingHappens()
        {
            this.Type("sourceLocation", Path.Combine(this.folder, "picture.png"));
            Assert.False(this.Click("cmdSave", null));
            Assert.False(this.Click("TransColorBtn", null));
            this.MouseUp(10, 10);
            Assert.Null(this.Get<PictureBox>("pictureBox").Image);
            Assert.False(this.Get<Label>("savedLabel").Visible);
            Assert.Equal("PixelFormat = None", this.Get<Label>("PixelFormatLabel").Text);
            Assert.Empty(Directory.GetFiles(this.folder));
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            this.Get<Button>("cmdExit").PerformClick();
            Assert.True(this.form.IsDisposed);
        }

        private T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        private Bitmap Preview()
        {
            return (Bitmap)this.Get<PictureBox>("pictureBox").Image;
        }

        // Clicks the preview where the picture's pixel (x, y) is drawn, centred in the box.
        private void MouseUp(int x, int y)
        {
            Size box = this.Get<PictureBox>("pictureBox").ClientSize;
            x += (box.Width - 256) / 2;
            y += (box.Height - 256) / 2;
            typeof(MainForm).GetMethod("pictureBox_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        // Types the text into the box with the WM_CHAR messages that its keys send.
        private void Type(string box, string text)
        {
            TextBox textBox = this.Get<TextBox>(box);
            foreach (char key in text)
            {
                Message message = Message.Create(textBox.Handle, 0x0102, (IntPtr)key, IntPtr.Zero);
                typeof(TextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(textBox, new object[] { message });
            }
        }

        // White, with a red square in the middle; blue only where the square crop cuts it off.
        private string Picture(string name, int width, int height, ImageFormat format)
        {
            string path = Path.Combine(this.folder, name);
            int side = Math.Min(width, height);
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Blue);
                graphics.FillRectangle(Brushes.White, (width - side) / 2, (height - side) / 2, side, side);
                graphics.FillRectangle(Brushes.Red, (width - (side / 2)) / 2, (height - (side / 2)) / 2, side / 2, side / 2);
                bitmap.Save(path, format);
            }
            return path;
        }

        // Clicks the button; a dialog that it opens is answered a second later: with the file name and
        // Open or Save, with OK where no name is given, or closed where there is nothing to answer.
        private bool Click(string button, string fileName)
        {
            bool opened = false;
            Timer timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    opened = true;
                    List<Control> controls = Controls(dialog).ToList();
                    if (fileName != null)
                    {
                        controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                    }
                    Button answer = controls.OfType<Button>().FirstOrDefault(b => fileName == null ? b.Text == "OK" : b.Text == "Open" || b.Text == "Save");
                    if (answer != null)
                    {
                        answer.PerformClick();
                    }
                    else
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            this.Get<Button>(button).PerformClick();
            timer.Dispose();
            return opened;
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Controls(child)));
        }
    }
}
