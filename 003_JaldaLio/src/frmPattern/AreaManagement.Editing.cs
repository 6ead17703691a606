/*
 * Manages the rooms listed in the form's grid: it deletes one room or every room of a chosen area
 * class, adds or updates a room from the editor fields, and opens a batch-add dialog. The field
 * areaId picks the mode: 0 means add, any other value means update that room, and ResetEditor puts
 * it back to 0. After a change the grid is reloaded from its first page, and AreaChangeEvent is
 * raised with the affected area class id as the sender. Combo boxes treat index 0 as a placeholder
 * entry rather than a real area class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Common;
using JaldaLio.FormsMember;

namespace JaldaLio.frmPattern
{
    public partial class AreaManagement : KeyShortcutForm
    {
        /// <summary>
        /// Backing delegate for AreaChangeEvent. Handlers receive the changed area class id, boxed
        /// as an int, in the sender argument, and null event args.
        /// </summary>
        private EventHandler areaChangeEvent;

        /// <summary>
        /// Explicit accessors: Delegate.Combine and Delegate.Remove build a new invocation list on
        /// each subscribe or unsubscribe. Removing a handler that was never added leaves the list
        /// unchanged.
        /// </summary>
        public event EventHandler AreaChangeEvent
        {
            add
            {
                areaChangeEvent = (EventHandler)Delegate.Combine(areaChangeEvent, value);
            }
            remove
            {
                areaChangeEvent = (EventHandler)Delegate.Remove(areaChangeEvent, value);
            }
        }

        private void tsmtDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used, even when several rows are selected.
            DataGridViewRow row = dgvAreas.SelectedRows.Count > 0 ? dgvAreas.SelectedRows[0] : null;
            if (row == null)
            {
                MessageBox.Show("请选择要删除的包间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("你确定要删除吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            Area area = new Area();
            // The colId cell must hold an integer text; the current record is reloaded so the
            // status check uses stored data, not the grid.
            ModelArea modelArea = area.GetAreaModel(int.Parse(row.Cells["colId"].Value.ToString()));
            if (modelArea == null)
            {
                MessageBox.Show("要删除的包间不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (modelArea.AreaStatus == 2 || modelArea.AreaStatus == 1)
            {
                MessageBox.Show("当前包间已被预定或正在使用当中", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The event and the reload run only on Success. ResetEditor below runs whatever
                // Delete returns.
                if (ReturnEnum.Success == (ReturnEnum)area.Delete(int.Parse(row.Cells["colId"].Value.ToString())))
                {
                    if (this.areaChangeEvent != null)
                    {
                        this.areaChangeEvent(modelArea.AreaClassID, null);
                    }
                    lnkFristPage_LinkClicked(this.lnkFristPage, null);
                }
                ResetEditor();
            }
        }

        private void ResetEditor()
        {
            txtCode.Clear();
            // Setting areaId back to 0 switches the next submit from update to add.
            this.areaId = 0;
            btnSubmit.Text = "添 加";
            // Index 0 is the placeholder entry, so this leaves no area class chosen.
            cboAreaClass.SelectedIndex = 0;
        }

        private void tsmiDeleteInAreaClass_Click(object sender, EventArgs e)
        {
            // The row's Tag holds the area class id, not the room id used by the single-room
            // delete.
            DataGridViewRow row = dgvAreas.SelectedRows.Count > 0 ? dgvAreas.SelectedRows[0] : null;
            if (row == null)
            {
                MessageBox.Show("请选择要删除的包间场地", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("你确定要该包间场地下所有空闲包间", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The confirmation comes first, so a row without a Tag ends here silently after the
            // user has agreed.
            if (row.Tag == null)
            {
                return;
            }
            // A return of 0 is reported as failure. Any other value counts as success.
            if (new Area().DeleteAreaInAreaClassId(int.Parse(row.Tag.ToString())) == 0)
            {
                MessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Unlike the single delete, the grid is reloaded before subscribers are told.
                lnkFristPage_LinkClicked(this.lnkFristPage, null);
                if (this.areaChangeEvent != null)
                {
                    this.areaChangeEvent(int.Parse(row.Tag.ToString()), null);
                }
            }
        }

        /// <summary>
        /// Parses with decimal.Parse under the current culture and turns any exception into false.
        /// For example, "12.5" gives true and "abc" gives false.
        /// </summary>
        private bool IsDecimal(string text)
        {
            try
            {
                decimal.Parse(text);
                return true;
            }
            catch (Exception exception)
            {
                return false;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Checks run in a fixed order, and only the first failing one shows a message.
            if (txtAreaName.Text.Trim() == "")
            {
                MessageBox.Show("请输入区域名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (txtCode.Text.Trim() == "")
            {
                MessageBox.Show("请输入包间编号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The empty-list check must come before the SelectedIndex test, because index 0 is the
            // placeholder.
            if (cboAreaClass.Items.Count == 0)
            {
                MessageBox.Show("请先增加场地", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (cboAreaClass.SelectedIndex == 0)
            {
                MessageBox.Show("请选择所属场地", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Rent is validated only when the rent option is chosen. Otherwise txt_Rent is
            // ignored.
            if (rbtnExistRent.Checked)
            {
                if (txt_Rent.Text.Trim() == "" || !IsDecimal(txt_Rent.Text.Trim()))
                {
                    MessageBox.Show("请输入包间租赁费用", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            ModelArea area = new ModelArea();
            area.AreaCode = txtCode.Text.Trim();
            area.AreaName = txtAreaName.Text.Trim();
            // ValueMember must hold a boxed int for this cast to succeed.
            area.AreaClassID = (int)((ComplexItemModel)cboAreaClass.SelectedItem).ValueMember;
            // IsExistRent is 1 for rent and 2 for no rent. With no rent, AreaRent is stored as
            // zero, so rent is 0 whenever IsExistRent is 2.
            area.IsExistRent = rbtnExistRent.Checked ? 1 : 2;
            if (area.IsExistRent == 1)
            {
                area.AreaRent = decimal.Parse(txt_Rent.Text.Trim());
            }
            else
            {
                area.AreaRent = decimal.Zero;
            }

            // When areaId is 0 the form adds a new room. Otherwise it updates the room whose id is
            // areaId.
            if (this.areaId == 0)
            {
                // CreateTime is set only when adding. An update leaves it at the ModelArea
                // default.
                area.CreateTime = DateTime.Now;
                ReturnEnum state = (ReturnEnum)new Area().Add(area);

                switch (state)
                {
                    case ReturnEnum.Success:
                        if (this.areaChangeEvent != null)
                        {
                            this.areaChangeEvent(area.AreaClassID, null);
                        }
                        // Close does not return from this method, so the steps below, including
                        // the reload after the switch, still run.
                        if (this.chkIsClose.Checked)
                        {
                            this.Close();
                        }
                        // These checkboxes choose which fields to clear for the next entry.
                        // Unchecked fields keep their values, which speeds up entering similar
                        // rooms.
                        if (this.chkIsInitCode.Checked)
                        {
                            txtCode.Clear();
                        }
                        if (this.chkIsInitAreaClass.Checked)
                        {
                            cboAreaClass.SelectedIndex = 0;
                        }
                        break;
                    case ReturnEnum.ParError:
                        MessageBox.Show("参数错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case ReturnEnum.OtherError:
                        MessageBox.Show("未知错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case ReturnEnum.ObjectExist:
                        MessageBox.Show("要添加的包间编号在同场地下已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    // Any other result code ends here with no message.
                    default:
                        break;
                }
            }
            else
            {
                // The id comes from areaId, not from a grid selection.
                area.ID = this.areaId;
                ReturnEnum state = (ReturnEnum)new Area().Update(area);

                switch (state)
                {
                    case ReturnEnum.Success:
                        if (this.areaChangeEvent != null)
                        {
                            this.areaChangeEvent(area.AreaClassID, null);
                        }
                        // A successful update returns the editor to add mode. A failed update
                        // keeps areaId, so the next submit retries the same room.
                        ResetEditor();
                        break;
                    case ReturnEnum.ParError:
                        MessageBox.Show("参数错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case ReturnEnum.OtherError:
                        MessageBox.Show("未知错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case ReturnEnum.ObjectExist:
                        MessageBox.Show("要修改的包间编号在同场地下已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case ReturnEnum.ObjectNoExist:
                        MessageBox.Show("要修改的包间不存在 ,请确认", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    default:
                        break;
                }
            }
            // These two lines run for every outcome of both add and update, including failures.
            lnkFristPage_LinkClicked(this.lnkFristPage, null);
            btnSubmit.Text = "添 加";
        }

        private void btnBatchAdd_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. The result is read from the dialog's dr
            // field, not from the ShowDialog return value.
            BatchAddArea pArea = new BatchAddArea();
            pArea.ShowDialog();
            if (pArea.dr != DialogResult.OK)
            {
                return;
            }
            if (this.areaChangeEvent == null)
            {
                return;
            }
            lnkFristPage_LinkClicked(this.lnkFristPage, null);
            // areaClassId is read from the dialog after it closes.
            this.areaChangeEvent(pArea.areaClassId, null);
        }

        private void cboSelectAreaClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComplexItemModel selectedItem = cboSelectAreaClass.SelectedItem as ComplexItemModel;
            // Index 0 maps to 0; any other index stores the chosen class id in selectAreaClassId.
            if (cboSelectAreaClass.SelectedIndex != 0)
            {
                this.selectAreaClassId = (int)selectedItem.ValueMember;
            }
            else
            {
                this.selectAreaClassId = 0;
            }
        }

        /// <summary>
        /// Standard form disposal: the components container is disposed only during explicit
        /// disposal, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
