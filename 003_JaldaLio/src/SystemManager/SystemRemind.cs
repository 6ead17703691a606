/*
 * Lists membership cards whose expiry passed at least a chosen number of days ago and lets the
 * user open a card's record. A period link click is routed by the link's name to initMemberRemind.
 * That method builds a filter, loads the matching cards into overdueCards and refills the grid.
 * Right-clicking a grid row selects it and shows a context menu. Its details item reads the ID
 * from the selected row and opens the member form for it.
 */
namespace JaldaLio.SystemManager
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using JaldaLio.FormsMember;
    using JaldaLio.CysaLix.BLL;
    using JaldaLio.CysaLix.Model;

    public partial class SystemRemind : KeyShortcutForm
    {
        /// <summary>
        /// Holds the last query result; it stays null until a period link has been clicked.
        /// </summary>
        private DataTable overdueCards;

        public SystemRemind()
        {
            this.InitializeComponent();
        }

        private void dataGridView_List_Mem_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Point mousePosition = new Point();
            if (e.Button == MouseButtons.Right)
            {
                // Row index -1 is the header row, which has no card to act on.
                if (e.RowIndex != -1)
                {
                    // Selecting the clicked row lets the menu handler find it through
                    // SelectedRows[0].
                    this.dgvOverdue.Rows[e.RowIndex].Selected = true;
                    // Control.MousePosition is in screen coordinates, while Show expects a point
                    // relative to the grid.
                    mousePosition = this.dgvOverdue.PointToClient(Control.MousePosition);
                    this.contextMenuStrip_Member.Show(this.dgvOverdue, mousePosition);
                }
            }
        }

        private void initMemberRemind(int overduePeriod)
        {
            // Any period other than 1 to 5 keeps the always-true filter, so every card is
            // returned.
            string str = "1=1";
            switch (overduePeriod)
            {
                case 1:
                    str = "isPast=1 and datediff('d',PastTime,now())>6";
                    break;

                case 2:
                    // Example: period 2 lists cards with isPast=1 whose PastTime is more than 30
                    // days before now.
                    str = "isPast=1 and  datediff('d',PastTime,now())>30";
                    break;

                case 3:
                    str = "isPast=1 and  datediff('d',PastTime,now())>90";
                    break;

                case 4:
                    str = "isPast=1 and  datediff('d',PastTime,now())>180";
                    break;

                case 5:
                    str = " isPast=1 and datediff('d',PastTime,now())>360";
                    break;
            }
            this.overdueCards = new MemCard().GetList(str).Tables[0];
            // Clearing first keeps rows from an earlier period out of the new list.
            this.dgvOverdue.Rows.Clear();
            foreach (DataRow row in this.overdueCards.Rows)
            {
                this.dgvOverdue.Rows.Add(new object[] { row["ID"].ToString(), row["CardID"].ToString(), row["Name"].ToString(), row["Mobile"].ToString(), row["Point"].ToString() });
            }
        }

        private void linkLabel_Week_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string name = ((LinkLabel) sender).Name;
            // One handler serves all five links, so each name maps to a period code; an unlisted
            // name does nothing.
            switch (name)
            {
                case "linkLabel_Week":
                    this.initMemberRemind(1);
                    break;

                case "linkLabel_Month":
                    this.initMemberRemind(2);
                    break;

                case "linkLabel_Three":
                    this.initMemberRemind(3);
                    break;

                case "linkLabel_Hand":
                    this.initMemberRemind(4);
                    break;

                case "linkLabel_Year":
                    this.initMemberRemind(5);
                    break;
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            List<ModelMemCard> list = new List<ModelMemCard>();
            // Throws if no period has been loaded yet, because overdueCards is still null.
            foreach (DataRow row in this.overdueCards.Rows)
            {
                list.Add(new ModelMemCard { CardID = row["CardID"].ToString(), Name = row["Name"].ToString(), Mobile = row["Mobile"].ToString() });
            }
        }

        private void ToolStripMenuItem_ShowMSG_Click(object sender, EventArgs e)
        {
            string str = this.dgvOverdue.SelectedRows[0].Cells["Column_Mem_ID"].Value.ToString();
            // The ID cell must hold an integer, or Convert.ToInt32 throws; the form opens modally,
            // owned by this window.
            new MemRegister { m_currentMemberID = Convert.ToInt32(str) }.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
