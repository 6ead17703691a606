/*
 * When a row of the order grid is clicked, the matching temporary order line is found by the guid
 * in the row's hidden column. Its goods info becomes the current selection, and the three staff
 * combo boxes are reset and refilled from the per-line staff credit dictionary. Staff binding runs
 * only when the configuration allows staff money. Two helpers scan listOrder for a line by guid,
 * and disposal detaches this form's handler from the shared cost event.
 */
using System;
using System.Windows.Forms;
using JaldaLio.Modules;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    public partial class ConsumeAccount : KeyShortcutForm
    {
        /// <summary>
        /// The selection is read from dataGridView_List, not from the grid named by the handler.
        /// The handler stops when the selected row count is not exactly one, when no line matches,
        /// or when the line has no goods info.
        /// </summary>
        private void dataGridViewDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string guid;
            JaldaLio.FormsMember.ConsumeProductTempOrde currentOrderDetail;
            // The guid is assigned inside the condition so the same value is passed to
            // BindSerachStaff below.
            if (dataGridView_List.SelectedRows.Count != 1 || null == (currentOrderDetail = this.FindTempOrderByGuid((guid = dataGridView_List.SelectedRows[0].Cells["Column_Guid"].Value.ToString()))) || currentOrderDetail.GInfo == null)
            {
                 return;
            }
            // This runs even when staff money is disabled, because that flag is checked only
            // inside BindSerachStaff.
            this.currentSelectModelGoodsInfo = currentOrderDetail.GInfo;
            BindSerachStaff(guid);
        }
        public void BindSerachStaff(string guid)
        {
            if (!JaldaLio.Modules.ZENRARENConfig.Order_AllowStaffMoney)
            {
                return;
            }
            // The combos are reset to 0 first so that a slot with no matching entry does not keep
            // the staff of the previously clicked line. For example, if line A had staff in slot
            // 1, clicking line B with no entries shows 0 in all three.
            this.m_CurrentOrderDetail = null;
            this.cbxStaff1.SelectedValue = 0;
            this.cbxStaff2.SelectedValue = 0;
            this.cbxStaff3.SelectedValue = 0;
            // m_CurrentOrderDetail is set before the dictionary check, so it holds the clicked
            // line even when no staff entries exist.
            this.m_CurrentOrderDetail = this.GetConsumeProductTempOrdeByGuid(guid);
            if (orderStaffMoneyInfoDic == null || orderStaffMoneyInfoDic.Count <= 0)
            {
                return;
            }
            JaldaLio.FormsMember.TempOrderStaffMoneyInfo tempOrderStaffMoneyInfo = null;
            // Staff credit for a line is stored under the line guid plus a slot suffix. For guid
            // "abc" the three keys are "abc-1", "abc-2" and "abc-3", and each key's StaffNo must
            // equal its slot number to be shown.
            string productGuid = guid + "-1";
            if (orderStaffMoneyInfoDic.ContainsKey(productGuid))
            {
                tempOrderStaffMoneyInfo = orderStaffMoneyInfoDic[productGuid];
                if (tempOrderStaffMoneyInfo != null && tempOrderStaffMoneyInfo.StaffNo == 1)
                {
                    this.cbxStaff1.SelectedValue = tempOrderStaffMoneyInfo.StaffID;
                }
            }
            string partGuid = guid + "-2";
            if (orderStaffMoneyInfoDic.ContainsKey(partGuid))
            {
                tempOrderStaffMoneyInfo = orderStaffMoneyInfoDic[partGuid];
                if (tempOrderStaffMoneyInfo != null && tempOrderStaffMoneyInfo.StaffNo == 2)
                {
                    this.cbxStaff2.SelectedValue = tempOrderStaffMoneyInfo.StaffID;
                }
            }
            string staffGuid = guid + "-3";
            // A missing third key ends the method, but slots 1 and 2 have already been filled by
            // then.
            if (!orderStaffMoneyInfoDic.ContainsKey(staffGuid))
            {
                return;
            }
            tempOrderStaffMoneyInfo = orderStaffMoneyInfoDic[staffGuid];
            if (tempOrderStaffMoneyInfo != null && tempOrderStaffMoneyInfo.StaffNo == 3)
            {
                this.cbxStaff3.SelectedValue = tempOrderStaffMoneyInfo.StaffID;
            }
        }

        /// <summary>
        /// Returns null when listOrder is null. Otherwise it returns the first line whose Guid
        /// matches by ordinal string equality, so with duplicate guids the earliest line wins.
        /// </summary>
        private JaldaLio.FormsMember.ConsumeProductTempOrde FindTempOrderByGuid(string guid)
        {
            if (this.listOrder == null)
            {
                return null;
            }
            foreach (JaldaLio.FormsMember.ConsumeProductTempOrde current in this.listOrder)
            {
                if (current.Guid == guid)
                {
                    return current;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first line whose Guid equals the argument, or null when none does.
        /// </summary>
        private JaldaLio.FormsMember.ConsumeProductTempOrde GetConsumeProductTempOrdeByGuid(string guid)
        {
            foreach (JaldaLio.FormsMember.ConsumeProductTempOrde current in this.listOrder)
            {
                if (current.Guid == guid)
                {
                    JaldaLio.FormsMember.ConsumeProductTempOrde result = current;
                    return result;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, but the event handler is
            // detached on every call.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The cost event is static: a closed form must stop pricing rows of later bills.
            AreaCostAlgorithm.GetCostEvent -= new GetCost(AreaCostAlgorithm_GetCostEvent);
            base.Dispose(disposing);
        }

    }
}
