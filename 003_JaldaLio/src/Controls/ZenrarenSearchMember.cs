/*
 * A WinForms user control for picking a member, either by typing a card number or by choosing from
 * a search popup. Enter in the text box validates the text and loads the card through MemCard. A
 * found card raises EventMemberSelected, and empty text raises ShanKeSelected instead. The button,
 * or ShowMemberList, opens a SearchMem window whose choice fills the text box and raises the same
 * EventMemberSelected event. When Member_IsPlushCard is set, the button is hidden and key presses
 * arm a timer that clears the text box once it holds text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZENRARENControlLibrary.TextBoxEx;
using JaldaLio.Modules;
using JaldaLio.FormsMember;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using System.Text.RegularExpressions;

namespace JaldaLio.Controls
{
    /// <summary>
    /// 会员搜索选择
    /// </summary>
    public partial class ZenrarenSearchMember : UserControl
    {
        /// <summary>
        /// Shared by every instance and applied only when IsSmallControl is set to true.
        /// </summary>
        public static Padding smallPadding = new Padding(0, 5, 0, 0);
        public static Font smallFont = new Font("微软雅黑", 10.5F, FontStyle.Bold);
        public ZenrarenSearchMember()
        {
            InitializeComponent();
            // Any nonzero Sys_UseICCard value switches the prompt to the red IC-card wording.
            if (ZENRARENConfig.Sys_UseICCard != 0)
            {
                labTip.Text = "IC卡号(F2读取):";
                labTip.ForeColor = Color.Red;
            }
            if (ZENRARENConfig.Member_IsPlushCard)
                btnSearch.Visible = false;
            else
                btnSearch.Visible = true;
        }

        [System.ComponentModel.Description("绑定文本框会员卡号")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("属性")]
        public string CardID
        {
            get { return txtCardNumber.Text; }
            // Only replaces the text; no lookup runs until Enter is pressed or a popup choice
            // arrives.
            set { txtCardNumber.Text = value; }
        }

        int cn;
        /// <summary>
        /// 获取和设置会员卡号的数字位长
        /// </summary>
        public int MemberCardNumber
        {
            get { return cn; }
            set { cn = value; }
        }

        [System.ComponentModel.Description("设置是否显示小控件")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("属性")]
        public bool IsSmallControl
        {
            // The designer height is 33, so this returns true for every height except exactly 35.
            get { return this.Height == 35 ? false : true; }
            set
            {
                // Setting false does nothing, so sizes changed by an earlier true are not
                // restored.
                if (value)
                {
                    //控件高度
                    this.Height = 25;
                    //字体大小
                    txtCardNumber.Font = smallFont;
                    //下面设置控件
                    txtCardNumber.Height=22;
                    btnSearch.Height=22; ;
                    labTip.Padding=smallPadding;
                }
            }
        }


        public void ShowMemberList()
        {
            // btnSearch_Click ignores its arguments, so passing nulls is enough.
            btnSearch_Click(null, null);
        }

        #region event
        //用户ENTER键处理

        public void CardInputKeyDown()
        {
            // Allows only ASCII letters and digits, at most 30 of them; "ab-12" fails on the
            // hyphen.
            string que = "^[A-Za-z0-9]{0,30}$";
            // Empty text is handled before the regex, which would otherwise accept it, and raises
            // ShanKeSelected instead of a lookup.
            if (txtCardNumber.Text == "")
            {
                if (m_shanKeXiaoFeiHandler != null)
                    m_shanKeXiaoFeiHandler();
                return;
            }
            if (!Regex.IsMatch(txtCardNumber.Text, que))
            {
                MessageBoxFunction.showInfoMessageBox("请输入正确的卡号");
                txtCardNumber.Focus();
                txtCardNumber.SelectAll();
                return;
            }


            //加载会员资料
            ModelMemCard model = new MemCard().GetMemCardInfo(txtCardNumber.Text);
            // Both failure paths refocus and select all the text so the next entry replaces it.
            if (model == null)
            {
                MessageBoxFunction.showInfoMessageBox("没有找到该会员");
                txtCardNumber.Focus();
                txtCardNumber.SelectAll();
                return;
            }
            if (m_eventMemberSelectedHandler != null)
                m_eventMemberSelectedHandler(model);
        }
        /// <summary>
        /// 搜索会员资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchMem sm = new SearchMem();
            // Each click creates a new popup with its own subscription, so several can be open at
            // once.
            sm.SearchMemSelected += new SearchMemSelectedHandler(sm_SearchMemSelected);
            sm.StartPosition = FormStartPosition.Manual;
            System.Drawing.Point point = btnSearch.Location;
            // Converts the button's position within this control to screen coordinates. If the
            // control sits at screen (100,200), the button's (250,1) becomes (350,201). With y =
            // 30, the popup then opens at (-50,231).
            point = this.PointToScreen(point);
            int y = this.IsSmallControl ? 24 : 30;
            sm.Location = new Point(point.X - 400, point.Y + y);
            sm.Show();
        }

        #region 事件处理
        void sm_SearchMemSelected(ModelMemCard modelMemCard)
        {
            txtCardNumber.Text = modelMemCard.CardID;
            // Tag is written only for a nonzero ID, so a zero ID leaves any earlier Tag in place.
            if (modelMemCard.ID != 0)
                txtCardNumber.Tag = modelMemCard.ID;
            if (m_eventMemberSelectedHandler != null)
                m_eventMemberSelectedHandler(modelMemCard);
        }

        /// <summary>
        /// 会员资料被选中的事件
        /// </summary>
        public event EventMemberSelectedHandler EventMemberSelected
        {
            add
            {
                // Lock-free add: combine the handler with the current delegate and publish it only
                // if the field still holds that delegate. Otherwise another thread changed it in
                // between, so the loop retries with the newer value.
                EventMemberSelectedHandler memberSelected = m_eventMemberSelectedHandler;
                EventMemberSelectedHandler comparand;
                do
                {
                    comparand = memberSelected;
                    EventMemberSelectedHandler handler3 = (EventMemberSelectedHandler)System.Delegate.Combine(comparand, value);
                    memberSelected = System.Threading.Interlocked.CompareExchange(ref m_eventMemberSelectedHandler, handler3, comparand);
                }
                while (memberSelected != comparand);
            }
            remove
            {
                EventMemberSelectedHandler memberSelected = m_eventMemberSelectedHandler;
                EventMemberSelectedHandler comparand;
                do
                {
                    comparand = memberSelected;
                    // Same compare-and-swap retry as add, using Delegate.Remove.
                    EventMemberSelectedHandler handler3 = (EventMemberSelectedHandler)System.Delegate.Remove(comparand, value);
                    memberSelected = System.Threading.Interlocked.CompareExchange(ref m_eventMemberSelectedHandler, handler3, comparand);
                }
                while (memberSelected != comparand);
            }
        }
        private EventMemberSelectedHandler m_eventMemberSelectedHandler;


        public event ShanKeXiaoFeiHandler ShanKeSelected
        {
            add
            {
                // Same compare-and-swap loop as EventMemberSelected, for the empty-input event.
                ShanKeXiaoFeiHandler xiaofei = this.m_shanKeXiaoFeiHandler;
                ShanKeXiaoFeiHandler comparand;
                do
                {
                    comparand = xiaofei;
                    ShanKeXiaoFeiHandler handler3 = (ShanKeXiaoFeiHandler)System.Delegate.Combine(comparand, value);
                    xiaofei = System.Threading.Interlocked.CompareExchange(ref this.m_shanKeXiaoFeiHandler, handler3, comparand);
                }
                while (xiaofei != comparand);
            }
            remove
            {
                ShanKeXiaoFeiHandler xiaofei = this.m_shanKeXiaoFeiHandler;
                ShanKeXiaoFeiHandler comparand;
                do
                {
                    comparand = xiaofei;
                    ShanKeXiaoFeiHandler handler3 = (ShanKeXiaoFeiHandler)System.Delegate.Remove(comparand, value);
                    xiaofei = System.Threading.Interlocked.CompareExchange(ref this.m_shanKeXiaoFeiHandler, handler3, comparand);
                }
                while (xiaofei != comparand);
            }
        }
        private ShanKeXiaoFeiHandler m_shanKeXiaoFeiHandler;





        #endregion

        #endregion

        /// <summary>
        /// 卡号输入按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCardNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CardInputKeyDown();               
            }
        }

        /// <summary>
        /// 设置文本框KEY
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCardNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判断是全角数字时,自动替换成半角
            if (e.KeyChar >= 65296 && e.KeyChar <= 65305)
            {
                // Full-width digits U+FF10 to U+FF19 sit 65248 above ASCII '0' to '9'. For
                // example, full-width five (65301) becomes 53, which is '5'.
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        //读出刷卡的卡号
        private void txtCardNumber_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Fires before KeyDown for every key, so each keystroke re-arms the timer.
            if (ZENRARENConfig.Member_IsPlushCard)
                timerReadCard.Enabled = true;
        }

        //读卡计时器动作
        private void timerReadCard_Tick(object sender, EventArgs e)
        {
            // While the box is empty the timer stays enabled and keeps ticking. The first tick
            // that finds text disables the timer and then clears the box.
            if (txtCardNumber.Text.Length == 0) return;
            timerReadCard.Enabled = false;
            txtCardNumber.Text = "";
        }
    }
}
