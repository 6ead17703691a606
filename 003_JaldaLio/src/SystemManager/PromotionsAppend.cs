/*
 * Fills a form for adding or editing a promotion activity. On load it clears the labels, fills the
 * order-type combo box from a fixed map of display text to code, and sets the date pickers to one
 * day before and after now. When CurrentActivityID is non-zero, it fetches the stored rule and
 * picks the deadline radio button and panels from DeadlineType. It then parses the rule XML to
 * fill amounts and the goods or class target, and records both type codes in activityType and
 * timeType. ActivityAddedOrEdited keeps its handler chain in a field that is updated without
 * locks.
 */
namespace JaldaLio.SystemManager
{
    using DevComponents.DotNetBar;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using ZENRARENControlLibrary.ButtonEx;
    using ZENRARENControlLibrary.TextBoxEx;
    using JaldaLio.CysaLix.BLL;
    using JaldaLio.CysaLix.Model;
    using JaldaLio.FormsMember;

    public partial class PromotionsAppend : KeyShortcutForm
    {
        /// <summary>
        /// Backing field for the ActivityAddedOrEdited event; holds the combined delegate chain,
        /// and is null while nothing is subscribed.
        /// </summary>
        private ActivityAddedOrEditedHandler activityAddedOrEdited;
        /// <summary>
        /// Zero makes Load leave the form blank for a new activity; any other value is fetched
        /// through ActivityRule.GetModel and used to fill the controls.
        /// </summary>
        public int CurrentActivityID;
        /// <summary>
        /// Maps each order-type display text to its code string; these codes are what the RuleType
        /// attribute in the rule XML is matched against when editing.
        /// </summary>
        private Dictionary<string, string> orderTypes = new Dictionary<string, string>();
        /// <summary>
        /// Set from DeadlineType only at the end of an edit load; stays 0 for a new activity.
        /// </summary>
        private int timeType;
        /// <summary>
        /// Set from rule.Type only at the end of an edit load; stays 0 for a new activity.
        /// </summary>
        private int activityType;

        public delegate void ActivityAddedOrEditedHandler(string Msg);

        public PromotionsAppend()
        {
            this.InitializeComponent();
        }

        public event ActivityAddedOrEditedHandler ActivityAddedOrEdited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                ActivityAddedOrEditedHandler a;
                // Compare-and-swap loop: read the current chain, build a combined one, and publish
                // it only if the field still holds what was read; if another thread changed it
                // meanwhile, CompareExchange returns that newer chain and the loop retries from
                // it.
                ActivityAddedOrEditedHandler b = this.activityAddedOrEdited;
                while (true)
                {
                    a = b;
                    ActivityAddedOrEditedHandler handler = (ActivityAddedOrEditedHandler) Delegate.Combine(a, value);
                    b = Interlocked.CompareExchange<ActivityAddedOrEditedHandler>(ref this.activityAddedOrEdited, handler, a);
                    if (ReferenceEquals(b, a))
                    {
                        return;
                    }
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                ActivityAddedOrEditedHandler a;
                // Same retry loop as add; Delegate.Remove returns null once the last handler is
                // removed, leaving the field null.
                ActivityAddedOrEditedHandler b = this.activityAddedOrEdited;
                while (true)
                {
                    a = b;
                    ActivityAddedOrEditedHandler handler = (ActivityAddedOrEditedHandler) Delegate.Remove(a, value);
                    b = Interlocked.CompareExchange<ActivityAddedOrEditedHandler>(ref this.activityAddedOrEdited, handler, a);
                    if (ReferenceEquals(b, a))
                    {
                        return;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitOrderTypes()
        {
            // Dictionary.Add throws on a duplicate key, so a second call on the same form fails at
            // the first entry.
            this.orderTypes.Add("满就送", "0");
            this.orderTypes.Add("满就送(积分)", "1");
            this.orderTypes.Add("满就减", "2");
            this.comboBox_Order_Type.DisplayMember = "DisplayMember";
            this.comboBox_Order_Type.ValueMember = "ValueMember";
            foreach (KeyValuePair<string, string> pair in this.orderTypes)
            {
                // Each item carries the display text and code, and its Tag keeps the original
                // pair.
                ComplexItemModel item = new ComplexItemModel(pair.Key, pair.Value);
                item.Tag = pair;
                this.comboBox_Order_Type.Items.Add(item);
            }
            // Selects the first entry so the combo box does not start with nothing chosen.
            if (this.comboBox_Order_Type.Items.Count > 0)
            {
                this.comboBox_Order_Type.SelectedIndex = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PromotionsAppend_Load(object sender, EventArgs e)
        {
            this.label_GoodsInfo.Text = "";
            this.label_GoodsOrClass_ID.Text = "";
            this.label_Goods_Hidden.Text = "";
            this.InitOrderTypes();
            // Defaults span yesterday to tomorrow, so a form opened on the 10th shows the 9th to
            // the 11th; fixed-date rules overwrite them below.
            this.dtpStart.Format = DateTimePickerFormat.Custom;
            this.dtpStart.CustomFormat = "yyyy'-'MM'-'dd";
            this.dtpStart.Value = DateTime.Now.AddDays(-1.0);
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.CustomFormat = "yyyy'-'MM'-'dd";
            this.dtpEnd.Value = DateTime.Now.AddDays(1.0);
            if (this.CurrentActivityID == 0)
            {
                this.comboBox_Order_Type.SelectedIndex = 0;
                return;
            }
            // Edit path: DeadlineType decides how Deadline is read, and a DeadlineType outside 0
            // to 3 changes no time control.
            ModelActivityRule rule = new JaldaLio.CysaLix.BLL.ActivityRule().GetModel(this.CurrentActivityID);
            this.textBox_Title.Text = rule.Title;
            switch (rule.DeadlineType)
            {
                case 0:
                    {
                        this.radioButton_Time_Only.Checked = true;
                        // Deadline for fixed-date rules is "start|end"; a value without the
                        // separator leaves only one element and the index 1 read throws.
                        string startDate = rule.Deadline.Split("|".ToCharArray())[0];
                        string endDate = rule.Deadline.Split("|".ToCharArray())[1];
                        // An empty half, such as the start in "|end", keeps the default picker
                        // value; a non-empty half is parsed by the picker from its text.
                        if (!string.IsNullOrEmpty(startDate))
                        {
                            this.dtpStart.Text = startDate;
                        }
                        if (!string.IsNullOrEmpty(endDate))
                        {
                            this.dtpEnd.Text = endDate;
                        }
                        break;
                    }
                case 1:
                    this.radioButton_Time_Week.Checked = true;
                    this.panel_Date.Visible = false;
                    this.panel_Date2.Visible = true;
                    // Week and month rules store a comma list; Trim strips only leading and
                    // trailing commas, so ",1,3," shows as "1,3".
                    this.txtDateEnun.Text = rule.Deadline.Trim(",".ToCharArray());
                    break;

                case 2:
                    this.radioButton_Time_Month.Checked = true;
                    this.panel_Date.Visible = false;
                    this.panel_Date2.Visible = true;
                    this.txtDateEnun.Text = rule.Deadline.Trim(",".ToCharArray());
                    break;

                case 3:
                    // Birthday rules carry no dates, so both date panels are hidden.
                    this.radioButton_Time_Birthday.Checked = true;
                    this.panel_Date.Visible = false;
                    this.panel_Date2.Visible = false;
                    break;
            }
            XmlDocument document = new XmlDocument();
            // Rule holds sibling elements with no single root, so it is wrapped in a root
            // element before parsing; without the wrapper, more than one top-level element would
            // fail to load.
            document.LoadXml("<root>" + rule.Rule + "</root>");
            // Only the first child element supplies Reach, Gave, IsDouble and RuleType; if one is
            // missing, the indexer returns null and reading Value throws.
            XmlAttributeCollection attributes = document.DocumentElement.ChildNodes[0].Attributes;
            string reach = attributes["Reach"].Value;
            string gave = attributes["Gave"].Value;
            // Any IsDouble value other than "0" counts as true, including "2" or an empty string.
            bool isDouble = attributes["IsDouble"].Value != "0";
            string ruleType = attributes["RuleType"].Value;
            switch (rule.Type)
            {
                case 0:
                    this.radioButton_Type_Money.Checked = true;
                    this.textBox_Money_Reach.Text = reach;
                    this.textBox_Money_Gave.Text = gave;
                    this.checkBox_Money_Double.Checked = isDouble;
                    break;

                case 1:
                    this.radioButton_Type_Order.Checked = true;
                    // Selects the combo item whose code equals RuleType; with no match, the
                    // selection made earlier stays on the first item.
                    foreach (ComplexItemModel item in this.comboBox_Order_Type.Items)
                    {
                        if (item.ValueMember.ToString() == ruleType)
                        {
                            this.comboBox_Order_Type.SelectedItem = item;
                        }
                    }
                    this.textBox_Order_Reach.Text = reach;
                    this.textBox_Order_Gave.Text = gave;
                    this.checkBox_Order_Double.Checked = isDouble;
                    break;

                case 2:
                    this.radioButton_Type_Goods.Checked = true;
                    foreach (ComplexItemModel item in this.comboBox_Order_Type.Items)
                    {
                        if (item.ValueMember.ToString() == ruleType)
                        {
                            this.comboBox_Order_Type.SelectedItem = item;
                        }
                    }
                    this.textBox_Order_Reach.Text = reach;
                    this.textBox_Order_Gave.Text = gave;
                    this.checkBox_Order_Double.Checked = isDouble;
                    // The target is a class only when exactly one crule element exists; with zero
                    // crule elements or two or more, the grule element is read instead, and if
                    // there is none, goodsNode is null and the attribute read throws.
                    if (document.SelectNodes("/root/crule").Count != 1)
                    {
                        this.radioButton_Order_Goods.Checked = true;
                        XmlNode goodsNode = document.SelectSingleNode("/root/grule");
                        // label_GoodsInfo shows the name with a prefix while label_Goods_Hidden
                        // keeps the bare name; label_GoodsOrClass_ID holds the ID for either
                        // target.
                        this.label_GoodsInfo.Text = "产品名称:" + goodsNode.Attributes["GoodsName"].Value;
                        this.label_GoodsOrClass_ID.Text = goodsNode.Attributes["GoodsID"].Value;
                        this.label_Goods_Hidden.Text = goodsNode.Attributes["GoodsName"].Value;
                    }
                    else
                    {
                        this.radioButton_Order_Class.Checked = true;
                        XmlNode classNode = document.SelectSingleNode("/root/crule");
                        // The class name goes into the combo box text, and its ID into the same ID
                        // label that the goods branch uses.
                        this.comboBox_Order_Class.Text = classNode.Attributes["ClassName"].Value;
                        this.label_GoodsOrClass_ID.Text = classNode.Attributes["ClassID"].Value;
                        this.label_Goods_Hidden.Text = classNode.Attributes["ClassName"].Value;
                    }
                    break;
            }
            this.textBox_Remark.Text = rule.Remark;
            // Retitles the window only on the edit path; the new-activity path returned earlier
            // and keeps its existing title.
            this.Text = "修改优惠活动信息";
            // Both codes are stored only after every control has been filled.
            this.activityType = rule.Type;
            this.timeType = rule.DeadlineType;
        }
    }
}
