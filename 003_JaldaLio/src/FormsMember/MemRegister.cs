/*
 * Lets a user register a member and set the member's photo, keeping fingerprint data, count items,
 * reminders and a refresh handler that other code attaches through MemListRefresh. A right-click
 * on the photo box opens a menu whose three items share one handler that dispatches on the item's
 * name: load from a file, take a picture through a camera window, or paste a bitmap from the
 * clipboard. Photos chosen from a file are copied into D:\UserFace under a timestamp name. In both
 * the file and camera cases labPhoto keeps the path without its drive letter, and the picture box
 * loads it with "D:" put in front.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ZENRARENCommonFunction.Log;
using JaldaLio.CysaLix.Model;
using JaldaLio.SystemManager;
using JaldaLio.Modules;
using static JaldaLio.Modules.FingerReaderManager;
/******************************************************************
** 描述: 登记会员
******************************************************************/
namespace JaldaLio.FormsMember
{
    public partial class MemRegister : KeyShortcutForm
    {
        /// <summary>
        /// The day whose promotions the 会员充值 tab offers: today, as in the recharge window.
        /// </summary>
        public DateTime ActDate = DateTime.Now;
        private string fingerprintFirstData = "";
        private string fingerprintSecondData = "";
        private string fingerprintThirdData = "";
        public int m_currentMemberID = 0;                               //新建会员的ID：用来作为外键插入到安排计划中，因为每个安排计划是属于一个会员的

        private ModelMemCard m_currentModelMemCardInfo = null;          //外部传入的默认的会员对象（从参照会员处）

        private List<TempCountInfo> m_countInfoList = new List<TempCountInfo>();         //本地的计次项目对象
        private RefreshHandler m_refreshHandler;                        //会员登记，修改成功之后触发
        
        private byte[] byteFingerCode;       //会员指纹码       

        private string activityDiscount;
        private ModelActivityRule selectedActivityRule;
        private ModelActivityRule modelActivityRule_1;
        /// <summary>
        ///外部传入的会员对象
        /// </summary>
        public ModelMemCard currentMemberInfo
        {
            set { m_currentModelMemCardInfo = value; }
            get { return m_currentModelMemCardInfo; }
        }
        



        //会员到达提醒
        private List<TempRemind> m_remindList = new List<TempRemind>();
        /// <summary>
        /// Each accessor reads the current delegate, builds the combined or reduced list, and swaps
        /// it in with CompareExchange only if the field still holds the value it read. If another
        /// thread changed the field in between, the loop retries with the newer value, so
        /// concurrent subscribe and unsubscribe calls do not drop each other's handlers.
        /// </summary>
        public event RefreshHandler MemListRefresh
        {
            add
            {
                RefreshHandler refreshHandler = this.m_refreshHandler;
                RefreshHandler refreshHandler2;
                do
                {
                    refreshHandler2 = refreshHandler;
                    RefreshHandler value2 = (RefreshHandler)Delegate.Combine(refreshHandler2, value);
                    refreshHandler = Interlocked.CompareExchange<RefreshHandler>(ref this.m_refreshHandler, value2, refreshHandler2);
                }
                while (refreshHandler != refreshHandler2);
            }
            remove
            {
                RefreshHandler refreshHandler = this.m_refreshHandler;
                RefreshHandler refreshHandler2;
                do
                {
                    refreshHandler2 = refreshHandler;
                    RefreshHandler value2 = (RefreshHandler)Delegate.Remove(refreshHandler2, value);
                    refreshHandler = Interlocked.CompareExchange<RefreshHandler>(ref this.m_refreshHandler, value2, refreshHandler2);
                }
                while (refreshHandler != refreshHandler2);
            }
        }


        /// <summary>
        /// 指纹录入回调
        /// </summary>
        private FingerprintCollectionCompleteDelegate callback;


        /// <summary>
        /// 计次方式数据源
        /// </summary>
        private List<TempCountInfo> countModeList;

        private System.ComponentModel.IContainer components;


        public MemRegister()
        {
            // Builds the designer controls; the photo handlers below use pictureBoxMemberPhoto,
            // labPhoto and the menus, so this must run first.
            InitializeComponent();
        }



        #region WebcamImageform event

        /// <summary>
        /// PictureBox的鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox_photo_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens the photo menu; other clicks do nothing here.
            if (e.Button == MouseButtons.Right)
            {
                Point pos = new Point();
                // Cursor.Position is in screen coordinates, so it is converted to the picture
                // box's client coordinates so the menu appears under the pointer.
                pos = pictureBoxMemberPhoto.PointToClient(Cursor.Position);
                contextMenuStrip_Photo.Show(pictureBoxMemberPhoto, pos);
            }
        }

        private void OnCameraPhotoSelected(string photoPath)
        {
            // The path received is shown with "D:" put in front, while the label stores it without
            // the drive, as the file-copy path does.
            pictureBoxMemberPhoto.ImageLocation = "D:" + photoPath;
            labPhoto.Text = photoPath;
        }
        /// <summary>
        /// 头像拍照,内存快捷菜单，鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_FromFile_Click(object sender, EventArgs e)
        {
            // All three menu items route here and are told apart only by their Name; a name not
            // listed falls to default and does nothing.
            switch ((sender as ToolStripMenuItem).Name)
            {

                case "ToolStripMenuItem_FromFile":
                    try
                    {
                        // Only opens the dialog; the format check and the copy happen in
                        // openImageFileDialog_FileOk, and any exception raised here is ignored.
                        openImageFileDialog.ShowDialog();
                    }
                    catch
                    { 
                    }
                    break;
                case "ToolStripMenuItem_FromCamera":
                    // The using block disposes the camera window once its modal dialog closes; the
                    // subscription makes OnCameraPhotoSelected run when a photo is picked there.
                    using (CameraNew cameraNew = new CameraNew())
                    {
                        cameraNew.CameraPhotoSelectedNew += new CameraPhotoSelectedNewHandler(this.OnCameraPhotoSelected);
                        cameraNew.ShowDialog();
                    }
                    break;
                case "ToolStripMenuItem_FromClipBoard":
                        System.Windows.Forms.IDataObject iDataObject;
                        iDataObject = System.Windows.Forms.Clipboard.GetDataObject();
                        // Only bitmap data is accepted; it is scaled to the picture box's size,
                        // and the label gets the marker "clipboard" because no file path exists.
                        if (iDataObject.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap))
                        {
                            pictureBoxMemberPhoto.Image =
                                ((System.Drawing.Image)
                                iDataObject.GetData(System.Windows.Forms.DataFormats.Bitmap)).GetThumbnailImage(pictureBoxMemberPhoto.Width, pictureBoxMemberPhoto.Height, null, IntPtr.Zero);
                            labPhoto.Text = "clipboard";
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("当前剪贴板无图像,您可以使用QQ或者旺旺或者其他的\n截图工具截图之后,点击此菜单即可完成对图像的截取.",
                                "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    break;
                default: break;
            }
           
        }

        /// <summary>
        /// 打开图片文件窗口的确定按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openImageFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The extension is the text after the last dot. For "face.JPG" it is "JPG", which is
            // accepted as "jpg" but kept as "JPG" in the new name. A name with no dot gives index
            // 0, so the whole name becomes the extension and is rejected.
            string strFileExt = openImageFileDialog.FileName.Substring(openImageFileDialog.FileName.LastIndexOf(".") + 1);
            string destFileName;
            switch (strFileExt.ToLower())
            {
                case "jpg":
                case "png":
                case "gif":
                case "bmp":
                    // The name is 14 digits (two-digit year, month, day, hour, minute, second,
                    // hundredths) plus the original extension, and the path leaves out the drive.
                    destFileName = @"\UserFace\" + DateTime.Now.ToString("yyMMddHHmmssff") + "." + strFileExt;
                    break;
                default:
                    MessageBox.Show("请选择正确的图片格式,支持jpg、png、gif、bmp图片!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // Cancelling keeps the dialog open so the user can pick another file.
                    e.Cancel = true;
                    return;
            }
            try
            {
                // The folder is created first so File.Copy has a target directory.
                if (!System.IO.Directory.Exists(@"D:\UserFace\"))
                {
                    System.IO.Directory.CreateDirectory(@"D:\UserFace\");
                }
                // File.Copy without overwrite throws if the target already exists. This and any
                // other copy error is only logged.
                File.Copy(openImageFileDialog.FileName, "D:" + destFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(typeof(MemRegister), "设置会员照片,复制本地文件时出错: " + ex.Message);
            }
            pictureBoxMemberPhoto.ImageLocation = "D:" + destFileName;
            labPhoto.Text = destFileName;
        }

        #endregion

    }
}
