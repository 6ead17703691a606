/*
 * Shows a live camera preview, freezes one frame as a still and saves the chosen still as a JPEG.
 * The constructor opens a CameraCrash on device 0 at 640x480 with 24 bits per pixel, drawing into
 * pictureBox_photo. The capture button alternates between two steps: capturing, which copies a
 * frame and disposes that CameraCrash, and clearing, which opens a new one. Selecting saves the
 * shown image, raises CameraPhotoSelectedNew with a path and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace JaldaLio.FormsMember
{
    public class CameraNew : Form
    {
        /// <summary>
        /// 图片选择完成返回图片路径
        /// </summary>
        public event CameraPhotoSelectedNewHandler CameraPhotoSelectedNew;
        /// <summary>
        /// A new instance is created on each clear and disposed after each capture, so every
        /// capture must follow a fresh instance.
        /// </summary>
        private JaldaLio.Modules.CameraCrash cameraCrash;
        /// <summary>
        /// Unmanaged frame copy from DuplicateFrame, released with FreeCoTaskMem; zero means no
        /// buffer is held.
        /// </summary>
        IntPtr thePtr = IntPtr.Zero;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox_photo;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btn_Selected;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button_Gamera;

        public CameraNew()
        {
            InitializeComponent();
            //获取摄像头指针
            cameraCrash = new Modules.CameraCrash(0, 640, 480, 24, pictureBox_photo);
        }

        private void CameraNew_Load(object sender, EventArgs e)
        {

        }

        private void button_Gamera_Click(object sender, EventArgs e)
        {
            // The button text serves as the mode: the clear label means a still is shown and the
            // camera is closed, so this branch restarts the preview and disables selecting.
            if (this.button_Gamera.Text == "清除(F4)")
            {
                cameraCrash = new Modules.CameraCrash(0, 640, 480, 24, pictureBox_photo);
                this.button_Gamera.Text = "拍照(F4)";
                btn_Selected.Enabled = false;
                return;
            }
            this.button_Gamera.Text = "清除(F4)";
            btn_Selected.Enabled = true;
            Cursor.Current = Cursors.WaitCursor;
            //释放图像句柄
            if (thePtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(thePtr);
                thePtr = IntPtr.Zero;
            }
            //拷贝图像
            thePtr = cameraCrash.DuplicateFrame();
            // The bitmap reads thePtr in place, so the copy made for the picture box must come
            // before the buffer is freed below.
            Bitmap newbitmap = new Bitmap(cameraCrash.GetWidth(),
                cameraCrash.GetHeight(), cameraCrash.GetStride(),
                System.Drawing.Imaging.PixelFormat.Format24bppRgb, thePtr);
            // Rotating 180 degrees and then mirroring horizontally gives a vertical flip.
            newbitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
            pictureBox_photo.Image = new Bitmap(newbitmap);
            newbitmap.Dispose();
            cameraCrash.Dispose();
            //释放图像句柄
            if (thePtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(thePtr);
                thePtr = IntPtr.Zero;
            }
            Cursor.Current = Cursors.Default;
        }
        //选择图片
        private void btn_Selected_Click(object sender, EventArgs e)
        {
            if (pictureBox_photo.Image == null)
            {
                return;
            }
            DateTime dt = DateTime.Now;

            // The format gives 14 digits down to hundredths of a second, followed by .jpg.
            string str2 = dt.ToString("yyMMddHHmmssff") + ".jpg";
            string str = @"\UserFace\";
            if (!Directory.Exists(@"D:\UserFace\"))
            {
                Directory.CreateDirectory(@"D:\UserFace\");
            }
            pictureBox_photo.Image.Save(@"D:\UserFace\" + str2, System.Drawing.Imaging.ImageFormat.Jpeg);
            if (this.CameraPhotoSelectedNew != null)
            {
                // Handlers get str plus the file name, a path without the D: drive that the save
                // used.
                this.CameraPhotoSelectedNew(str + str2);
            }
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Releases the camera and any frame buffer still held when the form closes.
        /// </summary>
        private void CameraNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cameraCrash != null)
            {
                cameraCrash.Dispose();
            }
            //释放图像句柄
            if (thePtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(thePtr);
                thePtr = IntPtr.Zero;
            }
        }

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pictureBox_photo = new System.Windows.Forms.PictureBox();
            this.button_Gamera = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.btn_Selected = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_photo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.pictureBox_photo);
            this.panelEx1.Controls.Add(this.button_Gamera);
            this.panelEx1.Controls.Add(this.btn_Selected);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(618, 471);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 13;
            // 
            // pictureBox_photo
            // 
            this.pictureBox_photo.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_photo.Name = "pictureBox_photo";
            this.pictureBox_photo.Size = new System.Drawing.Size(594, 392);
            this.pictureBox_photo.TabIndex = 12;
            this.pictureBox_photo.TabStop = false;
            // 
            // button_Gamera
            // 
            this.button_Gamera.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Gamera.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.button_Gamera.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.button_Gamera.ForeColor = System.Drawing.Color.White;
            this.button_Gamera.ImageTextSpace = 5;
            this.button_Gamera.Location = new System.Drawing.Point(288, 419);
            this.button_Gamera.Name = "button_Gamera";
            this.button_Gamera.Size = new System.Drawing.Size(102, 40);
            this.button_Gamera.TabIndex = 6;
            this.button_Gamera.Text = "拍照";
            this.button_Gamera.Click += new System.EventHandler(this.button_Gamera_Click);
            // 
            // btn_Selected
            // 
            this.btn_Selected.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Selected.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btn_Selected.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btn_Selected.ForeColor = System.Drawing.Color.White;
            this.btn_Selected.ImageTextSpace = 5;
            this.btn_Selected.Location = new System.Drawing.Point(396, 419);
            this.btn_Selected.Name = "btn_Selected";
            this.btn_Selected.Size = new System.Drawing.Size(102, 40);
            this.btn_Selected.TabIndex = 6;
            this.btn_Selected.Text = "选择";
            this.btn_Selected.Click += new System.EventHandler(this.btn_Selected_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(504, 419);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(102, 40);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // CameraNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 471);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "视频拍照";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CameraNew_FormClosed);
            this.Load += new System.EventHandler(this.CameraNew_Load);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_photo)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
