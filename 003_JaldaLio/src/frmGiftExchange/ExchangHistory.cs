/*
 * Lists gift-exchange records in a grid and lets the user narrow them to one member. On load the
 * grid gets every row from ExchangLog.GetGiftList, and CurrentCardID is passed to the member
 * search control. When that control raises EventMemberSelected, the grid is cleared and refilled
 * from GetReportList for the selected card, or a no-records message is shown instead. Each
 * activation registers F2 and F3 as hot keys, and ProcessHotkey sends them to card entry (IC card
 * reader or text box) and to the member list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Common.HotKey;
using JaldaLio.Controls;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;

namespace JaldaLio.frmGiftExchange
{
    public class ExchangHistory : KeyShortcutForm
    {
        /// <summary>
        /// Read only in Load, so the caller must set it before the form is shown for it to reach
        /// the search box.
        /// </summary>
        public string CurrentCardID;

        /// <summary>
        ///     必需的设计器变量。
        /// </summary>
        private IContainer components;

        private PanelEx panelEx1;

        private ZenrarenButtonEx buttonX1;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox_Query;
        private DataGridView dataGridView_Exchange;
        private DataGridViewTextBoxColumn Column_ID;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column_GoodsName;
        private DataGridViewTextBoxColumn Column_Point;
        private DataGridViewTextBoxColumn Column_Num;
        private DataGridViewTextBoxColumn Column_Time;
        private Label label_Result;
        private ZenrarenSearchMember searchMember;

        public ExchangHistory()
        {
            InitializeComponent();
        }

        private void ExchangHistory_Load(object sender, EventArgs e)
        {
            var dataSet = new ExchangLog().GetGiftList();

            // Each array must keep the order of the seven grid columns: ID (hidden), card, name,
            // goods, points, number, time.
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                dataGridView_Exchange.Rows.Add(new[]
                {dataRow["ID"].ToString(), dataRow["MemCardID"], dataRow["MemName"], dataRow["GoodsName"].ToString(), dataRow["Point"].ToString(), dataRow["Number"].ToString(), dataRow["CreateTime"].ToString()});
            }
            // Clears the designer placeholder text "label_Result"; the label stays visible but
            // empty until a member search returns nothing.
            label_Result.Text = "";
            searchMember.CardID = CurrentCardID;
        }

        public override void ProcessHotkey(string hotKeyID)
        {
            base.ProcessHotkey(hotKeyID);
            switch (hotKeyID)
            {
                // Reached through F2, which Activated registers under the id 1020.
                case "1020":
                    if (ZENRARENConfig.Sys_UseICCard != 0)
                    {
                        var iCCardMgr = new ICCardMgr();
                        // The card ID that was read is put into the search box, and
                        // CardInputKeyDown is called as if the card had been typed in.
                        iCCardMgr.ICCardReaded +=
                            delegate(string cardID)
                            {
                                searchMember.txtCardNumber.Text = cardID;
                                searchMember.CardInputKeyDown();
                            };
                        iCCardMgr.Show();
                    }
                    else
                    {
                        searchMember.txtCardNumber.Focus();
                        // Selecting the existing text lets the next keystrokes replace the
                        // previous card number.
                        searchMember.txtCardNumber.SelectAll();
                    }
                    break;
                // Reached through F3, which is registered under the id 1030.
                case "1030":
                    searchMember.ShowMemberList();
                    break;
            }
        }

        private void ExchangHistory_Activated(object sender, EventArgs e)
        {
            searchMember.Focus();
            // These integer ids must match the string cases "1020" and "1030" in ProcessHotkey.
            AddHotKey(Handle, 1020, KeyModifiers.None, Keys.F2);
            AddHotKey(Handle, 1030, KeyModifiers.None, Keys.F3);
        }

        private void searchMember_EventMemberSelected(ModelMemCard selectedMemInfo)
        {
            // Clearing first removes the full list added in Load, so the grid holds only the
            // selected member's records.
            dataGridView_Exchange.Rows.Clear();
            // The same card ID is passed for all three arguments.
            DataTable dataTable = new ExchangLog().GetReportList(searchMember.CardID, searchMember.CardID,
                searchMember.CardID).Tables[0];
            if (dataTable.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    dataGridView_Exchange.Rows.Add(new[]
                    {dataRow["ID"].ToString(), dataRow["MemCardID"], dataRow["MemName"], dataRow["GoodsName"].ToString(), dataRow["Point"].ToString(), dataRow["Number"].ToString(), dataRow["CreateTime"].ToString()});
                }
                // Hidden whenever rows are found, so an earlier "no records" message does not stay
                // on top of the grid.
                label_Result.Visible = false;
                return;
            }
            label_Result.Text = "暂无兑换记录!";
            label_Result.Visible = true;
        }

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            panelEx1 = new PanelEx();
            groupBox_Query = new JaldaLio.ZENRARENControls.ZENRARENGroupBox();
            searchMember = new ZenrarenSearchMember();
            buttonX1 = new ZenrarenButtonEx();
            dataGridView_Exchange = new DataGridView();
            Column_ID = new DataGridViewTextBoxColumn();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column_GoodsName = new DataGridViewTextBoxColumn();
            Column_Point = new DataGridViewTextBoxColumn();
            Column_Num = new DataGridViewTextBoxColumn();
            Column_Time = new DataGridViewTextBoxColumn();
            label_Result = new Label();
            panelEx1.SuspendLayout();
            groupBox_Query.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (dataGridView_Exchange)).BeginInit();
            SuspendLayout();
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx1.Controls.Add(groupBox_Query);
            panelEx1.Controls.Add(dataGridView_Exchange);
            panelEx1.Controls.Add(label_Result);
            panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            panelEx1.Location = new Point(0, 0);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(833, 585);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(236, 241, 245);
            panelEx1.Style.Border = eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart =
                eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart =
                eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 4;
            // 
            // groupBox_Query
            // 
            groupBox_Query.BackColor = System.Drawing.Color.Transparent;
            groupBox_Query.BorderColor =
                                       System.Drawing.Color.FromArgb(((int) (((byte) (127)))), ((int) (((byte) (157)))),
                                           ((int) (((byte) (185)))));
            groupBox_Query.Controls.Add(searchMember);
            groupBox_Query.Controls.Add(buttonX1);
            groupBox_Query.Location = new Point(12, 12);
            groupBox_Query.Name = "groupBox_Query";
            groupBox_Query.Size = new Size(808, 72);
            groupBox_Query.TabIndex = 7;
            groupBox_Query.TabStop = false;
            groupBox_Query.Text = "按会员查看";
            // 
            // searchMember
            // 
            searchMember.BackColor = System.Drawing.Color.Transparent;
            searchMember.CardID = "";
            searchMember.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            searchMember.IsSmallControl = true;
            searchMember.Location = new Point(22, 22);
            searchMember.Margin = new Padding(0);
            searchMember.MemberCardNumber = 0;
            searchMember.Name = "searchMember";
            searchMember.Padding = new Padding(1);
            searchMember.Size = new Size(325, 33);
            searchMember.TabIndex = 6;
            searchMember.EventMemberSelected += searchMember_EventMemberSelected;
            // 
            // buttonX1
            // 
            buttonX1.AccessibleRole = AccessibleRole.PushButton;
            buttonX1.DialogResult = DialogResult.Cancel;
            buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (79)))),
                ((int) (((byte) (153)))), ((int) (((byte) (215)))));
            buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (79)))),
                ((int) (((byte) (153)))), ((int) (((byte) (215)))));
            buttonX1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            buttonX1.ForeColor = System.Drawing.Color.White;
            buttonX1.ImageTextSpace = 5;
            buttonX1.Location = new Point(696, 22);
            buttonX1.Name = "buttonX1";
            buttonX1.Size = new Size(86, 40);
            buttonX1.TabIndex = 5;
            buttonX1.Text = "退出";
            // 
            // dataGridView_Exchange
            // 
            dataGridView_Exchange.AllowUserToAddRows = false;
            dataGridView_Exchange.AllowUserToDeleteRows = false;
            dataGridView_Exchange.BackgroundColor = System.Drawing.Color.White;
            dataGridView_Exchange.BorderStyle = BorderStyle.Fixed3D;
            dataGridView_Exchange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_Exchange.Columns.AddRange(Column_ID, Column1, Column2, Column_GoodsName, Column_Point, Column_Num,
                Column_Time);
            dataGridView_Exchange.Location = new Point(12, 100);
            dataGridView_Exchange.Name = "dataGridView_Exchange";
            dataGridView_Exchange.ReadOnly = true;
            dataGridView_Exchange.RowHeadersWidth = 20;
            dataGridView_Exchange.RowTemplate.Height = 23;
            dataGridView_Exchange.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_Exchange.Size = new Size(810, 473);
            dataGridView_Exchange.TabIndex = 8;
            // 
            // Column_ID
            // 
            Column_ID.HeaderText = "编号";
            Column_ID.Name = "Column_ID";
            Column_ID.ReadOnly = true;
            Column_ID.Visible = false;
            // 
            // Column1
            // 
            Column1.HeaderText = "会员卡号";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // Column2
            // 
            Column2.HeaderText = "会员姓名";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            // 
            // Column_GoodsName
            // 
            Column_GoodsName.HeaderText = "礼品名称";
            Column_GoodsName.Name = "Column_GoodsName";
            Column_GoodsName.ReadOnly = true;
            Column_GoodsName.Width = 250;
            // 
            // Column_Point
            // 
            Column_Point.HeaderText = "所需积分";
            Column_Point.Name = "Column_Point";
            Column_Point.ReadOnly = true;
            // 
            // Column_Num
            // 
            Column_Num.HeaderText = "兑换数量";
            Column_Num.Name = "Column_Num";
            Column_Num.ReadOnly = true;
            // 
            // Column_Time
            // 
            Column_Time.HeaderText = "兑换时间";
            Column_Time.Name = "Column_Time";
            Column_Time.ReadOnly = true;
            Column_Time.Width = 130;
            // 
            // label_Result
            // 
            label_Result.AutoSize = true;
            label_Result.BackColor = System.Drawing.Color.White;
            label_Result.Location = new Point(361, 287);
            label_Result.Name = "label_Result";
            label_Result.Size = new Size(89, 20);
            label_Result.TabIndex = 9;
            label_Result.Text = "label_Result";
            // 
            // ExchangHistory
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(833, 585);
            Controls.Add(panelEx1);
            Name = "ExchangHistory";
            Text = " 积分兑换历史记录";
            Activated += ExchangHistory_Activated;
            Load += ExchangHistory_Load;
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            groupBox_Query.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (dataGridView_Exchange)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
