using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using FastReport;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using JaldaLio.FormsMember;
using JaldaLio.Common;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary;
using NickLee.Common;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewService : KeyShortcutForm
    {
        private void searchMemberControl_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            showMemberInfo(selectedMemInfo);

            // Goods lookup opens only once a member is chosen.
            textBox_GoodsCode.Enabled = true;
            button_query_goods.Enabled = true;
        }

        private void showMemberInfo(ModelMemCard selectedMemInfo)
        {
            // A null selection keeps the current member and order.
            if (selectedMemInfo == null)
            {
                return;
            }
            // Choosing a member clears the count details and the order list.
            m_modelMemberCardInfo = selectedMemInfo;

            InitCurrentMemberInfo();
            //次数消费明细
            m_tempOrderCountInfoList = new List<TempOrderCountInfo>();
            BindGoodsCountList();

            listOrder = new List<ConsumeProductTempOrde>();

            BindOrderList();

            textBox_GoodsCode.Focus();
        }

        private void ExpTimeSelected(DateTime selectedTime)
        {
            label_CurrentTime.Text = selectedTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Stopping the clock keeps the label on the chosen time.
            timer1.Stop();
            DateTime lastTime = m_consumeTime;
            m_consumeTime = selectedTime;
            // Only a change of date refreshes the member and consumption labels. A new time on the
            // same day keeps them.
            if (!lastTime.ToShortDateString().Equals(selectedTime.ToShortDateString()))
            {
                if (m_modelMemberCardInfo != null)
                {
                    InitCurrentMemberInfo();
                }

                BindOrderList();
            }
        }

        private void linkLabel_ChangeTime_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DateTimeSet dateTimeSet = new DateTimeSet();
            dateTimeSet.StartPosition = FormStartPosition.Manual;
            // Opens the picker near the cursor, 150 px left of it and 10 px below.
            dateTimeSet.Location = new Point(MousePosition.X - 150, MousePosition.Y + 10);
            dateTimeSet.expTimeSelectedEvent += new ExpTimeSelectedHandler(ExpTimeSelected);
            dateTimeSet.Show();
        }

        private ConsumeProductTempOrde FindOrderByProductCode(string productCode)
        {
            if (this.listOrder == null)
                return null;
            foreach (ConsumeProductTempOrde current in this.listOrder)
            {
                // GoodsCode is compared as a string.
                if (string.Equals(current.GInfo.GoodsCode, productCode))
                {
                    return current;
                }
            }
            return null;
        }

        private ConsumeProductTempOrde FindOrderByGuid(string guid)
        {
            if (this.listOrder == null)
                return null;
            foreach (ConsumeProductTempOrde current in this.listOrder)
            {
                if (string.Equals(current.Guid, guid))
                {
                    return current;
                }
            }
            return null;
        }

        private void AddCountOrder()
        {
            if (this.currentSelectModelGoodsInfo == null)
            {
                return;
            }
            int orderedNumber = 1;
            // The stock check uses the quantity already listed under this name plus one. If
            // several rows match, the last one wins. With 4 listed and Number 4, the total
            // becomes 5 and is refused.
            for (int i = 0; i < this.dataGridView_List.Rows.Count; i++)
            {
                if (string.Equals(this.dataGridView_List.Rows[i].Cells[1].Value.ToString(), this.currentSelectModelGoodsInfo.Name))
                {
                    orderedNumber = System.Convert.ToInt32(this.dataGridView_List.Rows[i].Cells[3].Value.ToString()) + 1;
                }
            }
            // The text must parse as a non-negative integer first; zero is then refused below.
            if (!ZenrarenRegular.IsPositiveIntegerIncludeZeroReal(this.textBox_Number.Text))
            {
                this.textBox_Number.Focus();
                this.textBox_Number.SelectAll();
                return;
            }
            if (System.Convert.ToInt32(this.textBox_Number.Text) <= 0)
            {
                this.textBox_Number.Focus();
                this.textBox_Number.SelectAll();
                return;
            }
            // Stock is enforced only when GoodsType is 0.
            if (orderedNumber > this.currentSelectModelGoodsInfo.Number && this.currentSelectModelGoodsInfo.GoodsType == 0)
            {
                MessageBox.Show("当前产品库存数量只有" + this.currentSelectModelGoodsInfo.Number + "件,您输入的数据超出最大值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.textBox_Number.Focus();
                this.textBox_Number.SelectAll();
                return;
            }
            // The quantity may not exceed the visits left shown in label_GOverCount.
            if (System.Convert.ToInt32(this.textBox_Number.Text) > System.Convert.ToInt32(label_GOverCount.Text))
            {
                MessageBox.Show("当前产品或分类的剩余计次消费次数为" + label_GOverCount.Text + "次,您输入的数据超出最大值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.textBox_Number.Focus();
                this.textBox_Number.SelectAll();
                return;
            }

            ConsumeProductTempOrde consumeProductTempOrde = this.FindOrderByGuid(this.label_Guid.Text);
            // An empty label, its designer default text, or a GUID with no matching line means a
            // new order line, which adds its full quantity to CurrentCount.
            if (this.label_Guid.Text == "" || this.label_Guid.Text == "label_Guid" || consumeProductTempOrde == null)
            {
                this.currentTempOrderCountInfo.CurrentCount += System.Convert.ToInt32(this.textBox_Number.Text);

                if (listOrder == null)
                {
                    listOrder = new List<ConsumeProductTempOrde>();
                }

                consumeProductTempOrde = new ConsumeProductTempOrde(System.Convert.ToInt32(textBox_Number.Text), currentTempOrderCountInfo.CountID, currentSelectModelGoodsInfo);

                listOrder.Add(consumeProductTempOrde);
            }
            else
            {
                TempOrderCountInfo orderInfo = this.currentTempOrderCountInfo;
                // Editing a listed line shifts the used count by the change in quantity only: old
                // 3 and new 5 gives CurrentCount -= (3 - 5), so it rises by 2.
                orderInfo.CurrentCount -= System.Convert.ToInt32(consumeProductTempOrde.Number) - System.Convert.ToInt32(textBox_Number.Text);
                consumeProductTempOrde.Number = System.Convert.ToInt32(textBox_Number.Text);
            }
            this.m_CurrentOrderDetail = consumeProductTempOrde;
            // The uses left shown for the goods take this line in, so the next entry is checked
            // against what is really left.
            this.label_GOverCount.Text = (this.currentTempOrderCountInfo.TotalCount - this.currentTempOrderCountInfo.CurrentCount).ToString();
            UpdateTempOrderCount();
            BindGoodsCountList();
            BindOrderList();
        }

        private void UpdateTempOrderCount()
        {
            foreach (TempOrderCountInfo current in this.m_tempOrderCountInfoList)
            {
                if (current.CountID == this.currentTempOrderCountInfo.CountID)
                {
                    // This copies the count into the entry with the same product code, so m_tempOrderCountInfoList
                    // keeps one entry per code. An unknown code is appended.
                    current.CurrentCount = this.currentTempOrderCountInfo.CurrentCount;
                    return;
                }
            }
            this.m_tempOrderCountInfoList.Add(this.currentTempOrderCountInfo);
        }

        private void ShowSelectedGoodsInfo()
        {
            this.label_GName.Text = this.currentSelectModelGoodsInfo.Name;
            byte unlimited = this.currentSelectModelGoodsInfo.GoodsType;
            // A GoodsType of 1 shows "不限" instead of a stock number.
            this.label_GNumber.Text = unlimited.ToString().Equals("1") ? "不限" : this.currentSelectModelGoodsInfo.Number.ToString();
            this.label_GPoint.Text = this.currentSelectModelGoodsInfo.Point.ToString();
            this.label_GPrice.Text = this.currentSelectModelGoodsInfo.Price.ToString("0.00");
            // Visits left is TotalCount minus CurrentCount. With 10 total and 3 used, this shows 7.
            this.label_GOverCount.Text = (this.currentTempOrderCountInfo.TotalCount - this.currentTempOrderCountInfo.CurrentCount).ToString();
            this.textBox_Number.Text = "1";
            this.textBox_Number.Focus();
            this.textBox_Number.SelectAll();
        }
    }
}
