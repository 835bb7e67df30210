/*
 * Loads a bitmap, JPEG or PNG, crops it to a centered square and smooths it, lets the user choose
 * a transparent color, and writes a multi-size icon file. The working square image is kept in bmp,
 * and the icon being built is the first entry of mMultiIcon. Every preview briefly adds a 256x256
 * image to that entry, shows its Transparent rendering and formats, then removes it again. The
 * Save button's text also serves as the form's state: "Save" before writing and "Start Over" after
 * it, and most handlers reset the screen when they see "Start Over".
 */
namespace IconBuilder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Security;
    using System.Windows.Forms;
	using System.Drawing.IconLib;

    public class MainForm : Form
    {
		/// <summary>
		/// Holds the icon being built, which is always at index 0. It also holds a temporary second
		/// entry while saving.
		/// </summary>
		private System.Drawing.IconLib.MultiIcon mMultiIcon = new System.Drawing.IconLib.MultiIcon();
        private string fname;
        private Color transColor;

        /// <summary>
        /// Is set to entry "Icon 1" of mMultiIcon when an image loads, and stays empty between
        /// previews.
        /// </summary>
        private SingleIcon icon;
        /// <summary>
        /// Holds the square, smoothed source image. Every preview and every saved size is made from
        /// it, and MakeTransparent changes it in place.
        /// </summary>
        private Bitmap bmp;

        private IContainer components;
        private PictureBox pictureBox1;
        private PictureBox pictureBox;
        private Button sourceImgBtn;
        private TextBox sourceLocation;
        private Label sourceImageLabel;
        private CheckBox checkBox256;
        private CheckBox checkBox48;
        private CheckBox checkBox32;
        private CheckBox checkBox24;
        private CheckBox checkBox16;
        private Label sizesLabel;
        private Label savedLabel;
        private TextBox savedName;
        private Button cmdSave;
        private Button cmdExit;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ColorDialog colorDialog1;
        private Label PixelFormatLabel;
        private Label ImageFormatLabel;
        private Button TransColorBtn;
        private PictureBox transColorPicBox;
        private Label transColorLabel;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox checkBox32_256;
        private CheckBox checkBox16_256;
        private CheckBox checkBox24_256;
        private CheckBox checkBox48_256;
        private GroupBox groupBox3;
        private CheckBox checkBox32_16;
        private CheckBox checkBox16_16;
        private CheckBox checkBox24_16;
        private GroupBox groupBox4;
        private CheckBox checkBox32_1;
        private CheckBox checkBox16_1;
        private CheckBox checkBox24_1;
        
        public MainForm()
        {
            this.InitializeComponent();
        }

        private void sourceImgBtn_Click(object sender, EventArgs e)
        {
            // After a save, choosing a new image first clears the previous state.
            if (cmdSave.Text == "Start Over")
            {
                ResetScreen();
            }

            savedLabel.Visible = false;
            savedName.Visible = false;
            savedName.Text = "";
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "Select an image";
            DialogResult result = openFileDialog1.ShowDialog();
            this.fname = openFileDialog1.FileName;

            // FileName is blanked before the dialog opens, so an empty name here means nothing was
            // chosen.
            if (this.fname == "")
            {
                return;
            }

            if (result != DialogResult.OK)
            {
                return;
            }
            sourceLocation.Text = this.fname;
            int index = openFileDialog1.FilterIndex;
            // The open filter has three entries (bmp, jpg, png), so indices 1 to 3 cover them all.
            if ((index == 1) || (index == 2) || (index == 3))
            {
				mMultiIcon.Clear();
				icon = mMultiIcon.Add("Icon 1");
                // Image.FromFile keeps the file open until the image is disposed. The original is
                // disposed once the square copy replaces it.
                bmp = (Bitmap)Image.FromFile(this.fname);

				// Sets 96 DPI so the DrawImage overloads below, which take only a position, draw
				// the source at its pixel size rather than scaling it by a stored resolution.
				bmp.SetResolution(96, 96);

                Bitmap bitmap1 = null;
                // Crops the longer side to the shorter one, keeping the center. For example, with
                // 400x300 the canvas is 300x300 and the image is drawn at x = (300 - 400) / 2 =
                // -50, so source columns 50 to 349 stay.
                if (bmp.Width > bmp.Height)
                {
                    bitmap1 = new Bitmap(bmp.Height, bmp.Height);
					Graphics graphics1 = Graphics.FromImage(bitmap1);
                    graphics1.DrawImage(bmp, ((bmp.Height - bmp.Width) / 2), 0);
                    graphics1.Dispose();
                }
                else if (bmp.Width < bmp.Height)
                {
                    bitmap1 = new Bitmap(bmp.Width, bmp.Width);
					Graphics graphics1 = Graphics.FromImage(bitmap1);
                    graphics1.DrawImage(bmp, 0, ((bmp.Width - bmp.Height) / 2));
                    graphics1.Dispose();
                }
                else
                {
                    bitmap1 = (Bitmap)bmp.Clone();
                }
                // Redraws at the same size through the high-quality settings. The result becomes
                // the new bmp.
                bitmap1 = this.CreateSmoothBitmap(bitmap1, bitmap1.Width, bitmap1.Height);
                bmp.Dispose();
                bmp = bitmap1;
				
				// Adds a 256x256 image only to read how the icon library renders and classifies
				// it. RemoveAt(0) then leaves the entry empty again.
				icon.Add(new Bitmap(bmp, 256, 256));
				pictureBox.Image = mMultiIcon[0][0].Transparent;
				PixelFormatLabel.Text = "Pixel Format = " + mMultiIcon[0][0].PixelFormat.ToString();
				ImageFormatLabel.Text = "Image Format = " + mMultiIcon[0][0].IconImageFormat.ToString();
				icon.RemoveAt(0);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Scales the whole source to width x height using bicubic interpolation and high-quality
        /// compositing. The caller owns the returned bitmap, and the source is left undisposed.
        /// </summary>
        private Bitmap CreateSmoothBitmap(Bitmap bmp, int width, int height)
        {
            Bitmap bitmap1 = new Bitmap(width, height);
            Graphics graphics1 = Graphics.FromImage(bitmap1);
            graphics1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics1.DrawImage(bmp, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            graphics1.Dispose();
            return bitmap1;
        }

		/// <summary>
		/// In the "Save" state it builds and writes the icon. In the "Start Over" state it resets
		/// the form.
		/// </summary>
		private void cmdSave_Click(object sender, EventArgs e)
		{
			if (cmdSave.Text == "Save")
			{
				// A cleared or never-filled path means there is no current image, so nothing is
				// saved.
				if (sourceLocation.Text == "")
				{
					return;
				}

				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// Removes any entries left from an earlier save, so only the sizes checked now
					// are written.
					icon.Clear();

					IconImage image16 = null;
					IconImage image24 = null;
					IconImage image32 = null;
					IconImage image48 = null;

					// Builds 16, 24, 32 and 48 pixel images once. The alpha entries copy their
					// image and mask, and the indexed entries reuse only the mask so their
					// transparency follows the same outline.
					SingleIcon iconTemp = mMultiIcon.Add("Icon TEMP");

					image16 = iconTemp.Add(CreateSmoothBitmap(bmp, 16, 16));
					image24 = iconTemp.Add(CreateSmoothBitmap(bmp, 24, 24));
					image32 = iconTemp.Add(CreateSmoothBitmap(bmp, 32, 32));
					image48 = iconTemp.Add(CreateSmoothBitmap(bmp, 48, 48));

					//XP-Vista (Alpha Channel)
					if (checkBox256.Checked == true)
					{
						// The 256 entry is made directly from bmp and stored in PNG format instead
						// of taking a mask from the temporary icon.
						IconImage iTemp = icon.Add(CreateSmoothBitmap(bmp, 256, 256));
						iTemp.IconImageFormat = IconImageFormat.PNG;
					}

					if (checkBox48.Checked == true)
					{
						icon.Add(image48.Image, image48.Mask);
					}
					if (checkBox32.Checked == true)
					{
						icon.Add(image32.Image, image32.Mask);
					}
					if (checkBox24.Checked == true)
					{
						icon.Add(image24.Image, image24.Mask);
					}
					if (checkBox16.Checked == true)
					{
						icon.Add(image16.Image, image16.Mask);
					}

					//W95-XP (256 Colors)
					System.Drawing.IconLib.ColorProcessing.IColorQuantizer quantizer = new System.Drawing.IconLib.ColorProcessing.EuclideanQuantizer();

					if (checkBox48_256.Checked == true)
					{
						// Each indexed entry is resampled again from bmp and quantized to 8 bits
						// per pixel, then paired with the mask of the same size.
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 48, 48), PixelFormat.Format8bppIndexed), image48.Mask);
					}
					if (checkBox32_256.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 32, 32), PixelFormat.Format8bppIndexed), image32.Mask);
					}
					if (checkBox24_256.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 24, 24), PixelFormat.Format8bppIndexed), image24.Mask);
					}
					if (checkBox16_256.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 16, 16), PixelFormat.Format8bppIndexed), image16.Mask);
					}

					//W31-W95 (16 colors)
					quantizer = new System.Drawing.IconLib.ColorProcessing.EuclideanQuantizer();
					
					if (checkBox32_16.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 32, 32), PixelFormat.Format4bppIndexed), image32.Mask);
					}
					if (checkBox24_16.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 24, 24), PixelFormat.Format4bppIndexed), image24.Mask);
					}
					if (checkBox16_16.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 16, 16), PixelFormat.Format4bppIndexed), image16.Mask);
					}

					//W30-W31 (Black & White)
					quantizer = new System.Drawing.IconLib.ColorProcessing.EuclideanQuantizer();

					if (checkBox32_1.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 32, 32), PixelFormat.Format1bppIndexed), image32.Mask);
					}
					if (checkBox24_1.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 24, 24), PixelFormat.Format1bppIndexed), image24.Mask);
					}
					if (checkBox16_1.Checked == true)
					{
						icon.Add(quantizer.Convert(CreateSmoothBitmap(bmp, 16, 16), PixelFormat.Format1bppIndexed), image16.Mask);
					}

					// The temporary entry is no longer needed once its masks have been copied.
					mMultiIcon.Remove("Icon TEMP");

					savedName.Text = saveFileDialog1.FileName;
					savedLabel.Visible = true;
					savedName.Visible = true;

					// The file is written only after the checked entries are added, and only then
					// does the button switch to "Start Over".
					icon.Save(savedName.Text);
					cmdSave.Text = "Start Over";
				}
			}
			else if (cmdSave.Text == "Start Over")
			{
				ResetScreen();
				cmdSave.Text = "Save";
				sourceLocation.Focus();
			}
		}

        /// <summary>
        /// In the "Start Over" state a click only resets the form and does not open the dialog.
        /// </summary>
        private void TransColorBtn_Click(object sender, EventArgs e)
        {
            if (cmdSave.Text == "Start Over")
            {
                ResetScreen();
                return;
            }

            if (sourceLocation.Text == "")
            {
                return;
            }
            
            // The dialog opens on the color currently shown, which is white after a reset.
            colorDialog1.Color = transColorPicBox.BackColor;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
				transColorPicBox.BackColor = colorDialog1.Color;
				transColor = colorDialog1.Color;
				// MakeTransparent works on bmp itself, so each chosen color adds to the earlier
				// ones. Loading the image again is the only way to undo them.
				bmp.MakeTransparent(transColor);
				
				icon.Add(new Bitmap(bmp, 256, 256));
				pictureBox.Image = mMultiIcon[0][0].Transparent;
				PixelFormatLabel.Text = "Pixel Format = " + mMultiIcon[0][0].PixelFormat.ToString();
				ImageFormatLabel.Text = "Image Format = " + mMultiIcon[0][0].IconImageFormat.ToString();
				icon.RemoveAt(0);
            }
            
        }

        /// <summary>
        /// Clicking the read-only path box after a save resets the form.
        /// </summary>
        private void sourceLocation_Click(object sender, EventArgs e)
        {
            if (cmdSave.Text == "Start Over")
            {
                ResetScreen();
            }
        }

        /// <summary>
        /// Clearing the path makes Save and the color handlers return early until a new image
        /// loads. Clearing mMultiIcon drops the built icon.
        /// </summary>
        private void ResetScreen()
        {
            sourceLocation.Text = "";
            transColorPicBox.BackColor = Color.White;
            savedLabel.Visible = false;
            this.savedName.Visible = false;
            pictureBox.Image = null;
			mMultiIcon.Clear();
            cmdSave.Text = "Save";
        }

        /// <summary>
        /// Picks the transparent color by clicking the preview, then applies it exactly as the
        /// color dialog does.
        /// </summary>
        private void pictureBox_MouseUp(object sender, MouseEventArgs e)
        { 
            if (cmdSave.Text == "Start Over")
            {
                ResetScreen();
                return;
            }

            if (sourceLocation.Text == "")
            {
                return;
            }

            if (pictureBox.Image != null)
            {
			    // CenterImage puts the image at half the spare client space, so that offset is
			    // subtracted. With a 256-wide image in a 300-wide client area the offset is 22,
			    // and a click at x = 122 reads pixel 100. The pixel comes from the preview
			    // rendering, not from bmp.
			    transColorPicBox.BackColor = ((Bitmap)pictureBox.Image).GetPixel(e.X - (pictureBox.ClientSize.Width - pictureBox.Image.Width) / 2, e.Y - (pictureBox.ClientSize.Height - pictureBox.Image.Height) / 2);
                transColor = transColorPicBox.BackColor;
				bmp.MakeTransparent(transColor);
				
				icon.Add(new Bitmap(bmp, 256, 256));
                pictureBox.Image = mMultiIcon[0][0].Transparent;
                PixelFormatLabel.Text = "Pixel Format = " + mMultiIcon[0][0].PixelFormat.ToString();
                ImageFormatLabel.Text = "Image Format = " + mMultiIcon[0][0].IconImageFormat.ToString();
				icon.RemoveAt(0);
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing is requested.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. The alpha, 256-color and 16-color boxes all start checked, and the
        /// black-and-white ones start unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.pictureBox = new PictureBox();
            this.sourceImgBtn = new Button();
            this.sourceLocation = new TextBox();
            this.sourceImageLabel = new Label();
            this.checkBox256 = new CheckBox();
            this.checkBox48 = new CheckBox();
            this.checkBox32 = new CheckBox();
            this.checkBox24 = new CheckBox();
            this.checkBox16 = new CheckBox();
            this.sizesLabel = new Label();
            this.savedLabel = new Label();
            this.savedName = new TextBox();
            this.cmdSave = new Button();
            this.cmdExit = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.colorDialog1 = new ColorDialog();
            this.PixelFormatLabel = new Label();
            this.ImageFormatLabel = new Label();
            this.TransColorBtn = new Button();
            this.transColorPicBox = new PictureBox();
            this.transColorLabel = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.checkBox32_256 = new CheckBox();
            this.checkBox16_256 = new CheckBox();
            this.checkBox24_256 = new CheckBox();
            this.checkBox48_256 = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.checkBox32_16 = new CheckBox();
            this.checkBox16_16 = new CheckBox();
            this.checkBox24_16 = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.checkBox32_1 = new CheckBox();
            this.checkBox16_1 = new CheckBox();
            this.checkBox24_1 = new CheckBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            ((ISupportInitialize)(this.transColorPicBox)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::IconBuilder.Properties.Resources.IconBuilder;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(675, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.Aquamarine;
            this.pictureBox.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox.Location = new Point(399, 110);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(260, 260);
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 15;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseUp += new MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // sourceImgBtn
            // 
            this.sourceImgBtn.Font = new Font("Arial Black", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.sourceImgBtn.Location = new Point(508, 80);
            this.sourceImgBtn.Name = "sourceImgBtn";
            this.sourceImgBtn.Size = new Size(31, 24);
            this.sourceImgBtn.TabIndex = 14;
            this.sourceImgBtn.Text = "...";
            this.sourceImgBtn.UseVisualStyleBackColor = true;
            this.sourceImgBtn.Click += new EventHandler(this.sourceImgBtn_Click);
            // 
            // sourceLocation
            // 
            this.sourceLocation.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.sourceLocation.Location = new Point(134, 80);
            this.sourceLocation.Name = "sourceLocation";
            this.sourceLocation.ReadOnly = true;
            this.sourceLocation.ScrollBars = ScrollBars.Horizontal;
            this.sourceLocation.Size = new Size(368, 23);
            this.sourceLocation.TabIndex = 13;
            this.sourceLocation.Click += new EventHandler(this.sourceLocation_Click);
            // 
            // sourceImageLabel
            // 
            this.sourceImageLabel.AutoSize = true;
            this.sourceImageLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.sourceImageLabel.Location = new Point(12, 80);
            this.sourceImageLabel.Name = "sourceImageLabel";
            this.sourceImageLabel.Size = new Size(107, 17);
            this.sourceImageLabel.TabIndex = 12;
            this.sourceImageLabel.Text = "Source Image";
            // 
            // checkBox256
            // 
			this.checkBox256.AutoSize = true;
            this.checkBox256.Checked = true;
            this.checkBox256.CheckState = CheckState.Checked;
            this.checkBox256.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox256.Location = new Point(78, 42);
            this.checkBox256.Name = "checkBox256";
            this.checkBox256.Size = new Size(82, 17);
            this.checkBox256.TabIndex = 24;
            this.checkBox256.Text = "256 x 256";
            this.checkBox256.UseVisualStyleBackColor = true;
            // 
            // checkBox48
            // 
            this.checkBox48.AutoSize = true;
            this.checkBox48.Checked = true;
            this.checkBox48.CheckState = CheckState.Checked;
            this.checkBox48.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox48.Location = new Point(6, 42);
            this.checkBox48.Name = "checkBox48";
            this.checkBox48.Size = new Size(68, 17);
            this.checkBox48.TabIndex = 23;
            this.checkBox48.Text = "48 x 48";
            this.checkBox48.UseVisualStyleBackColor = true;
            // 
            // checkBox32
            // 
            this.checkBox32.AutoSize = true;
            this.checkBox32.Checked = true;
            this.checkBox32.CheckState = CheckState.Checked;
            this.checkBox32.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox32.Location = new Point(152, 19);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Size = new Size(68, 17);
            this.checkBox32.TabIndex = 22;
            this.checkBox32.Text = "32 x 32";
            this.checkBox32.UseVisualStyleBackColor = true;
            // 
            // checkBox24
            // 
            this.checkBox24.AutoSize = true;
            this.checkBox24.Checked = true;
            this.checkBox24.CheckState = CheckState.Checked;
            this.checkBox24.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox24.Location = new Point(78, 19);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new Size(68, 17);
            this.checkBox24.TabIndex = 21;
            this.checkBox24.Text = "24 x 24";
            this.checkBox24.UseVisualStyleBackColor = true;
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Checked = true;
            this.checkBox16.CheckState = CheckState.Checked;
            this.checkBox16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox16.Location = new Point(6, 19);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new Size(68, 17);
            this.checkBox16.TabIndex = 20;
            this.checkBox16.Text = "16 x 16";
            this.checkBox16.UseVisualStyleBackColor = true;
            // 
            // sizesLabel
            // 
            this.sizesLabel.AutoSize = true;
            this.sizesLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.sizesLabel.Location = new Point(12, 174);
            this.sizesLabel.Name = "sizesLabel";
			this.sizesLabel.Size = new Size(124, 17);
            this.sizesLabel.TabIndex = 19;
            this.sizesLabel.Text = "Sizes To Create";
            // 
            // savedLabel
            // 
            this.savedLabel.AutoSize = true;
            this.savedLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.savedLabel.Location = new Point(170, 405);
            this.savedLabel.Name = "savedLabel";
            this.savedLabel.Size = new Size(182, 17);
            this.savedLabel.TabIndex = 29;
            this.savedLabel.Text = "Icon has been saved to:";
            this.savedLabel.Visible = false;
            // 
            // savedName
            // 
            this.savedName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.savedName.Location = new Point(24, 425);
            this.savedName.Name = "savedName";
            this.savedName.Size = new Size(498, 23);
            this.savedName.TabIndex = 28;
            this.savedName.Visible = false;
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = SystemColors.ControlLight;
            this.cmdSave.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdSave.ForeColor = SystemColors.ControlText;
            this.cmdSave.Location = new Point(118, 454);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(88, 30);
            this.cmdSave.TabIndex = 31;
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = SystemColors.ControlLight;
            this.cmdExit.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdExit.Location = new Point(303, 454);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new Size(88, 30);
            this.cmdExit.TabIndex = 32;
            this.cmdExit.Text = "Exit";
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG(*.png)|*.png";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Icon (*.ico)|*.ico";
            // 
            // PixelFormatLabel
            // 
            this.PixelFormatLabel.AutoSize = true;
            this.PixelFormatLabel.Location = new Point(396, 376);
            this.PixelFormatLabel.Name = "PixelFormatLabel";
            this.PixelFormatLabel.Size = new Size(99, 13);
            this.PixelFormatLabel.TabIndex = 34;
            this.PixelFormatLabel.Text = "PixelFormat = None";
            // 
            // ImageFormatLabel
            // 
            this.ImageFormatLabel.AutoSize = true;
            this.ImageFormatLabel.Location = new Point(396, 393);
            this.ImageFormatLabel.Name = "ImageFormatLabel";
            this.ImageFormatLabel.Size = new Size(109, 13);
            this.ImageFormatLabel.TabIndex = 35;
            this.ImageFormatLabel.Text = "Image Format = None";
            // 
            // TransColorBtn
            // 
            this.TransColorBtn.Font = new Font("Arial Black", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TransColorBtn.Location = new Point(334, 130);
            this.TransColorBtn.Name = "TransColorBtn";
            this.TransColorBtn.Size = new Size(31, 24);
            this.TransColorBtn.TabIndex = 38;
            this.TransColorBtn.Text = "...";
            this.TransColorBtn.UseVisualStyleBackColor = true;
            this.TransColorBtn.Click += new EventHandler(this.TransColorBtn_Click);
            // 
            // transColorPicBox
            // 
            this.transColorPicBox.BackColor = Color.White;
            this.transColorPicBox.BorderStyle = BorderStyle.Fixed3D;
            this.transColorPicBox.Location = new Point(173, 130);
            this.transColorPicBox.Name = "transColorPicBox";
            this.transColorPicBox.Size = new Size(155, 23);
            this.transColorPicBox.TabIndex = 37;
            this.transColorPicBox.TabStop = false;
			// 
            // transColorLabel
            // 
            this.transColorLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.transColorLabel.Location = new Point(12, 119);
            this.transColorLabel.Name = "transColorLabel";
            this.transColorLabel.Size = new Size(155, 55);
            this.transColorLabel.TabIndex = 36;
            this.transColorLabel.Text = "Pick Transparent Color or click it from the picture.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox32);
            this.groupBox1.Controls.Add(this.checkBox16);
            this.groupBox1.Controls.Add(this.checkBox24);
            this.groupBox1.Controls.Add(this.checkBox48);
            this.groupBox1.Controls.Add(this.checkBox256);
            this.groupBox1.Location = new Point(151, 174);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(229, 63);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "XP - Vista (Alpha Channel)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox32_256);
            this.groupBox2.Controls.Add(this.checkBox16_256);
            this.groupBox2.Controls.Add(this.checkBox24_256);
            this.groupBox2.Controls.Add(this.checkBox48_256);
            this.groupBox2.Location = new Point(151, 243);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(229, 63);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "W95 - XP (256 Colors)";
            // 
            // checkBox32_256
            // 
            this.checkBox32_256.AutoSize = true;
            this.checkBox32_256.Checked = true;
            this.checkBox32_256.CheckState = CheckState.Checked;
            this.checkBox32_256.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox32_256.Location = new Point(6, 40);
            this.checkBox32_256.Name = "checkBox32_256";
            this.checkBox32_256.Size = new Size(68, 17);
            this.checkBox32_256.TabIndex = 22;
            this.checkBox32_256.Text = "32 x 32";
            this.checkBox32_256.UseVisualStyleBackColor = true;
            // 
            // checkBox16_256
            // 
            this.checkBox16_256.AutoSize = true;
            this.checkBox16_256.Checked = true;
            this.checkBox16_256.CheckState = CheckState.Checked;
            this.checkBox16_256.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox16_256.Location = new Point(6, 19);
            this.checkBox16_256.Name = "checkBox16_256";
            this.checkBox16_256.Size = new Size(68, 17);
            this.checkBox16_256.TabIndex = 20;
            this.checkBox16_256.Text = "16 x 16";
            this.checkBox16_256.UseVisualStyleBackColor = true;
            // 
            // checkBox24_256
            // 
            this.checkBox24_256.AutoSize = true;
            this.checkBox24_256.Checked = true;
            this.checkBox24_256.CheckState = CheckState.Checked;
            this.checkBox24_256.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox24_256.Location = new Point(78, 19);
            this.checkBox24_256.Name = "checkBox24_256";
            this.checkBox24_256.Size = new Size(68, 17);
            this.checkBox24_256.TabIndex = 21;
            this.checkBox24_256.Text = "24 x 24";
            this.checkBox24_256.UseVisualStyleBackColor = true;
            // 
            // checkBox48_256
            // 
            this.checkBox48_256.AutoSize = true;
            this.checkBox48_256.Checked = true;
            this.checkBox48_256.CheckState = CheckState.Checked;
            this.checkBox48_256.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox48_256.Location = new Point(78, 40);
            this.checkBox48_256.Name = "checkBox48_256";
            this.checkBox48_256.Size = new Size(68, 17);
            this.checkBox48_256.TabIndex = 23;
            this.checkBox48_256.Text = "48 x 48";
            this.checkBox48_256.UseVisualStyleBackColor = true;
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.checkBox32_16);
            this.groupBox3.Controls.Add(this.checkBox16_16);
            this.groupBox3.Controls.Add(this.checkBox24_16);
            this.groupBox3.Location = new Point(151, 312);
            this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(229, 40);
			this.groupBox3.TabIndex = 42;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "W31 - W95 (16 Colors)";
            // 
            // checkBox32_16
            // 
            this.checkBox32_16.AutoSize = true;
            this.checkBox32_16.Checked = true;
            this.checkBox32_16.CheckState = CheckState.Checked;
            this.checkBox32_16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox32_16.Location = new Point(152, 19);
            this.checkBox32_16.Name = "checkBox32_16";
            this.checkBox32_16.Size = new Size(68, 17);
            this.checkBox32_16.TabIndex = 22;
            this.checkBox32_16.Text = "32 x 32";
            this.checkBox32_16.UseVisualStyleBackColor = true;
            // 
            // checkBox16_16
            // 
            this.checkBox16_16.AutoSize = true;
            this.checkBox16_16.Checked = true;
            this.checkBox16_16.CheckState = CheckState.Checked;
            this.checkBox16_16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox16_16.Location = new Point(6, 19);
            this.checkBox16_16.Name = "checkBox16_16";
            this.checkBox16_16.Size = new Size(68, 17);
            this.checkBox16_16.TabIndex = 20;
            this.checkBox16_16.Text = "16 x 16";
            this.checkBox16_16.UseVisualStyleBackColor = true;
            // 
            // checkBox24_16
            // 
            this.checkBox24_16.AutoSize = true;
            this.checkBox24_16.Checked = true;
            this.checkBox24_16.CheckState = CheckState.Checked;
            this.checkBox24_16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.checkBox24_16.Location = new Point(78, 19);
            this.checkBox24_16.Name = "checkBox24_16";
            this.checkBox24_16.Size = new Size(68, 17);
            this.checkBox24_16.TabIndex = 21;
            this.checkBox24_16.Text = "24 x 24";
            this.checkBox24_16.UseVisualStyleBackColor = true;
			//
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.checkBox32_1);
            this.groupBox4.Controls.Add(this.checkBox16_1);
            this.groupBox4.Controls.Add(this.checkBox24_1);
            this.groupBox4.Location = new Point(151, 358);
            this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(229, 40);
			this.groupBox4.TabIndex = 43;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "W30 - W31 (B&&W)";
			//
			// checkBox32_1
			//
			this.checkBox32_1.AutoSize = true;
			this.checkBox32_1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.checkBox32_1.Location = new Point(152, 19);
			this.checkBox32_1.Name = "checkBox32_1";
			this.checkBox32_1.Size = new Size(68, 17);
			this.checkBox32_1.TabIndex = 22;
			this.checkBox32_1.Text = "32 x 32";
			this.checkBox32_1.UseVisualStyleBackColor = true;
			//
			// checkBox16_1
			//
			this.checkBox16_1.AutoSize = true;
			this.checkBox16_1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.checkBox16_1.Location = new Point(6, 19);
			this.checkBox16_1.Name = "checkBox16_1";
			this.checkBox16_1.Size = new Size(68, 17);
			this.checkBox16_1.TabIndex = 20;
			this.checkBox16_1.Text = "16 x 16";
			this.checkBox16_1.UseVisualStyleBackColor = true;
			//
			// checkBox24_1
			//
			this.checkBox24_1.AutoSize = true;
			this.checkBox24_1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.checkBox24_1.Location = new Point(78, 19);
			this.checkBox24_1.Name = "checkBox24_1";
			this.checkBox24_1.Size = new Size(68, 17);
			this.checkBox24_1.TabIndex = 21;
			this.checkBox24_1.Text = "24 x 24";
			this.checkBox24_1.UseVisualStyleBackColor = true;
			//
			// MainForm
            //
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.GradientInactiveCaption;
            this.ClientSize = new Size(675, 496);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TransColorBtn);
            this.Controls.Add(this.transColorPicBox);
			this.Controls.Add(this.transColorLabel);
            this.Controls.Add(this.ImageFormatLabel);
            this.Controls.Add(this.PixelFormatLabel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.savedLabel);
            this.Controls.Add(this.savedName);
            this.Controls.Add(this.sizesLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.sourceImgBtn);
            this.Controls.Add(this.sourceLocation);
            this.Controls.Add(this.sourceImageLabel);
            this.Controls.Add(this.pictureBox1);
            this.Name = "MainForm";
            this.Text = "IconBuilder";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            ((ISupportInitialize)(this.transColorPicBox)).EndInit();
			this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

    }
}
