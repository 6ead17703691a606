/*
 * Opens one or more rooms under a single new order and ties the order to a member card or to a
 * walk-in customer. On load, the room passed to the constructor is placed in the chosen list. A
 * background worker then looks up that room's class, and the progress handler fills the tree with
 * the class's other rooms whose status is 0. Double-clicks move rooms between the tree and the
 * list, and the member is picked through the search control, an IC card reader or the walk-in
 * checkbox, all feeding modelMemCard. The OK button checks the choices, builds a ModelAreaInfo,
 * calls AreaInfo.OpenArea, logs the result and, on success, raises UpdateEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using ZENRARENControlLibrary;
using JaldaLio.FormsMember;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common.HotKey;
using JaldaLio.Modules;
using JaldaLio.Controls;

namespace JaldaLio.frmPattern
{
    public class OpenArea : KeyShortcutForm
    {
        /// <summary>
        /// Member card currently chosen. Null means no member, which btnOK_Click treats as a
        /// walk-in sale. It is set only by UpdateMemberInfoe and reset to null by ClearMemberInfo
        /// and by checking the walk-in box.
        /// </summary>
        ModelMemCard modelMemCard = null;
        /// <summary>
        /// May be null. In that case the chosen list starts empty and the worker reports nothing,
        /// so the tree of available rooms stays empty.
        /// </summary>
        private ModelArea parArea = null;
        /// <summary>
        /// Raised only after a successful open, with the list of opened rooms and true.
        /// </summary>
        public event updateEventHandler UpdateEvent = null;     //更新订单信息的事件

        /// <summary>
        /// 开台: parArea is the station chosen on the board; the others of its hall can be added.
        /// </summary>
        public OpenArea(ModelArea parArea)
        {
            // Stored before InitializeComponent so that OpenArea_Load and the worker can read it
            // later.
            this.parArea = parArea;
            InitializeComponent();
        }

        /// <summary>
        /// The list and tree read this only at load and in the worker, so setting it after the form
        /// has loaded does not rebuild either of them.
        /// </summary>
        public ModelArea ParArea
        {
            get { return parArea; }
            set { parArea = value; }
        }

        /// <summary>
        /// 清空会员信息
        /// </summary>
        private void ClearMemberInfo()
        {
            // Besides blanking the labels, this drops the chosen member, so a later OK press takes
            // the walk-in branch. The visibility of panel1 is left as it is.
            searchMember.txtCardNumber.Clear();
            modelMemCard = null;
            lblMemName.Text = "";
            lbllevelName.Text = "";
            lblBalance.Text = "";
            lblMemPoint.Text = "";
            lblMobile.Text = "";
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenArea_Load(object sender, EventArgs e)
        {
            btnVerifyFingerCode.Visible = ZENRARENConfig.SysIsFinger;
            lblFingerInfo.Text = ZENRARENConfig.SysIsFinger ? "输入指纹请点击：" : "";
            ClearMemberInfo();

            // Without card printing, the checkbox is moved to 5 px right of the search control.
            // With the designer values Left 4 and Width 315, it lands at Left 324.
            if (!PrintCardConfig.EnablePrintCard)
            {
                chkIsTravelerMember.Left = searchMember.Left + searchMember.Width + 5;
            }
            chkIsTravelerMember.Visible = ZENRARENConfig.Order_AllowTravelerMem;

            // These strings must name properties of ComplexItemModel for the ListBox to show each
            // item's text.
            lbArea.ValueMember = "valueMember";
            lbArea.DisplayMember = "displayMember";   //可选包间ListBox的显示、内涵

            if (ParArea != null)         //把已经选择了的包间放到可供选择列表中去
            {
                // The ModelArea travels in Tag so that GetSelectedArea and the double-click
                // handlers can read it back. The shown text is the room code.
                ComplexItemModel cItem = new ComplexItemModel(ParArea.AreaCode, ParArea.ID);
                cItem.Tag = ParArea;
                lbArea.Items.Add(cItem);
            }

            // The designer sets Checked = true before it subscribes CheckedChanged, so the handler
            // is run once here to bring the labels and the search control in line with that
            // initial state.
            chkIsTravelerMember_CheckedChanged(sender, e);
            // DoWork reports progress only when ParArea is set and its class is found. Otherwise
            // the tree is never filled.
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 获取更新的包间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvArea_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only left double-clicks on room nodes count. The class root node carries a string
            // Tag and is ignored.
            if (e.Button != MouseButtons.Left) return;
            TreeNode node = e.Node;
            if (!(node.Tag is ModelArea))//如果不是包间
            {
                return;
            }
            ComplexItemModel cItem = new ComplexItemModel(node.Text, (node.Tag as ModelArea).ID);
            cItem.Tag = node.Tag as ModelArea;

            // The node is taken out of the tree as it enters the list, so a room shows in only one
            // of the two at a time.
            tvArea.Nodes.Remove(e.Node);
            lbArea.Items.Add(cItem);
        }

        /// <summary>
        /// 取消已选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbArea_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ComplexItemModel cItem = lbArea.SelectedItem as ComplexItemModel;
            if (cItem == null)
            {
                return;
            }
            ModelArea area = cItem.Tag as ModelArea;
            // Only top-level nodes are searched. Each class root's Tag is the class id as a
            // string, set in backgroundWorker_ProgressChanged, and that is what is compared here.
            // If no root matches, the item leaves the list and appears in neither view.
            foreach (TreeNode ct in tvArea.Nodes)
            {
                if (ct.Tag.ToString().Equals(area.AreaClassID.ToString()))
                {
                    TreeNode node = new TreeNode();
                    node.Tag = area;
                    node.Text = area.AreaCode;
                    ct.Nodes.Add(node);
                }
            }
            lbArea.Items.Remove(cItem);
        }

        /// <summary>
        /// 开台选择散客
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsTravelerMember_CheckedChanged(object sender, EventArgs e)
        {
            // Walk-in mode needs both the box checked and the config flag. When the flag is off,
            // checking the box only re-enables the search control.
            if (chkIsTravelerMember.Checked && ZENRARENConfig.Order_AllowTravelerMem)
            {
                searchMember.txtCardNumber.Clear();
                searchMember.Enabled = false;
                lblMemName.Text = "散客消费";
                lblBalance.Text = Common.StringConstant.moneyFormat;
                lbllevelName.Text = "无等级";
                lblMemPoint.Text = "0";
                // A null card is what makes btnOK_Click treat the order as a walk-in.
                modelMemCard = null;
            }
            else
            {
                searchMember.Enabled = true;
                lblMemName.Text = "";
                lblBalance.Text = Common.StringConstant.moneyFormat;
                lbllevelName.Text = "";
                lblMemPoint.Text = "";
            }
        }

        /// <summary>
        /// 充值成功后刷新会员信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rechargeMoney_RechargeSuccessEvent(object sender, EventArgs e)
        {
            // Asks the search control to look up the entered card again so that the balance shown
            // reflects the recharge. Nothing happens when no card number is entered.
            if (searchMember.txtCardNumber.Text != "")
            {
                searchMember.CardInputKeyDown();
            }
        }

        /// <summary>
        /// 获取选择项
        /// </summary>
        /// <returns></returns>
        public List<ModelArea> GetSelectedArea()
        {
            // A new list is returned on every call. Items whose Tag is not a ModelArea are
            // skipped, so the count can be lower than the number of list items.
            List<ModelArea> areaList = new List<ModelArea>();
            if (lbArea.Items.Count == 0)
            {
                return areaList;
            }
            // Every list item is expected to be a ComplexItemModel, because the cast happens in
            // the foreach.
            foreach (ComplexItemModel cItem in lbArea.Items)
            {
                ModelArea area = cItem.Tag as ModelArea;
                if (area != null)
                {
                    areaList.Add(area);
                }
            }
            return areaList;
        }

        /// <summary>
        /// 开台确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<ModelArea> areaList = new List<ModelArea>();
            areaList = GetSelectedArea();           //获取已选的包间
            // An empty selection returns silently, without a message.
            if (areaList.Count == 0)
            {
                return;
            }
            // A count below the list size means some item had no ModelArea in its Tag, so the
            // whole open is refused.
            if (areaList.Count != lbArea.Items.Count)
            {
                MessageBox.Show("要开台的包间数量与选中的包间数量不一致 请从新操作", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ModelAreaInfo modelAreaInfo = new ModelAreaInfo();//新建包间信息
            // The order code is created before the member checks, so a cancelled attempt discards
            // it and the next press makes a new one.
            modelAreaInfo.OrderCode = Common.OrderCode.CreateOrderCode();//订单单号
            // Because the deposit is fixed at 0, the balance check further down fires only for a
            // negative balance. For example, Money = -5 gives 0 > -5, which prompts a recharge.
            modelAreaInfo.Deposit = 0;//押金

            //判断散客
            if (modelMemCard == null)
            {
                // Walk-in sales need the config flag. Without it the user is sent back to the
                // member search.
                if (!ZENRARENConfig.Order_AllowTravelerMem)
                {
                    MessageBox.Show("请先选择会员，再进行消费");
                    searchMember.Focus();
                    return;
                }
                if (DialogResult.No == MessageBox.Show("尚未选择会员 将以散客进行消费 ,请确定"
                    , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                // Card id "0" together with the walk-in name marks the order as a walk-in.
                modelAreaInfo.CardID = "0";
                modelAreaInfo.MemName = "散客消费";
            }
            else//如果选择了会员
            {
                modelAreaInfo.CardID = modelMemCard.CardID;//会员卡号
                modelAreaInfo.MemName = modelMemCard.Name;//会员名称
                if (modelAreaInfo.Deposit > modelMemCard.Money)//检查余额是否满足押金
                {
                    if (DialogResult.Yes == MessageBox.Show("当前余额不足以支付押金,是否充值"
                    , "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                    {
                        RechargeMoney frm = new RechargeMoney(modelMemCard.ID);
                        frm.RechargeSuccessEvent += new EventHandler(rechargeMoney_RechargeSuccessEvent);
                        frm.ShowDialog();
                    }
                    // Returns whether or not a recharge was made. The user must press OK again,
                    // and by then the recharge handler has refreshed the member.
                    return;
                }
            }

            modelAreaInfo.StartTime = DateTime.Now;//开台时间 某天某时某分
            modelAreaInfo.Remark = txtRemark.Text.Trim();//备注
            // 0 is the state the existing comment calls opened.
            modelAreaInfo.State = 0;//包间状态 已开台

            AreaInfo areaInfoBll = new AreaInfo();

            // All chosen rooms are opened together under the one ModelAreaInfo. Only a bool comes
            // back.
            bool result = areaInfoBll.OpenArea(areaList, modelAreaInfo);//按组开台及订单信息

            if (result)//成功
            {
                string strArea = "";
                foreach (ModelArea area in areaList)
                {
                    // Builds text such as "A01,A02," (with a trailing comma) for the log entry.
                    strArea += area.AreaCode + ",";
                }

                if (modelMemCard != null)
                {
                    SystemLogManager.writeOperationLog("开台消费", JaldaLio.Common.ManagerType.ManagerOther, "会员：" + modelMemCard.Name + "，开台：" + strArea);
                }
                else
                {
                    SystemLogManager.writeOperationLog("开台消费", JaldaLio.Common.ManagerType.ManagerOther, "散客开台：" + strArea);
                }
                MessageBox.Show("开台成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Checked for null because the form may be shown without any subscriber.
                if (UpdateEvent != null)
                {
                    UpdateEvent(areaList, true);
                }
                this.Close();
            }
            else
            {
                // On failure the dialog stays open with its selections, so the user can retry.
                MessageBox.Show("开单失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 计算可供选择的包间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and only fetches the class. The tree is built in
            // backgroundWorker_ProgressChanged, which BackgroundWorker raises on the UI thread.
            // The value 1 is not read by that handler.
            if (ParArea != null)//同厅房的包间
            {
                ModelAreaClass areaClass = new AreaClass().GetAreaClassModelById(ParArea.AreaClassID);//获取厅房名称
                if (areaClass != null) backgroundWorker.ReportProgress(1, areaClass);
            }
        }

        /// <summary>
        /// 根据厅房ID获取所有可开台的包间
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="areaClassID"></param>
        private void getAllArea(TreeNode treeNode, int areaClassID)
        {
            // Called from the progress handler with the new class root node. A null or empty
            // result leaves the root without children.
            List<ModelArea> areaList = new Area().GetAreaListByAreaClassId(areaClassID);//获取厅房下的所有包间
            if (areaList == null)
            {
                return;
            }
            if (areaList.Count == 0)
            {
                return;
            }

            foreach (ModelArea area in areaList)
            {
                // The passed room is skipped because it already sits in the chosen list.
                if (ParArea != null && area.ID == ParArea.ID)
                {
                    continue;
                }
                // Only rooms with status 0 are offered.
                if (area.AreaStatus != 0)
                {
                    continue;
                }
                TreeNode node = new TreeNode();
                node.Tag = area;
                node.Text = area.AreaCode;
                treeNode.Nodes.Add(node);
            }

        }

        /// <summary>
        /// 在开台TreeView中显示厅房
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ModelAreaClass areaClass = e.UserState as ModelAreaClass;
            if (areaClass == null)
            {
                return;
            }
            // Cleared first so that a repeated report does not duplicate the class root.
            this.tvArea.Nodes.Clear();
            TreeNode node = new TreeNode();
            // The class id as a string is the key lbArea_MouseDoubleClick uses to find where a
            // removed room goes back.
            node.Tag = areaClass.Id.ToString();
            node.Text = areaClass.AreaName;
            getAllArea(node, areaClass.Id);
            this.tvArea.Nodes.Add(node);
            this.tvArea.ExpandAll();
        }

        /// <summary>
        /// 重写快捷键方法
        /// </summary>
        /// <param name="hotKeyID"></param>
        public override void ProcessHotkey(string hotKeyID)
        {
            // The base handler runs first. A null id then stops further handling.
            base.ProcessHotkey(hotKeyID);

            if (hotKeyID == null)
            {
                return;
            }
            // These ids match the values registered for F2, F3 and F4 in OpenArea_Activated.
            if (hotKeyID == "1020")
            {
                // With IC cards enabled, a reader window is opened and its read event fills the
                // card number. Otherwise the card text box is focused and selected for typing.
                if (ZENRARENConfig.Sys_UseICCard != 0)//如果IC卡启用
                {
                    JaldaLio.FormsMember.ICCardMgr ic = new JaldaLio.FormsMember.ICCardMgr();
                    ic.ICCardReaded += new FormsMember.ICCardReadDelegateFunction(ic_ICCardReaded);
                    ic.Show();
                }
                else
                {
                    searchMember.txtCardNumber.Focus();
                    searchMember.txtCardNumber.SelectAll();
                }
            }
            else if (hotKeyID == "1030")
            {
                searchMember.ShowMemberList();
            }
            else if (hotKeyID == "1040")
            {
                // Flipping Checked raises chkIsTravelerMember_CheckedChanged, which switches the
                // labels and the search control.
                this.chkIsTravelerMember.Checked = !this.chkIsTravelerMember.Checked;
            }
        }

        /// <summary>
        /// Puts the read card number into the search box and triggers the same lookup as a typed
        /// entry.
        /// </summary>
        public void ic_ICCardReaded(string cardID)
        {
            searchMember.txtCardNumber.Text = cardID;
            searchMember.CardInputKeyDown();
        }

        /// <summary>
        /// 激活窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenArea_Activated(object sender, EventArgs e)
        {
            // Registered on every activation, using the ids that ProcessHotkey compares as
            // strings.
            AddHotKey(this.Handle, 1020, KeyModifiers.None, Keys.F2);
            AddHotKey(this.Handle, 1030, KeyModifiers.None, Keys.F3);
            AddHotKey(this.Handle, 1040, KeyModifiers.None, Keys.F4);
        }

        /// <summary>
        /// A null selection is ignored and keeps any earlier member. The card is stored before the
        /// expiry check, and ClearMemberInfo resets it to null when the card is rejected.
        /// </summary>
        private void UpdateMemberInfoe(ModelMemCard selectedMemInfo)
        {
            if (selectedMemInfo == null)
            {
                return;
            }
            this.modelMemCard = selectedMemInfo;

            // A card counts as expired when IsPast is 1 and PastTime is now or earlier. For
            // example, a PastTime of yesterday is rejected.
            if (modelMemCard.IsPast == 1 && modelMemCard.PastTime <= DateTime.Now)//如果会员过期 根据控制有效期是否控制消费
            {
                // Only a card still in the Normal state has its state written as 1.
                if (modelMemCard.State == Common.CardState.Normal)
                {
                    new MemCard().UpdateState(modelMemCard.ID, 1);
                }
                ClearMemberInfo();
                MessageBox.Show("对不起,此会员卡有效期限已过,无法进行消费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                searchMember.CardID = "";
                return;
            }

            // Reached only for a card that has not expired. The member panel is shown and filled
            // from the card.
            panel1.Visible = true;
            this.lblMemName.Text = this.modelMemCard.Name;
            this.lblBalance.Text = this.modelMemCard.Money.ToString(StringConstant.moneyFormat);
            this.lblMobile.Text = this.modelMemCard.Mobile;
            this.lbllevelName.Text = Program.LevelIDToName(this.modelMemCard.LevelID);
            this.lblMemPoint.Text = this.modelMemCard.Point.ToString();
        }

        /// <summary>
        /// Wired to the search control's member-selected event in InitializeComponent.
        /// </summary>
        void searchMember_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            UpdateMemberInfoe(selectedMemInfo);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the timer, which was created inside that
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码


        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbArea = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tvArea = new System.Windows.Forms.TreeView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnVerifyFingerCode = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.searchMember = new JaldaLio.Controls.ZenrarenSearchMember();
            this.lblFingerInfo = new System.Windows.Forms.Label();
            this.chkIsTravelerMember = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMobile = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMemPoint = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lbllevelName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblMemName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemark = new ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.buttonX1 = new ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx();
            this.panelEx1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupBox2);
            this.panelEx1.Controls.Add(this.groupBox1);
            this.panelEx1.Controls.Add(this.groupBox3);
            this.panelEx1.Controls.Add(this.btnOK);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(588, 436);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.lbArea);
            this.groupBox2.Location = new System.Drawing.Point(315, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(259, 117);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "开台包间";
            // 
            // lbArea
            // 
            this.lbArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbArea.FormattingEnabled = true;
            this.lbArea.ItemHeight = 20;
            this.lbArea.Location = new System.Drawing.Point(3, 22);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(253, 92);
            this.lbArea.TabIndex = 1;
            this.lbArea.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbArea_MouseDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.tvArea);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 117);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "可供包间";
            // 
            // tvArea
            // 
            this.tvArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvArea.Location = new System.Drawing.Point(3, 22);
            this.tvArea.Name = "tvArea";
            this.tvArea.Size = new System.Drawing.Size(253, 92);
            this.tvArea.TabIndex = 0;
            this.tvArea.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvArea_NodeMouseDoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.btnVerifyFingerCode);
            this.groupBox3.Controls.Add(this.searchMember);
            this.groupBox3.Controls.Add(this.lblFingerInfo);
            this.groupBox3.Controls.Add(this.chkIsTravelerMember);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.txtRemark);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(12, 135);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(562, 237);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "开单信息";
            // 
            // btnVerifyFingerCode
            // 
            this.btnVerifyFingerCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVerifyFingerCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnVerifyFingerCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnVerifyFingerCode.ForeColor = System.Drawing.Color.White;
            this.btnVerifyFingerCode.ImageTextSpace = 5;
            this.btnVerifyFingerCode.Location = new System.Drawing.Point(453, 20);
            this.btnVerifyFingerCode.Name = "btnVerifyFingerCode";
            this.btnVerifyFingerCode.Size = new System.Drawing.Size(64, 36);
            this.btnVerifyFingerCode.TabIndex = 5;
            this.btnVerifyFingerCode.Text = "验证指纹";
            // 
            // searchMember
            // 
            this.searchMember.BackColor = System.Drawing.Color.Transparent;
            this.searchMember.CardID = "";
            this.searchMember.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.searchMember.IsSmallControl = true;
            this.searchMember.Location = new System.Drawing.Point(4, 22);
            this.searchMember.Margin = new System.Windows.Forms.Padding(0);
            this.searchMember.MemberCardNumber = 0;
            this.searchMember.Name = "searchMember";
            this.searchMember.Padding = new System.Windows.Forms.Padding(1);
            this.searchMember.Size = new System.Drawing.Size(315, 33);
            this.searchMember.TabIndex = 1018;
            this.searchMember.EventMemberSelected += new JaldaLio.Controls.EventMemberSelectedHandler(this.searchMember_EventMemberSelected);
            // 
            // lblFingerInfo
            // 
            this.lblFingerInfo.AutoSize = true;
            this.lblFingerInfo.ForeColor = System.Drawing.Color.Red;
            this.lblFingerInfo.Location = new System.Drawing.Point(337, 54);
            this.lblFingerInfo.Name = "lblFingerInfo";
            this.lblFingerInfo.Size = new System.Drawing.Size(95, 20);
            this.lblFingerInfo.TabIndex = 1017;
            this.lblFingerInfo.Text = "lblFingerinfo";
            // 
            // chkIsTravelerMember
            // 
            this.chkIsTravelerMember.AutoSize = true;
            this.chkIsTravelerMember.Checked = true;
            this.chkIsTravelerMember.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsTravelerMember.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsTravelerMember.Location = new System.Drawing.Point(322, 26);
            this.chkIsTravelerMember.Name = "chkIsTravelerMember";
            this.chkIsTravelerMember.Size = new System.Drawing.Size(121, 25);
            this.chkIsTravelerMember.TabIndex = 9;
            this.chkIsTravelerMember.Text = "散客消费(F4)";
            this.chkIsTravelerMember.UseVisualStyleBackColor = true;
            this.chkIsTravelerMember.CheckedChanged += new System.EventHandler(this.chkIsTravelerMember_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMobile);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblMemPoint);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblBalance);
            this.panel1.Controls.Add(this.lbllevelName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblMemName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(16, 77);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 69);
            this.panel1.TabIndex = 8;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(257, 36);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(56, 20);
            this.lblMobile.TabIndex = 23;
            this.lblMobile.Text = "mobile";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(172, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 22;
            this.label6.Text = "手机号码：";
            // 
            // lblMemPoint
            // 
            this.lblMemPoint.AutoSize = true;
            this.lblMemPoint.Location = new System.Drawing.Point(427, 11);
            this.lblMemPoint.Name = "lblMemPoint";
            this.lblMemPoint.Size = new System.Drawing.Size(45, 20);
            this.lblMemPoint.TabIndex = 21;
            this.lblMemPoint.Text = "point";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(342, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 20;
            this.label4.Text = "当前积分：";
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(257, 11);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(55, 20);
            this.lblBalance.TabIndex = 19;
            this.lblBalance.Text = "money";
            // 
            // lbllevelName
            // 
            this.lbllevelName.AutoSize = true;
            this.lbllevelName.Location = new System.Drawing.Point(92, 36);
            this.lbllevelName.Name = "lbllevelName";
            this.lbllevelName.Size = new System.Drawing.Size(40, 20);
            this.lbllevelName.TabIndex = 17;
            this.lbllevelName.Text = "level";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 16;
            this.label5.Text = "会员类别：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(172, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 18;
            this.label7.Text = "会员余额：";
            // 
            // lblMemName
            // 
            this.lblMemName.AutoSize = true;
            this.lblMemName.Location = new System.Drawing.Point(92, 11);
            this.lblMemName.Name = "lblMemName";
            this.lblMemName.Size = new System.Drawing.Size(47, 20);
            this.lblMemName.TabIndex = 15;
            this.lblMemName.Text = "name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "会员姓名：";
            // 
            // txtRemark
            // 
            this.txtRemark.BorderColor = System.Drawing.Color.DimGray;
            this.txtRemark.HasBorder = true;
            this.txtRemark.ItemHeight = 0;
            this.txtRemark.Location = new System.Drawing.Point(104, 152);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.NullText = "";
            this.txtRemark.NullTextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.NullTextForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtRemark.Size = new System.Drawing.Size(442, 79);
            this.txtRemark.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 155);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "开台备注：";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.ImageTextSpace = 5;
            this.btnOK.Location = new System.Drawing.Point(353, 385);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(102, 40);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(79, 153, 215);
            this.buttonX1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.ForeColor = System.Drawing.Color.White;
            this.buttonX1.ImageTextSpace = 5;
            this.buttonX1.Location = new System.Drawing.Point(465, 385);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(102, 40);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "退出";
            // 
            // OpenArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 436);
            this.Controls.Add(this.panelEx1);
            this.Name = "OpenArea";
            this.Text = "开台";
            this.Activated += new System.EventHandler(this.OpenArea_Activated);
            this.Load += new System.EventHandler(this.OpenArea_Load);
            this.panelEx1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container owning the components created with it, here the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Rooms chosen for opening. Each item is a ComplexItemModel holding a ModelArea in Tag.
        /// </summary>
        private System.Windows.Forms.ListBox lbArea;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Available rooms: one class root with one child node per status-0 room.
        /// </summary>
        private System.Windows.Forms.TreeView tvArea;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblFingerInfo;
        private System.Windows.Forms.CheckBox chkIsTravelerMember;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblMemPoint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lbllevelName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblMemName;
        private System.Windows.Forms.Label label1;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx txtRemark;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Source of the member selection, through its card text box, its lookup and its
        /// member-selected event.
        /// </summary>
        private Controls.ZenrarenSearchMember searchMember;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnOK;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnVerifyFingerCode;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// WorkerReportsProgress is set to true in InitializeComponent. Without it, ReportProgress
        /// in DoWork would throw InvalidOperationException.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
