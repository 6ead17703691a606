/*
 * Shows one photo in a zoomed PictureBox. The PhotoPath and PicAttach setters and RefreshImage all
 * call ShowImage, which stores the path, disposes the previous image, and then either hands an
 * address starting with "http" to the box's ImageLocation or loads a local file by putting "D:" in
 * front of the stored path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.Controls
{
    /// <summary>
    /// 会员头像：显示会员资料里的照片（Photo 列，本地路径不带盘符，照在 D 盘；或 http 地址）
    /// </summary>
    public class MemberPhoto : UserControl
    {
        /// <summary>
        /// Defaults to 100×100 at offset 1,1; PhotoWidth and PhotoHeight resize this box directly,
        /// not the control.
        /// </summary>
        private readonly PictureBox pictureBoxPhoto = new PictureBox { Location = new Point(1, 1), Size = new Size(100, 100), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Transparent };
        private string photoPath = "";

        public MemberPhoto()
        {
            Controls.Add(pictureBoxPhoto);
        }

        public int PhotoWidth { get { return pictureBoxPhoto.Width; } set { pictureBoxPhoto.Width = value; } }

        public int PhotoHeight { get { return pictureBoxPhoto.Height; } set { pictureBoxPhoto.Height = value; } }

        /// <summary>照片路径，设置即显示；空则清除</summary>
        public string PhotoPath { get { return photoPath; } set { ShowImage(value); } }

        public string PicAttach { get { return photoPath; } set { ShowImage(value); } }

        public void RefreshImage(string path)
        {
            ShowImage(path);
        }

        public void ShowImage(string path)
        {
            photoPath = path ?? "";
            // The image is detached from the box before it is disposed, so the box never holds a
            // disposed image.
            Image old = pictureBoxPhoto.Image;
            pictureBoxPhoto.Image = null;
            if (old != null) old.Dispose();
            // A null or empty path clears the picture and stops here; the getters then return "".
            if (photoPath.Length == 0) return;
            // Only a path that starts with "http" is loaded by URL; any other path such as
            // "\photos\a.jpg" is read from "D:\photos\a.jpg".
            if (photoPath.IndexOf("http") == 0)
            {
                pictureBoxPhoto.ImageLocation = photoPath;
                return;
            }
            try
            {
                // 读入内存后再显示，不占用照片文件；文件不存在时只显示背景
                using (Image image = Image.FromFile("D:" + photoPath))
                    pictureBoxPhoto.Image = new Bitmap(image);
            }
            catch (Exception)
            {
            }
        }
    }
}
