using ZENRARENControlLibrary.ZenraRenForms;
namespace JaldaLio.ZENRARENControls
{
    public class ZENRARENPatternItem : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public event System.Windows.Forms.MouseEventHandler lblMouseClick;
        public event System.Windows.Forms.MouseEventHandler ControlMouseDoubleClick;
        public event System.Windows.Forms.MouseEventHandler ImageMouseDown;
        public event System.Windows.Forms.MouseEventHandler ImageMouseUp;

        private object ibj_Info;

        public object Info
        {
            get { return ibj_Info; }
            set { ibj_Info = value; }
        }

        private object ibj_AreaModel;

        public object AreaModel
        {
            get { return ibj_AreaModel; }
            set { ibj_AreaModel = value; }
        }

        private object ibj_AreaInfoModel;

        public object AreaInfoModel
        {
            get { return ibj_AreaInfoModel; }
            set { ibj_AreaInfoModel = value; }
        }

        #region 重写属性

        [System.ComponentModel.Description("图片")]
        [System.ComponentModel.Category("TZX属性")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.Panel GetPictureBox
        {
            get { return this.palImage; }
        }

        [System.ComponentModel.Description("图片")]
        [System.ComponentModel.Category("TZX属性")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.Label GetLabel
        {
            get { return this.lblAreaName; }
        }

        [System.ComponentModel.Description("包间编码")]
        [System.ComponentModel.Category("TZX属性")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.Label GetlblName
        {
            get
            {
                return this.lblAreaName;
            }
        }

        [System.ComponentModel.Description("使用会员姓名")]
        [System.ComponentModel.Category("TZX属性")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.Label GetlblMemName
        {
            get
            {
                return this.lblMemName;
            }
        }

        [System.ComponentModel.Description("使用会员卡号")]
        [System.ComponentModel.Category("TZX属性")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.Label GetlblMemCard
        {
            get
            {
                return this.lblMemCard;
            }
        }

        [System.ComponentModel.Description("使用会员开始时间")]
        [System.ComponentModel.Category("TZX属性")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.Label GetlblStartTime
        {
            get
            {
                return this.lblStartTime;
            }
        }

        [System.ComponentModel.Description("使用会员开始文本")]
        [System.ComponentModel.Category("TZX属性")]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.Label GetlblStart
        {
            get
            {
                return this.lblStart;
            }
        }

        #endregion

        public ZENRARENPatternItem()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer |
            System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
            System.Windows.Forms.ControlStyles.UserPaint, true);
            this.palImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        }


        private void lblAreaName_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.lblMouseClick != null)
                this.lblMouseClick(this, e);
        }


        private void ZENRARENPatternItem_MouseEnter(object sender, System.EventArgs e)
        {
            System.Drawing.Pen P = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            this.CreateGraphics().DrawRectangle(P, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
        }

        private void ZENRARENPatternItem_MouseLeave(object sender, System.EventArgs e)
        {
            System.Drawing.Pen P = new System.Drawing.Pen(System.Drawing.Color.White, 1);
            this.CreateGraphics().DrawRectangle(P, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
        }

        private void lblAreaName_MouseLeave(object sender, System.EventArgs e)
        {
            this.ZENRARENPatternItem_MouseLeave(sender, e);
        }

        private void lblAreaName_MouseEnter(object sender, System.EventArgs e)
        {
            this.ZENRARENPatternItem_MouseEnter(sender, e);
        }

        private void pbImage_MouseLeave(object sender, System.EventArgs e)
        {
            this.ZENRARENPatternItem_MouseLeave(sender, e);
        }

        private void pbImage_MouseEnter(object sender, System.EventArgs e)
        {
            this.ZENRARENPatternItem_MouseEnter(sender, e);
        }

        private void pbImage_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.lblMouseClick != null)
                this.lblMouseClick(this, e);
        }

        private void pbImage_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ControlMouseDoubleClick != null)
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    this.ControlMouseDoubleClick(this, e);
        }

        private void lblAreaName_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ControlMouseDoubleClick != null)
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    this.ControlMouseDoubleClick(this, e);
        }


        private void pbImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ImageMouseDown != null)
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    this.ImageMouseDown(this, e);
        }

        private void pbImage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ImageMouseUp != null)
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    this.ImageMouseUp(this, e);
        }

        private void lblAreaName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                if (this.ImageMouseDown != null)
                    this.ImageMouseDown(this, e);
        }

        private void lblAreaName_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                if (this.ImageMouseUp != null)
                    this.ImageMouseUp(this, e);
        }

        //释放消息处理
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x14) // WM_ERASEBKGND
                return;
            base.WndProc(ref m);
        }
        //绘画
        private void palImage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        { 
           
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.palImage = new ZENRARENControlLibrary.ZenraRenForms.ZENRARENPanelItem();
            this.lblAreaName = new ZENRARENLable();
            this.lblStartTime = new ZENRARENLable();
            this.lblStart = new ZENRARENLable();
            this.lblEndTime = new ZENRARENLable();
            this.lblEnd = new ZENRARENLable();
            this.lblMemCard = new ZENRARENLable();
            this.lblMemName = new ZENRARENLable();
            this.palImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // palImage
            // 
            this.palImage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.palImage.Back = System.Drawing.Color.Empty;
            this.palImage.BackColor = System.Drawing.Color.Transparent;
            this.palImage.Controls.Add(this.lblEnd);
            this.palImage.Controls.Add(this.lblEndTime);
            this.palImage.Controls.Add(this.lblStart);
            this.palImage.Controls.Add(this.lblStartTime);
            this.palImage.Controls.Add(this.lblMemCard);
            this.palImage.Controls.Add(this.lblMemName);
            this.palImage.Controls.Add(this.lblAreaName);
            this.palImage.Location = new System.Drawing.Point(2, 3);
            this.palImage.MatrixRound = 8;
            this.palImage.Name = "palImage";
            this.palImage.Size = new System.Drawing.Size(145, 68);
            this.palImage.TabIndex = 2;
            this.palImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseClick);
            this.palImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDoubleClick);
            this.palImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDown);
            this.palImage.MouseEnter += new System.EventHandler(this.pbImage_MouseEnter);
            this.palImage.MouseLeave += new System.EventHandler(this.pbImage_MouseLeave);
            this.palImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseUp);
            this.palImage.Paint += new System.Windows.Forms.PaintEventHandler(this.palImage_Paint);
            // 
            // lblAreaName
            // 
            this.lblAreaName.AutoSize = true;
            this.lblAreaName.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaName.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAreaName.Location = new System.Drawing.Point(9, 4);
            this.lblAreaName.Name = "lblAreaName";
            this.lblAreaName.Size = new System.Drawing.Size(67, 14);
            this.lblAreaName.TabIndex = 0;
            this.lblAreaName.Text = "测试包间";
            this.lblAreaName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAreaName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAreaName_MouseClick);
            this.lblAreaName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblAreaName_MouseDoubleClick);
            this.lblAreaName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAreaName_MouseDown);
            this.lblAreaName.MouseEnter += new System.EventHandler(this.lblAreaName_MouseEnter);
            this.lblAreaName.MouseLeave += new System.EventHandler(this.lblAreaName_MouseLeave);
            this.lblAreaName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblAreaName_MouseUp);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.BackColor = System.Drawing.Color.Transparent;
            this.lblStartTime.Font = new System.Drawing.Font("SimSun", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStartTime.Location = new System.Drawing.Point(5, 52);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(15, 10);
            this.lblStartTime.TabIndex = 3;
            this.lblStartTime.Text = "sj";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.BackColor = System.Drawing.Color.Transparent;
            this.lblStart.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStart.Location = new System.Drawing.Point(5, 50);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(0, 12);
            this.lblStart.TabIndex = 4;
            this.lblStart.Visible = false;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTime.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndTime.Location = new System.Drawing.Point(12, 121);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(0, 12);
            this.lblEndTime.TabIndex = 5;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblEnd.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEnd.Location = new System.Drawing.Point(12, 102);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(0, 12);
            this.lblEnd.TabIndex = 6;
            // 
            // lblMemCard
            // 
            this.lblMemCard.AutoSize = true;
            this.lblMemCard.BackColor = System.Drawing.Color.Transparent;
            this.lblMemCard.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMemCard.Location = new System.Drawing.Point(5, 38);
            this.lblMemCard.Name = "lblMemCard";
            this.lblMemCard.Size = new System.Drawing.Size(11, 12);
            this.lblMemCard.TabIndex = 2;
            this.lblMemCard.Text = "2";
            // 
            // lblMemName
            // 
            this.lblMemName.AutoSize = true;
            this.lblMemName.BackColor = System.Drawing.Color.Transparent;
            this.lblMemName.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMemName.Location = new System.Drawing.Point(5, 22);
            this.lblMemName.Name = "lblMemName";
            this.lblMemName.Size = new System.Drawing.Size(11, 12);
            this.lblMemName.TabIndex = 1;
            this.lblMemName.Text = "1";
            // 
            // ZENRARENPatternItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.palImage);
            this.Name = "ZENRARENPatternItem";
            this.Size = new System.Drawing.Size(150, 72);
            this.MouseEnter += new System.EventHandler(this.ZENRARENPatternItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ZENRARENPatternItem_MouseLeave);
            this.palImage.ResumeLayout(false);
            this.palImage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ZENRARENControlLibrary.ZenraRenForms.ZENRARENPanelItem palImage;
        private ZENRARENLable lblAreaName;
        private ZENRARENLable lblMemName;
        private ZENRARENLable lblMemCard;
        private ZENRARENLable lblStartTime;
        private ZENRARENLable lblStart;
        private ZENRARENLable lblEnd;
        private ZENRARENLable lblEndTime;


    }
}
