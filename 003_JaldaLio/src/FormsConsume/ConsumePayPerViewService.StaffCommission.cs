/*
 * Manages up to three staff commission slots on the selected order line of a pay-per-view consume
 * form. Choosing a staff member in a slot combo box works out a commission amount from either the
 * staff class or the goods, depending on a global setting. The resulting entry then replaces that
 * slot's entry in the line's staff list. Clicking a grid row makes that line current and reloads
 * the combo boxes from its stored staff list. m_CurrentOrderDetail is shared state: the combo box
 * handlers change only the line that BindSerachStaff last made current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsMember;
using JaldaLio.Controls;
using JaldaLio.Modules;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewService : KeyShortcutForm
    {
        /// <summary>
        /// Handles a selection change in staff slot nStaffNo (1 to 3). An empty value clears that
        /// slot. Any other value adds or updates a commission entry and merges it into the current
        /// line's staff list.
        /// </summary>
        private void GiveEmployeesCommissionOnGoods(ComboBox comboBoxStaffName, int nStaffNo)
        {
            // Commission needs a member card or an individual consumer, so without either all
            // three slots are reset.
            if (this.m_modelMemberCardInfo == null && !this.m_bIndividualConsumer)
            {
                this.searchMemberControl.Focus();
                cbxStaff1.SelectedIndex = 0;
                cbxStaff2.SelectedIndex = 0;
                cbxStaff3.SelectedIndex = 0;
                return;
            }

            // Each combo box item is a DictionaryEntry whose Key is the displayed staff name and
            // whose Value is the staff identifier.
            DictionaryEntry selectedItem = (DictionaryEntry)comboBoxStaffName.SelectedItem;
            string staffValue = selectedItem.Value.ToString();
            string staffName = selectedItem.Key.ToString();

            if (string.IsNullOrEmpty(staffValue))
            {
                // Clearing only applies when the current line is the one selected in the grid.
                if (m_CurrentOrderDetail == null)
                {
                    return;
                }
                string selectedGuid = this.dataGridView_List.SelectedCells[0].OwningRow.Cells[0].Value.ToString();
                if (this.m_CurrentOrderDetail.Guid != selectedGuid)
                {
                    return;
                }
                foreach (TempOrderStaffMoneyInfo info in m_CurrentOrderDetail.StaffList)
                {
                    if (info.StaffNo == nStaffNo)
                    {
                        m_CurrentOrderDetail.StaffList.Remove(info);
                        m_tempOrderStaffMoneyInfoList.Remove(info);
                        // Leaving the loop right after removal avoids continuing a foreach over a
                        // list that was just modified, which would throw.
                        break;
                    }
                }
                return;
            }

            int moneyType = 0;
            decimal moneyLimit = 0.0M;
            DataRow[] rowArray = null;
            string staffClassId = this.SerachStaffClass(staffValue);
            if (!string.IsNullOrEmpty(staffClassId))
            {
                rowArray = this.dataTableStaffClass.Select(" Id=" + staffClassId + " ");
            }

            // Mode 1 takes the commission type and limit from the staff class row; any other mode
            // takes them from the currently selected goods.
            if (ZENRARENConfig.StaffMoneyType == 1)
            {
                if (rowArray != null && rowArray.Length != 0)
                {
                    moneyType = Convert.ToInt32(rowArray[0]["MoneyType"].ToString());
                    moneyLimit = Convert.ToDecimal(rowArray[0]["MoneyLimit"].ToString());
                }
            }
            else if (this.currentSelectModelGoodsInfo != null)
            {
                moneyType = currentSelectModelGoodsInfo.MoneyType;
                moneyLimit = currentSelectModelGoodsInfo.MoneyLimit;
            }

            TempOrderStaffMoneyInfo item = this.GetTempOrderStaffMoneyInfoByStaffID(Convert.ToInt32(staffClassId));
            if (item != null)
            {
                // For an existing entry, only its type and limit are overwritten here.
                item.MoneyType = moneyType;
                item.MoneyLimit = moneyLimit;
            }
            else if (m_CurrentOrderDetail == null)
            {
                MessageBoxEx.Show("请选择产品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Example: price 50 and quantity 2 give a total of 100.
                decimal totalPrice = this.m_CurrentOrderDetail.GInfo.Price * this.m_CurrentOrderDetail.Number;
                decimal money;
                // The meaning of moneyType 1 flips between modes. In mode 1 it is a fixed amount
                // and any other type is a rate, so limit 0.1 gives 0.1 × 100 = 10. In goods mode,
                // type 1 is the rate and any other type is fixed.
                if (ZENRARENConfig.StaffMoneyType == 1)
                {
                    money = moneyType == 1 ? moneyLimit : moneyLimit * totalPrice;
                }
                else
                {
                    money = moneyType == 1 ? moneyLimit * totalPrice : moneyLimit;
                }
                item = new TempOrderStaffMoneyInfo(this.m_CurrentOrderDetail.Guid, nStaffNo, Convert.ToInt32(staffClassId), staffName, Convert.ToInt32(staffClassId), rowArray[0]["ClassName"].ToString(), moneyType, moneyLimit, money);
                m_tempOrderStaffMoneyInfoList.Add(item);
            }

            if (m_CurrentOrderDetail != null)
            {
                if (m_CurrentOrderDetail.StaffList != null)
                {
                    // Rebuilds the list as the temp entries plus every existing entry from other
                    // slots. The old entry for this slot is dropped. Example: [slot1 A, slot2 B]
                    // with C picked in slot 1 becomes [C, B].
                    foreach (TempOrderStaffMoneyInfo info in m_CurrentOrderDetail.StaffList)
                    {
                        if (info.StaffNo == nStaffNo)
                        {
                            m_tempOrderStaffMoneyInfoList.Remove(info);
                        }
                        else
                        {
                            m_tempOrderStaffMoneyInfoList.Add(info);
                        }
                    }
                }
                m_CurrentOrderDetail.StaffList = m_tempOrderStaffMoneyInfoList;
                // A fresh temp list is needed because the old one now belongs to the order line.
                m_tempOrderStaffMoneyInfoList = new List<TempOrderStaffMoneyInfo>();
            }
        }

        private void cbxStaff1_SelectedIndexChanged(object sender, EventArgs e)
        {
            GiveEmployeesCommissionOnGoods(this.cbxStaff1, 1);
        }

        private void cbxStaff2_SelectedIndexChanged(object sender, EventArgs e)
        {
            GiveEmployeesCommissionOnGoods(this.cbxStaff2, 2);
        }

        private void cbxStaff3_SelectedIndexChanged(object sender, EventArgs e)
        {
            GiveEmployeesCommissionOnGoods(this.cbxStaff3, 3);
        }

        private void dataGridView_List_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only reacts when exactly one cell is selected, so the row's guid is unambiguous.
            if (this.dataGridView_List.SelectedCells.Count != 1)
            {
                return;
            }
            string guid = this.dataGridView_List.SelectedCells[0].OwningRow.Cells["Column_Guid"].Value.ToString();
            ConsumeProductTempOrde currentOrderDetail = this.GetConsumeProductTempOrdeByGuid(guid);
            if (currentOrderDetail.GInfo == null)
            {
                return;
            }
            // Sets the goods used for goods-mode commission before the staff slots are rebound.
            this.currentSelectModelGoodsInfo = currentOrderDetail.GInfo;
            this.label_Guid.Text = guid;
            this.ShowOrderNumber(currentOrderDetail.Number);
            this.BindSerachStaff(guid);
        }

        private void ShowOrderNumber(decimal number)
        {
            this.ShowSelectedGoodsInfo();
            this.textBox_Number.Text = number.ToString();
            this.textBox_Number.Focus();
            // Selecting the text lets a typed quantity replace the shown one.
            this.textBox_Number.SelectAll();
        }

        /// <summary>
        /// Loads the line with this guid into the three staff slots, but only when staff commission
        /// is enabled.
        /// </summary>
        public void BindSerachStaff(string guid)
        {
            if (!ZENRARENConfig.Order_AllowStaffMoney)
            {
                return;
            }
            // Clearing the current line before resetting the combo boxes means the
            // SelectedIndexChanged handlers fired by the reset find no line to change.
            this.m_CurrentOrderDetail = null;
            this.cbxStaff1.SelectedIndex = 0;
            this.cbxStaff2.SelectedIndex = 0;
            this.cbxStaff3.SelectedIndex = 0;
            this.m_CurrentOrderDetail = this.GetConsumeProductTempOrdeByGuid(guid);
            if (this.m_CurrentOrderDetail == null)
            {
                return;
            }
            foreach (TempOrderStaffMoneyInfo current in this.m_CurrentOrderDetail.StaffList)
            {
                // Slot numbers other than 1 to 3 are ignored.
                switch (current.StaffNo)
                {
                    case 1:
                        this.cbxStaff1.Text = current.StaffName;
                        break;

                    case 2:
                        this.cbxStaff2.Text = current.StaffName;
                        break;

                    case 3:
                        this.cbxStaff3.Text = current.StaffName;
                        break;
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first line in listOrder with a matching guid, or null
        /// when none matches.
        /// </summary>
        private ConsumeProductTempOrde GetConsumeProductTempOrdeByGuid(string guid)
        {
            foreach (ConsumeProductTempOrde tempOrder in this.listOrder)
            {
                if (tempOrder.Guid == guid)
                {
                    return tempOrder;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
