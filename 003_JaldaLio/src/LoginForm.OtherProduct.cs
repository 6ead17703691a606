/*
 * Sets up the login window's look and its text from the current login settings. The constructor
 * styles the user and password boxes, the login and cancel buttons, the background panel and the
 * waiting progress control. It also builds the connection-failure message from the server address
 * and name. On load, the form refreshes the version and server-address labels through InitListData
 * and then shrinks its client area. The settings button opens a dialog and refreshes the same
 * labels when it returns OK. ReleasForm stops myThread if it is still running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

using TZXDMSV3;
using ZENRARENCommonFunction;

namespace JaldaLio
{
    public partial class LoginForm : Form
    {
        #region --变量--

        /// <summary>
        /// 启动进度条中上面的字体
        /// </summary>
        private string strStartText = "正在启动平台...";

        /// <summary>
        /// 启动进度条中下面的字体
        /// </summary>
        private string strProgressText = ""; 
        
        /// <summary>
        /// 进度条数值
        /// </summary>
        private int iStartNum = 0;

        

        /// <summary>
        /// Filled once in the constructor from the server address and name. With address A and name
        /// B it becomes "\"A--B\"连接失败！\nExitCode：", ending in the ExitCode label.
        /// </summary>
        private string STR_LoadFailure = "";

        /// <summary>
        /// Reads and writes ClsLocalLogInf.CurWindowLogInf directly, so this form holds no copy of
        /// its own. The getter throws InvalidCastException if the stored object is not a
        /// ClsReadLoginInf, and returns null if nothing is stored.
        /// </summary>
        ClsReadLoginInf LoginInfo
        {
            get { return (ClsReadLoginInf)ClsLocalLogInf.CurWindowLogInf; }
            set { ClsLocalLogInf.CurWindowLogInf = value; }
        }

        #endregion

        #region --构造方法--

        public LoginForm() 
        {
            InitializeComponent(); 

            // This runs again in LoginForm_Load, so sizing happens both at construction and when
            // the form loads.
            CommonCtrl.IControlFormCtrl.SetControlSize(this); 

            #region --登录界面--

            this.TeBthepass.PasswordChar = '*';
            this.TeBthename.NullText = "用户";

            this.TeBthename.NullTextFont = new Font("微软雅黑", 7F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.TeBthename.NullTextForeColor = System.Drawing.Color.White;
            this.TeBthepass.NullTextFont = new Font("微软雅黑", 7F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.TeBthepass.NullTextForeColor = System.Drawing.Color.White;

            this.TeBthename.RightIcon = ((System.Drawing.Bitmap)(JaldaLio.Properties.Resources.Clear));
            this.TeBthename.ReadOnly = false;
            this.TeBthename.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TeBthename.SelectedText = "";
            this.TeBthename.SelectionLength = 0;
            this.TeBthename.SelectionStart = 0;
            // Both boxes are given the same 190x24 size.
            this.TeBthename.Size = new System.Drawing.Size(190, 24);
            // TabIndex 0 here and 1 on the password box, so Tab moves from the user name to the
            // password.
            this.TeBthename.TabIndex = 0;
            this.TeBthename.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TeBthename.TextValue = "";

            this.TeBthepass.RightIcon = ((System.Drawing.Bitmap)(JaldaLio.Properties.Resources.Clear));
            this.TeBthepass.ReadOnly = false;
            this.TeBthepass.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TeBthepass.SelectedText = "";
            this.TeBthepass.SelectionLength = 0;
            this.TeBthepass.SelectionStart = 0;
            this.TeBthepass.Size = new System.Drawing.Size(190, 24);
            this.TeBthepass.TabIndex = 1;
            this.TeBthepass.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TeBthepass.TextValue = "";

            #endregion

            this.tt_SetAllInfo.SetToolTip(this.btn_SetAllInf, "设置");
            this.btn_SetAllInf.Click += new EventHandler(btn_SetAllInf_Click);

            this.LaVersion_login.AutoSize = true;

            this.ButLogin.BaseColor = ButtonColorTable.BackBlue;
            this.ButLogin.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.ButLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.RoyalBlue;
            this.ButLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.ButLogin.HasArrow = false;
            this.ButLogin.ImageTextSpace = 10;
            this.ButLogin.Radius = 5;
            this.ButLogin.Tip = "";
            this.ButLogin.TipColor = System.Drawing.Color.Red;
            this.ButLogin.UseVisualStyleBackColor = true;

            this.ButCancel.BaseColor = ButtonColorTable.BackBlue;
            this.ButCancel.FlatAppearance.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.ButCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.RoyalBlue;
            this.ButCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.ButCancel.HasArrow = false;
            this.ButCancel.ImageTextSpace = 10;
            this.ButCancel.Radius = 5;
            this.ButCancel.Tip = "";
            this.ButCancel.TipColor = System.Drawing.Color.Red;
            this.ButCancel.UseVisualStyleBackColor = true;

            // The path is built from Application.StartupPath, so the image is found next to the
            // program and not in the current working directory.
            pictureBox1.Image = CommonCtrl.CmStream.ByteToImage(CommonFileFuncs.ReadFile(Path.Combine(Application.StartupPath, "share/Imgs/login/load01.gif")));

            // LoginInfo must already hold a ClsReadLoginInf when the form is constructed, or this
            // line fails on the null or cast before the form exists.
            this.STR_LoadFailure = "\"" + LoginInfo.StrServerAddr + "--" + LoginInfo.StrServerName + "\"" + "连接失败！" + "\nExitCode：";

            // 背景图片
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            // Adding the waiting label and progress control to panelEx1 makes them its children,
            // so they are drawn over its background image.
            panelEx1.Controls.Add(this.CPLoginWait);
            panelEx1.Controls.Add(this.LaWaiting);
            // Fill makes the panel cover the whole client area, whatever size the form later
            // takes.
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Style.BackColor1.Color = SystemColors.ControlDarkDark;
            panelEx1.Style.BackColor2.Color = SystemColors.ControlDarkDark;
            panelEx1.Style.BackgroundImage = JaldaLio.Properties.Resources.Login_bk;
            panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            panelEx1.Style.BorderColor.Color = SystemColors.ControlDarkDark;
            panelEx1.Style.ForeColor.Color = System.Drawing.Color.White;
            panelEx1.Style.GradientAngle = -90;

            // 等待界面

            LaWaiting.ForeColor = Color.Blue;

            // An alpha of 0 makes any background image of the progress control fully transparent.
            CPLoginWait.BackgroundStyle.BackgroundImageAlpha = ((byte)(0));
            CPLoginWait.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            CPLoginWait.FocusCuesEnabled = false;
            CPLoginWait.ProgressColor = Color.White;
            CPLoginWait.ProgressTextColor = Color.SeaShell;
            CPLoginWait.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // The progress control starts at 0 each time the form is built.
            CPLoginWait.Value = 0;
        }

        #endregion

        #region --变量--
        private DevComponents.DotNetBar.MetroAppForm metroFormMain;
        #endregion 
        
        #region --初始化窗口--

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            // Sizes the controls again at load time, after the constructor has already done it
            // once.
            CommonCtrl.IControlFormCtrl.SetControlSize(this); 

            // Fills the version and server-address labels from LoginInfo as they stand when the
            // form loads.
            InitListData();

            #region ***** 最小窗体闪屏处理 *****
            metroFormMain = new DevComponents.DotNetBar.MetroAppForm();
            metroFormMain.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            // The client area is set to 120x120 last, after the scaling and layout settings above
            // have been applied.
            this.ClientSize = new System.Drawing.Size(120, 120);
            #endregion ***** 最小窗体闪屏处理 *****
        }

        /// <summary>
        /// 窗体大小变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginForm_Resize(object sender, EventArgs e)
        {
            // Centers the panel horizontally on each resize. With a client width of 400 and a
            // panel width of 190, Left becomes 105, and integer division drops any odd half pixel.
            pnToidFinger.Left = (this.ClientSize.Width - this.pnToidFinger.Width) / 2;
        }

        #endregion

        #region --设置--

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_SetAllInf_Click(object sender, EventArgs e)
        {
            SetNetOrDatabase snf = new SetNetOrDatabase();
            // The labels are refreshed only on OK, so cancelling the dialog leaves them showing
            // the earlier settings.
            if (snf.ShowDialog() == DialogResult.OK)
            {
                InitListData();
            }
        }

        #endregion
        /// <summary>
        /// 退出时释放打开的线程
        /// </summary>
        public void ReleasForm()
        {
            // The thread is only stopped when it exists and is still running, so a thread that has
            // already finished is just dropped.
            if (myThread != null && myThread.IsAlive)
            {
                myThread.Interrupt();
                myThread.Abort();
            }

            // Clearing the reference makes a second call skip the stop step.
            myThread = null;
        }

        public void InitListData()
        {
            // With StrSoftName "X" and StrSoftVersion "1.2", the label reads "软件名称:X v1.2".
            this.lblSoftVersion.Text = "软件名称:" + (LoginInfo.StrSoftName + " v" + LoginInfo.StrSoftVersion);
            this.lblIPABC.Text = LoginInfo.ABCServerAddr;
        }

    }
}
