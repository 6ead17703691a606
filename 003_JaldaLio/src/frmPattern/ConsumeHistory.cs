/*
 * Shows a filterable, paged history of orders read through the OrderLog business layer. On load
 * and on each query, BuildSearchConditions turns the date, time, card number, order type and pay
 * type controls into condition strings kept in searchConditions. BindGrid then fetches the current
 * page into dataGridView_OrderList and a larger unpaged list into dataGridView1, and pageSet
 * pushes pageSize, pageIndex and recordCount into the pager. The pager's paging event changes
 * pageIndex and repeats the bind with the same conditions. Each order's pay details arrive as a
 * '|'-separated string, which GetExpPayInfo turns into a readable breakdown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using DevComponents.DotNetBar;
using ZenrarenCommonFunction;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;


namespace JaldaLio.frmPattern
{
    public partial class ConsumeHistory : KeyShortcutForm
    {
        private void BindGrid()
        {
            CysaLix.BLL.OrderLog bll = new CysaLix.BLL.OrderLog();
            // Fetches only the current page (pageSize rows at pageIndex) for
            // dataGridView_OrderList; both GetList calls read the same searchConditions.
            DataTable data = (DataTable)bll.GetList(pageSize, pageIndex, searchConditions, ref recordCount).Tables[0];
            // This second query ignores the pager (size 10000, index 0) and fills the full list in
            // dataGridView1. Because it runs last, recordCount keeps the count this call writes, and
            // pageSet then uses that count.
            DataTable temp = (DataTable)bll.GetList(10000, 0, searchConditions, ref recordCount).Tables[0];
            // Rows are added by hand rather than bound, so both grids are emptied first; otherwise
            // each query would append to the rows of the previous one.
            dataGridView1.Rows.Clear();
            dataGridView1.DataSource = null;
            dataGridView_OrderList.Rows.Clear();
            dataGridView_DetailList.DataSource = null;
            foreach (DataRow item in temp.Rows)
            {
                // Field 7 of PayInfo is taken off DiscountMoney for the third money column. For
                // example, PayInfo "0|50|0|0|0|0|0|5" with DiscountMoney 45 shows 40.00; a missing
                // or empty field 7 leaves zero. Convert.ToSingle throws on text that is not a
                // number.
                string[] strs = item["PayInfo"].ToString().Split('|');
                float Expmoney = 0;
                if (strs.Length > 7 && strs[7] != "")
                {
                    Expmoney += Convert.ToSingle(strs[7].ToString());
                }
                // Values must follow the grid's column order. OrderType codes 0, 1, 2, 8 and 10
                // get their own labels, and any other code falls through to the last label.
                dataGridView1.Rows.Add(item["ID"].ToString(), item["OrderCode"].ToString(), item["CardID"].ToString(), item["MemName"].ToString(),
Convert.ToDecimal(item["TotalMoney"].ToString()).ToString("0.00"),
Convert.ToDecimal(item["DiscountMoney"].ToString()).ToString("0.00"),
(Convert.ToDecimal(item["DiscountMoney"].ToString()) - Convert.ToDecimal(Expmoney)).ToString("0.00"),
item["TotalNumber"].ToString(), item["GavePoint"].ToString(),
ZenrarenPayTypeHelper.GetPayTypeName(item["PayType"].ToString()), GetExpPayInfo(item["PayInfo"].ToString()),
item["OrderType"].ToString() == "0" ? "普通消费" : item["OrderType"].ToString() == "1" ? "记次消费" : item["OrderType"].ToString() == "2" ? "退货" : item["OrderType"].ToString() == "8" ? "积分返现" : item["OrderType"].ToString() == "10" ? "开台消费" : "快速消费",
item["CreateTime"].ToString(), item["Remark"].ToString());
            }
            // Builds the same row layout as the loop above, but from the paged result and into
            // dataGridView_OrderList.
            foreach (DataRow item in data.Rows)
            {
                string[] strs = item["PayInfo"].ToString().Split('|');
                float Expmoney = 0;
                if (strs.Length > 7 && strs[7] != "")
                {
                    Expmoney += Convert.ToSingle(strs[7].ToString());
                }
                dataGridView_OrderList.Rows.Add(item["ID"].ToString(), item["OrderCode"].ToString(), item["CardID"].ToString(), item["MemName"].ToString(),
                Convert.ToDecimal(item["TotalMoney"].ToString()).ToString("0.00"),
                Convert.ToDecimal(item["DiscountMoney"].ToString()).ToString("0.00"),
                (Convert.ToDecimal(item["DiscountMoney"].ToString()) - Convert.ToDecimal(Expmoney)).ToString("0.00"),
                item["TotalNumber"].ToString(), item["GavePoint"].ToString(),
                ZenrarenPayTypeHelper.GetPayTypeName(item["PayType"].ToString()), GetExpPayInfo(item["PayInfo"].ToString()),
                item["OrderType"].ToString() == "0" ? "普通消费" : item["OrderType"].ToString() == "1" ? "记次消费" : item["OrderType"].ToString() == "2" ? "退货" : item["OrderType"].ToString() == "8" ? "积分返现" : item["OrderType"].ToString() == "10" ? "开台消费" : "快速消费",
                item["CreateTime"].ToString(), item["Remark"].ToString());
            }
        }




        /// <summary>
        /// 得到扩展支付类型
        /// </summary>
        /// <param name="payinfo"></param>
        /// <returns></returns>
        public string GetExpPayInfo(string payinfo)
        {
            // Empty input gives an empty result. Fields 0, 1, 2, 3, 5 and 6 are each appended with
            // their label unless they are "", "0" or "0.00". The parts are joined with no
            // separator. For example, "100|50|0|0|2" gives "余额:100.00现金:48.00". A value such as
            // "0.0" is not filtered out and prints as 0.00.
            string Exppayinfo = "";
            string[] strs;
            decimal findZeroMoney = 0;
            if (payinfo == "")
            {
                return Exppayinfo;
            }


            strs = payinfo.Split('|');
            if (strs.Length > 0)
            {
                if (strs[0] != "" && strs[0] != "0" && strs[0] != "0.00")
                {
                    Exppayinfo = Exppayinfo + "余额:" + Convert.ToDecimal(strs[0]).ToString("0.00");
                }
            }
            if (strs.Length > 1)
            {
                // Field 4 is read when present and not empty; otherwise it counts as zero.
                if (strs.Length > 4 && strs[4] != "")
                {
                    findZeroMoney = Convert.ToDecimal(strs[4]);
                }
                // Field 4 never gets its own label; it only reduces the cash amount, and it shows
                // nowhere when field 1 is zero or empty.
                if (strs[1] != "" && strs[1] != "0" && strs[1] != "0.00")
                {
                    Exppayinfo = Exppayinfo + "现金:" + (Convert.ToDecimal(strs[1]) - findZeroMoney).ToString("0.00");
                }
            }
            if (strs.Length > 2)
            {
                if (strs[2] != "" && strs[2] != "0" && strs[2] != "0.00")
                {
                    Exppayinfo = Exppayinfo + "银联:" + Convert.ToDecimal(strs[2]).ToString("0.00");
                }
            }
            if (strs.Length > 3)
            {
                if (strs[3] != "" && strs[3] != "0" && strs[3] != "0.00")
                {
                    Exppayinfo = Exppayinfo + "代金券:" + Convert.ToDecimal(strs[3]).ToString("0.00");
                }
            }
            // Field 4 is skipped here because it is already folded into the cash figure, and field
            // 7 is not used by this method.
            if (strs.Length > 5)
            {
                if (strs[5] != "" && strs[5] != "0" && strs[5] != "0.00")
                {
                    Exppayinfo = Exppayinfo + "微信:" + Convert.ToDecimal(strs[5]).ToString("0.00");
                }
            }
            if (strs.Length > 6)
            {
                if (strs[6] != "" && strs[6] != "0" && strs[6] != "0.00")
                {
                    Exppayinfo = Exppayinfo + "支付宝:" + Convert.ToDecimal(strs[6]).ToString("0.00");
                }
            }



            return Exppayinfo;

        }

        private void pageSet()
        {
            // Copies the paging state into the pager and redraws it with Bind, so the pager
            // reflects whatever the last BindGrid left in recordCount.
            pager_List.PageSize = pageSize;
            pager_List.CurrentPageIndex = pageIndex;
            pager_List.RecordCount = recordCount;
            pager_List.Bind();
        }

        #region 导出

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="strTableName"></param>
        /// <param name="strExtName"></param>
        /// <returns></returns>
        private string Rpt180_ToXLS(string caption, string strTableName, string strExtName)
        {
            // Asks for a save path and returns it, or "" when the dialog is cancelled. The default
            // extension is the text after the first dot: ".xls" gives "xls" and "a.b.xls" gives
            // "b.xls". With no dot, extIndex is 0 and the whole string is used.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string default_ext = strExtName;
            int extIndex = default_ext.IndexOf(".") + 1;
            if (extIndex > 0)
            {
                default_ext = default_ext.Substring(extIndex, default_ext.Length - extIndex);
            }
            saveFileDialog.Title = "导出到" + caption;
            saveFileDialog.DefaultExt = default_ext;
            saveFileDialog.FileName = strTableName;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                return saveFileDialog.FileName;
            }
            return "";
        }

        #endregion

        private void ConsumeHistory_Load(object sender, EventArgs e)
        {
            dateTimePicker_Start.Checked = true;
            dateTimePicker_End.Checked = true;
            // BuildSearchConditions keeps only the date part of these values. Opened at 10:30, the
            // start therefore becomes midnight of the previous day, not 10:30 of that day.
            dateTimePicker_Start.Value = DateTime.Now.AddDays(-1);
            dateTimePicker_End.Value = DateTime.Now;
            ComBoxBindOrderType();
            ComboBoxBindPayType();
            BuildSearchConditions();
            // BindGrid must run before pageSet, because pageSet reads the total count that
            // BindGrid stores in recordCount.
            BindGrid();
            pageSet();
            // These masks are filled after the first search has already been built; on that first
            // build, BuildSearchConditions uses 00:00:00 and 23:59:59 whenever the masks do not
            // parse.
            maskedTextBox_Start.Text = "00:00:00";
            maskedTextBox_End.Text = "23:59:59";


        }

        private void ConsumeHistory_Activated(object sender, EventArgs e)
        {
            // Puts the cursor in the card number box each time the form becomes active, so a card
            // can be typed or swiped straight away.
            txtCardNumber.Focus();
            txtCardNumber.Select();
        }

        private int int_0;
        private int exportType;
        /// <summary>
        /// Rows per page for the paged query and the pager.
        /// </summary>
        private int pageSize = 20;
        /// <summary>
        /// Starts at 0, is reset to 0 by each new query, and is set from the pager on paging.
        /// </summary>
        private int pageIndex;
        /// <summary>
        /// Written through ref by the GetList calls in BindGrid and read by pageSet.
        /// </summary>
        private int recordCount;
        /// <summary>
        /// Built by BuildSearchConditions and passed unchanged to both GetList calls.
        /// </summary>
        private string[] searchConditions;
        private string exportFilePath = "";
        private DataGridView exportGrid;
        private string selectedCardId;
        private string selectedOrderCode;
        private string orderCodes = "";
        private string batchPayInfo;
        private string receiptPayInfo;
        private int totalPoints;
        private int orderCount;
        private int selectedOrderId;
        private decimal totalDiscountMoney;
        private bool shouldPrintReceipt;
        private DataTable orderDetails;
        private ModelOrderLog currentOrderLog;
        private ModelMemCard consumeMemInfo;
        private ModelMemCard CurrentMemInfo;

        /// <summary>Gives the member being settled his level's discount and point rate.</summary>
        private void SetMemberDiscount(int memberID, string levelID)
        {
            // int.Parse throws when levelID is not a number. The level is copied only when
            // CurrentMemInfo is the member with memberID; otherwise nothing changes.
            ModelCardLevel level = new CardLevel().GetModel(int.Parse(levelID));
            if (level != null && this.CurrentMemInfo != null && this.CurrentMemInfo.ID == memberID)
            {
                this.CurrentMemInfo.CardLevel = level;
                this.CurrentMemInfo.LevelPercent = level.Percent;
                this.CurrentMemInfo.LevelPoint = level.Point;
            }
        }

        /// <summary>
        /// Parallel to the items added in ComBoxBindOrderType: a combo index picks the code at the
        /// same index, and index 0 ("全部") means no filter. For example, index 3 adds "OrderType=2",
        /// so the two lists must keep the same order.
        /// </summary>
        private static readonly string[] OrderTypeCodes = { "", "0", "1", "2", "8", "10" };
        /// <summary>
        /// Drives both the combo labels and the filter codes, so they stay aligned. For example,
        /// index 8 adds "PayType=10".
        /// </summary>
        private static readonly string[] PayTypeCodes = { "", "1", "2", "3", "4", "5", "6", "7", "10", "11" };

        private void ComBoxBindOrderType()
        {
            comboBox_OrderType.Items.Clear();
            comboBox_OrderType.Items.AddRange(new object[] { "全部", "普通消费", "记次消费", "退货", "积分返现", "开台消费" });
            comboBox_OrderType.SelectedIndex = 0;
        }

        private void ComboBoxBindPayType()
        {
            comboBox_PayType.Items.Clear();
            foreach (string code in PayTypeCodes)
            {
                comboBox_PayType.Items.Add(code == "" ? "全部" : ZenrarenPayTypeHelper.GetPayTypeName(code));
            }
            comboBox_PayType.SelectedIndex = 0;
        }

        /// <summary>Builds the search conditions (searchConditions) from the filter controls. The pager
        /// query takes its conditions as text, so only values the form itself formats go in, and
        /// the card number has its quotes doubled.</summary>
        private void BuildSearchConditions()
        {
            System.Collections.Generic.List<string> where = new System.Collections.Generic.List<string>();
            TimeSpan start, end;
            // Time masks that fail to parse fall back to the whole day, 00:00:00 through 23:59:59.
            if (!TimeSpan.TryParse(maskedTextBox_Start.Text, out start)) start = TimeSpan.Zero;
            if (!TimeSpan.TryParse(maskedTextBox_End.Text, out end)) end = new TimeSpan(23, 59, 59);
            if (dateTimePicker_Start.Checked)
            {
                where.Add("CreateTime>=#" + dateTimePicker_Start.Value.Date.Add(start).ToString("yyyy-MM-dd HH:mm:ss") + "#");
            }
            if (dateTimePicker_End.Checked)
            {
                where.Add("CreateTime<=#" + dateTimePicker_End.Value.Date.Add(end).ToString("yyyy-MM-dd HH:mm:ss") + "#");
            }
            if (txtCardNumber.Text.Trim() != "")
            {
                where.Add("CardID='" + txtCardNumber.Text.Trim().Replace("'", "''") + "'");
            }
            if (comboBox_OrderType.SelectedIndex > 0)
            {
                where.Add("OrderType=" + OrderTypeCodes[comboBox_OrderType.SelectedIndex]);
            }
            if (comboBox_PayType.SelectedIndex > 0)
            {
                where.Add("PayType=" + PayTypeCodes[comboBox_PayType.SelectedIndex]);
            }
            // When no filter applies, the array is empty.
            searchConditions = where.ToArray();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Returns to the first page, so a new filter does not open on a page beyond its
            // results.
            pageIndex = 0;
            BuildSearchConditions();
            BindGrid();
            pageSet();
        }

        private void pager_List_EventPaging(JaldaLio.Controls.EventPagingArg e)
        {
            // Only the page changes; searchConditions are not rebuilt, so filter edits made since
            // the last query take effect only after the Query button is pressed.
            pageIndex = e.PageIndex;
            BindGrid();
            pageSet();
        }








    }
}
