/*
 * Provides a dialog for adding or editing one promotion rule, built from a title, a rule XML text
 * and a deadline chosen by one of three radio buttons. BindActivity fills a checked list with
 * rules of one append type, and SetActivityRule loads an existing rule into the controls.
 * SetReadOnly runs after construction for new rules, on radio changes and after loading. It shows
 * the deadline controls that match the checked radio and rewrites the rule XML through
 * UpdateActivityData so the XML records that choice. GetActivityRule validates the controls and
 * builds a new model from them. The OK button closes the dialog with DialogResult.OK and then
 * raises ActivityAddedOrEdited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

using JaldaLio;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.FormsProduct;
using JaldaLio.CysaLix.Model;
using QuadeLio.BLL;
using QuadeLio.LunarCalendar;

namespace JaldaLio.SystemManager
{
    /// <summary>
    /// 添加或编辑 - 促销方式
    /// </summary>
    public partial class PromotionsAppend : KeyShortcutForm
    {

        #region 事件

        /// <summary>
        /// 促销方式添加或编辑完成
        /// </summary>
        /// <param name="Msg"></param>
        public delegate void ActivityAddedOrEditedHandler(string Msg);

        /// <summary>
        /// 促销方式添加或编辑完成
        /// </summary>
        public event ActivityAddedOrEditedHandler ActivityAddedOrEdited;

        #endregion


        #region 变量声明

        /// <summary>
        /// 是否为修改状态
        /// </summary>
        private bool _isEdited = false;

        #endregion


        #region 构造和初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public PromotionsAppend(bool isEdited)
        {
            InitializeComponent();
            
            // The range pickers use DataConvert.DotNetDateFormat, the same format GetActivityRule
            // uses to write the "from~to" deadline, so saved and loaded ranges match.
            this.dtpFrom.CustomFormat = DataConvert.DotNetDateFormat;
            this.dtpTo.CustomFormat = DataConvert.DotNetDateFormat;
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            // A new rule gets a default range that runs from now to one month from now.
            this.dtpTo.Value = DateTime.Now.AddMonths(1);
            
            this._isEdited = isEdited;
            // 设置界面文字
            this.SetTitle();
        }

        /// <summary>
        /// 设置窗口标题
        /// </summary>
        private void SetTitle()
        {
            if (_isEdited)
            { this.Text = Application.ProductName + "促销方式修改"; }
            else
            {
                // Only new rules refresh the XML and control visibility here; in edit mode that
                // happens at the end of SetActivityRule.
                this.Text = Application.ProductName + "添加促销方式修改";

                // 设置能否操作
                this.SetReadOnly();
            }
        }

        #endregion


        #region 控件事件

        /// <summary>
        /// 选择 - 活动方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbActivity_CheckedChanged(object sender, EventArgs e)
        {
            this.SetReadOnly();
        }

        #endregion


        #region 业务方法

        /// <summary>
        /// 绑定活动方式
        /// </summary>
        /// <param name="Type"></param>
        public void BindActivity(List<ModelActivityRule> Rule, int Type)
        {
            // A null list returns before Clear, so the items already in the list stay.
            if (Rule == null) return;

            this.clbActivityRule.Items.Clear();
            foreach (ModelActivityRule InfoRule in Rule)
            {
                // 过滤活动类型
                if (InfoRule.AppendType != Type) continue;
                // Both the text and the value are the rule title, and Tag keeps the whole rule so
                // AppendType and GetRuleTitle can cast it back.
                ComplexItemModel objItem = new ComplexItemModel();
                objItem.Text = InfoRule.Title;
                objItem.ValueMember = InfoRule.Title;
                objItem.Tag = InfoRule;
                this.clbActivityRule.Items.Add(objItem);
            }
        }

        /// <summary>
        /// 赋值促销方式
        /// </summary>
        /// <param name="ModelActivityRule"></param>
        public void SetActivityRule(ModelActivityRule ModelActivityRule)
        {
            // A null model shows an error and leaves every control unchanged.
            if (ModelActivityRule == null)
            {
                ErrorHint.Prompt("赋值促销方式模型出错。");
                return;
            }

            this.txtTitle.Text = ModelActivityRule.Title;
            
            // Only 1, 2 and 3 check a radio; any other DeadlineType leaves the radios as they are.
            if (ModelActivityRule.DeadlineType == 1)
            { rbNumber.Checked = true; }
            else if (ModelActivityRule.DeadlineType == 2)
            { rbHoliday.Checked = true; }
            else if (ModelActivityRule.DeadlineType == 3)
            { rbCustom.Checked = true; }

            // The combo gets the raw deadline whatever the type, so it is only meaningful for
            // holiday rules.
            this.cbHoliday.Text = ModelActivityRule.Deadline;

            if (!string.IsNullOrEmpty(ModelActivityRule.Deadline) && ModelActivityRule.DeadlineType == 3)
            {
                char[] ChsDate = new char[] { '月', '日' };
                // This reverses the custom format written by GetActivityRule: "3月15日 00:00:00"
                // splits on 月 and 日 into "3", "15" and " 00:00:00", which gives "3-15".
                string[] DateVal = ModelActivityRule.Deadline.Split(ChsDate);
                string Date = string.Format("{0}-{1}", DateVal[0], DateVal[1]);
                // The picker changes only when the validator accepts the rebuilt text; otherwise
                // it keeps its current value.
                if (FormValidate.IsDateTime(Date)) this.dtpSelect.Value = DateTime.Parse(Date);
            }

            // A "from~to" range gives each picker its own end; other deadline text gives both ends
            // the same converted value.
            string[] Range = string.IsNullOrEmpty(ModelActivityRule.Deadline) ? new string[] { ModelActivityRule.Deadline } : ModelActivityRule.Deadline.Split('~');
            this.dtpFrom.Value = BelleRa.ZENRARENConvert.DateTimeConvert(Range[0]);
            this.dtpTo.Value = BelleRa.ZENRARENConvert.DateTimeConvert(Range[Range.Length - 1]);

            // Runs last so the rule XML and the visible controls follow the radio that was just
            // checked.
            this.SetReadOnly();
        }

        /// <summary>
        /// 设置只读
        /// </summary>
        private void SetReadOnly()
        {
            // Every control starts hidden or locked, and then only the controls for the checked
            // radio are shown again.
            this.txtTitle.ReadOnly = false;
            this.txtRule.ReadOnly = true;
            this.cbHoliday.Visible = false;
            this.dtpFrom.Visible = false;
            this.dtpTo.Visible = false;
            string RuleData = this.txtRule.Text.Trim();
            if (this.rbNumber.Checked)
            {
                // Each branch tags the rule XML with the deadline mode: "1" for a range, "2" for a
                // holiday and "0" for a custom date.
                RuleData = this.UpdateActivityData(3, "1");
                this.dtpFrom.Visible = true;
                this.dtpTo.Visible = true;
            }
            else if (this.rbHoliday.Checked)
            {
                RuleData = this.UpdateActivityData(3, "2");
                this.cbHoliday.Visible = true;
            }
            else
            {
                RuleData = this.UpdateActivityData(3, "0");
            }
            // The rule text is replaced by the rebuilt XML, which is always wrapped in a single
            // Activity root.
            this.txtRule.Text = RuleData;
        }

        /// <summary>
        /// 从界面读取活动方式
        /// </summary>
        public ModelActivityRule GetActivityRule()
        {
            int DeadlineType = 0;
            string DeadlineTime = "";
            // The checks run in order and stop at the first failure, which returns null, so
            // callers must treat null as "not saved".
            if (!FormValidate.FieldNotNull(this.txtTitle, "促销方式名称"))
            { return null; }
            // The length is measured after trimming, so surrounding spaces do not count toward the
            // 50 characters.
            if (this.txtTitle.Text.Trim().Length > 50)
            {
                this.txtTitle.Focus();
                this.txtTitle.SelectAll();
                MessageBox.Show("促销方式名称不能超过25个中文(50个字符)");
                return null;
            }
            if (!FormValidate.FieldNotNull(this.txtRule, "游戏规则"))
            { return null; }
            if (!rbNumber.Checked && !rbHoliday.Checked && !rbCustom.Checked)
            {
                MessageBox.Show("设置的截止期限时间为空。");
                return null;
            }

            ModelActivityRule modelRule = new ModelActivityRule();
            int iType = this.AppendType();
            // When no associated rule is checked, the model keeps its default Type.
            if (iType != -1) modelRule.Type = iType;

            if (rbNumber.Checked)
            {
                // 数量
                DateTime sTime = this.dtpFrom.Value;
                DateTime eTime = this.dtpTo.Value;
                // Equal start and end values pass; only a start later than the end is rejected.
                if (sTime > eTime)
                {
                    dtpFrom.Focus();
                    MessageBox.Show("起始时间小于结束时间。");
                    return null;
                }
                DeadlineType = 1;
                // Both ends use one format joined by '~', which SetActivityRule splits back into
                // the two pickers.
                DeadlineTime = string.Format("{0}~{1}", sTime.ToString(DataConvert.DotNetDateFormat), eTime.ToString(DataConvert.DotNetDateFormat));
            }
            else if (rbHoliday.Checked)
            {
                // 节日
                DeadlineType = 2;
                DeadlineTime = cbHoliday.Text;
            }
            else
            {
                // 选择
                TimeSpan Stime = new TimeSpan(0, 0, 0);
                // The invariant culture and the fixed "M月d日" pattern give text like "3月15日"; the
                // zero TimeSpan adds " 00:00:00".
                string SelectDate = this.dtpSelect.Value.ToString("M月d日", System.Globalization.DateTimeFormatInfo.InvariantInfo);
                string Time = string.Format("{0} {1}", SelectDate, Stime.ToString());
                DeadlineType = 3;
                DeadlineTime = Time;
            }
            modelRule.Title = this.txtTitle.Text.Trim();
            // The title is trimmed but the rule XML is stored as it appears in the box.
            modelRule.Rule = this.txtRule.Text;
            modelRule.DeadlineType = DeadlineType;
            modelRule.Deadline = DeadlineTime;
            modelRule.Remark = txtRemark.Text.Trim();
            return modelRule;
        }

        /// <summary>
        /// 更新活动方式XML数据
        /// </summary>
        /// <param name="OperationType"></param>
        /// <param name="XmlData"></param>
        /// <returns></returns>
        private string UpdateActivityData(int OperationType, string XmlData)
        {
            System.Xml.XmlDocument Document = new System.Xml.XmlDocument();
            // With the resolver cleared, the document does not load external resources named in
            // the rule text.
            Document.XmlResolver = null;
            Document.LoadXml(this.txtRule.Text);
            // Rule text must parse as XML, and its root or the root's second child must hold the
            // WelcomeActivity nodes; LoadXml throws on text that is not XML.
            XmlNode NodeWelcomeActivity = Document.DocumentElement.SelectSingleNode("WelcomeActivity") != null ? Document.DocumentElement : Document.DocumentElement.ChildNodes[1];
            XmlNodeList ListWelcomeActivity = NodeWelcomeActivity.SelectNodes("WelcomeActivity");
            // The index counts WelcomeActivity nodes from 1, so i == 2 is the second node and i ==
            // 3 the third.
            int i = 1;
            foreach (XmlNode NodeActivity in ListWelcomeActivity)
            {
                // Only operation type 3 changes anything; with any other type the nodes are copied
                // back unchanged.
                if (OperationType == 3)
                {
                    if (i == 2)
                    {
                        XmlNode NodeOperationType = NodeActivity.SelectSingleNode("Deadline/OperationType");
                        // Range and custom deadlines write their code into the second node, so "1"
                        // or "0" lands there, while a holiday writes "2" into the third node. If
                        // no radio is checked, neither node changes.
                        if (this.rbNumber.Checked || this.rbCustom.Checked)
                        {
                            // Assumes the second node has a Deadline/OperationType child; a
                            // missing child makes this a null reference.
                            NodeOperationType.InnerText = XmlData;
                        }
                    }
                    else if (i == 3)
                    {
                        XmlNode NodeOperationType = NodeActivity.SelectSingleNode("Deadline/OperationType");
                        if (this.rbHoliday.Checked)
                        {
                            NodeOperationType.InnerText = XmlData;
                        }
                    }
                }
                i++;
            }

            // The result wraps only the inner XML of the node holding the WelcomeActivity nodes in
            // a new Activity element, and that text is written back to txtRule.
            return "<Activity>" + NodeWelcomeActivity.InnerXml + "</Activity>";
        }

        /// <summary>
        /// 计算促销类型
        /// </summary>
        /// <returns></returns>
        private int AppendType()
        {
            // Any checked type 3 gives 3, in any order. Otherwise a single checked type 2 gives 2,
            // and any other mix gives 1: [2] gives 2, [2, 2] and [2, 1] give 1. -1 means nothing
            // is checked.
            int iType = -1;
            foreach (ComplexItemModel objItem in this.clbActivityRule.Items)
            {
                if (!objItem.Checked) continue;
                // The cast relies on BindActivity having stored a ModelActivityRule in every
                // item's Tag.
                ModelActivityRule modelRule = (ModelActivityRule)objItem.Tag;
                if (modelRule.Type == 3)
                { iType = 3; }
                else if (modelRule.Type == 2 && iType == -1)
                { iType = 2; }
                else if (iType != 3)
                { iType = 1; }
            }
            return iType;
        }

        /// <summary>
        /// 获取选择的 - 促销名称
        /// </summary>
        /// <returns></returns>
        public string GetRuleTitle()
        {
            // Every checked title is followed by one space, so the result keeps a trailing space,
            // and it is empty when nothing is checked.
            string strTitle = "";

            foreach (ComplexItemModel objItemRule in this.clbActivityRule.Items)
            {
                if (!objItemRule.Checked) continue;
                ModelActivityRule model = (ModelActivityRule)objItemRule.Tag;
                strTitle += model.Title + " ";
            }

            return strTitle;
        }

        #endregion


        #region 窗体事件

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.clbActivityRule.CheckedItems == null)
            { MessageBox.Show("请选择关联活动方式"); return; }

            // The dialog is closed before the event fires, so handlers run after DialogResult is
            // already OK. The event always passes an empty message.
            this.DialogResult = DialogResult.OK;
            this.Close();

            if (this.ActivityAddedOrEdited != null)
            { this.ActivityAddedOrEdited(""); }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult leaves the form's default result.
            this.Close();
        }
        #endregion


        #region 隐藏菜单项
        /// <summary>
        /// 选择商品
        /// </summary>
        private void lblTitleGoods_Click(object sender, EventArgs e)
        {
            // Each click opens a new modal search form with its own subscription, so the handler
            // runs only for that search.
            SearchGoods frmSearch = new SearchGoods();
            frmSearch.SearchGoodsSelected += new SearchGoodsSelectedHandler(frmSearch_SearchGoodsSelected);
            frmSearch.ShowDialog();
        }

        void frmSearch_SearchGoodsSelected(ModelGoods Model)
        {
            // A label with no ComplexItemModel in its Tag ignores the selection.
            if (this.lblTitleGoods.Tag == null) return;
            ComplexItemModel objItem = (ComplexItemModel)this.lblTitleGoods.Tag;
            // The item is updated in place, so whatever list shows it sees the goods name and ID
            // without being re-added.
            objItem.Text = Model.Name;
            objItem.ValueMember = Model.ID;
        }

        #endregion
    }
}
