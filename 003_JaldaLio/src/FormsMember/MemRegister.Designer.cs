using System;
using System.Windows.Forms;

namespace JaldaLio.FormsMember
{
    public partial class MemRegister
    {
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

        private void linkLabel_Count_Add_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string semText = ((System.Windows.Forms.LinkLabel)sender).Tag as string;

            if (semText == "linkLabel_Count_Add")
            {
                //新增
                var newItem = new RechargeCount();
                newItem.RechargeCountSelected += new RechargeCountHandler(AddCountInfo);
                newItem.ShowDialog(this);
            }
            else if (semText == "linkLabel_Count_Del")
            {
                //删除

                if (this.dataGridView_List.SelectedRows.Count != 1)
                {
                    MessageBox.Show("请选择要删除的行.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string customercode = this.dataGridView_List.SelectedRows[0].Cells[0].Value.ToString();

                int index = 0;
                for (; index < m_countInfoList.Count; index++)
                {
                    if (m_countInfoList[index].Guid == customercode)
                    {
                        break;
                    }
                }

                this.m_countInfoList.RemoveAt(index);

                this.RefreshCountList();
            }
            else if (semText == "linkLabel_Count_Edit")
            {
                //编辑

                if (this.dataGridView_List.SelectedRows.Count != 1)
                {
                    MessageBox.Show("请选择要编辑的行.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                string code = this.dataGridView_List.SelectedRows[0].Cells[0].Value.ToString();

                var newItem = new RechargeCount();
                newItem.RechargeCountSelected += new RechargeCountHandler(AddCountInfo);
                newItem.CurrentItem = FindCountInfo(code);
                newItem.ShowDialog(this);
            }
        }

        private void buttonXCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
