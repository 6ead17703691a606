/*
 * Builds text receipts for sales, count-card use, quick sales, recharges, point exchanges,
 * transfers, returns and table openings, and prints them on one configured receipt printer. Each
 * public method appends labelled lines to a StringBuilder and passes it to print(). print() copies
 * that text into the PrintStr field, sets the shared PrintDocument's controller, printer and copy
 * count, and starts the job. The PrintPage handler then reads PrintStr, appends the configured
 * footnote and frame line, and draws centred title lines, the body and an optional advert on a
 * single page. The column helpers measure text in printer columns, counting each UTF-16 unit above
 * 0xFF as two, and use that width to pad or cut fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Modules;
using System.Drawing;
using System.Drawing.Drawing2D;
using JaldaLio.Common;
using ZENRARENCommonFunction;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Web;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// One instance owns one PrintDocument and one handler subscription. Every receipt method
    /// shares the PrintStr field: print() overwrites it and the PrintPage handler extends it. A
    /// receipt's text therefore lives there only from its print() call to the end of its page.
    /// </summary>
    public class PrintPOS
    {
        #region   变量

        /// <summary>
        /// Created once per instance and reused by every receipt. The constructor attaches the page
        /// handler, and print() resets the controller, printer name and copy count before each job.
        /// </summary>
        private PrintDocument printDocument = new PrintDocument();

        /// <summary>
        /// Receipt body handed from print() to the PrintPage handler. The handler appends the
        /// footer to it and turns every '|' into a line break, so after a job it no longer matches
        /// the built receipt. print() overwrites it at the start of the next job.
        /// </summary>
        private String PrintStr;    //打印数据

        /// <summary>
        /// Printer name read from configuration once, in the constructor. A later change to the
        /// configured printer applies only to instances created after that change.
        /// </summary>
        private String Printer;     //打印机名称

        /// <summary>
        /// Dashed separator used inside count-card receipts to split sections. headerCtrl, by
        /// contrast, frames whole receipts and is also drawn again in the footer.
        /// </summary>
        string strCutLine = string.Empty;//小票打印中间分割线

        /// <summary>
        /// 句首格式控制
        /// </summary>
        string headerCtrl = "===============================";
        #endregion

        #region 打印事件
        /// <summary>
        /// 打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Print_Type 2 selects the wide layout: a 256-unit title area, 17pt titles and a 13pt
            // body. Any other value gives the narrow layout: a 186-unit area, 11pt titles and a
            // 9pt body.
            bool largeType = ZENRARENConfig.Print_Type == 2;
            float titleWidth = largeType ? 256 : 186;
            Font titleFont = largeType ? new Font("宋体", 17, FontStyle.Bold) : new Font("宋体", 11, FontStyle.Bold);
            Font bodyFont = largeType ? new Font("宋体", 13, FontStyle.Regular) : new Font("宋体", 9, FontStyle.Regular);

            //打印标题
            string[] titles = ZENRARENConfig.Print_Title.Split("|".ToCharArray());
            // Counts drawn title lines. Each title line takes a fixed 20 units whatever the font
            // size, so the body starts at line * 20. A title setting 'A|B' puts the titles at y 0
            // and 20 and the body at 40. An empty title setting still yields one blank title line,
            // because Split returns one empty element.
            int line = 0;
            foreach (string title in titles)
            {
                SizeF sf = e.Graphics.MeasureString(title, titleFont);
                // Centres each title in the layout's width. A title 100 units wide in the narrow
                // layout starts at (186 - 100) / 2 = 43. A title wider than the area gets a
                // negative x.
                float fX = (titleWidth - sf.Width) / 2;
                e.Graphics.DrawString(title, titleFont, System.Drawing.Brushes.Black, fX, line * 20);
                line++;
            }

            //打印内容及页脚
            PrintStr = PrintStr + ZENRARENConfig.Print_FootNote + "\r\n\r\n" + headerCtrl + "\r\n\r\n\r\n";
            // This runs after the footer is added, so a '|' anywhere becomes a line break. That
            // includes the footnote, field values such as member names or remarks, and the
            // separators left in the body.
            PrintStr = PrintStr.Replace("|", "\r\n");
            // The whole body, footer included, is drawn as one string from the left edge, and
            // DrawString honours its CRLF breaks. Nothing sets HasMorePages, so each receipt is
            // drawn on a single page.
            e.Graphics.DrawString(PrintStr, bodyFont, System.Drawing.Brushes.Black, 0, line * 20);
            // y starts at the body's top. It moves below the body only when an advert is printed,
            // and the final blank draw uses it in both cases.
            float y = line * 20;

            //判断打印欢迎语是否为空，不是的话打印
            if (ZENRARENConfig.Soft_PrintAdMsg != "")
            {
                // The advert uses an italic font, 13pt in the wide layout and 8pt in the narrow
                // one.
                Font adFont = largeType ? new Font("宋体", 13, FontStyle.Italic) : new Font("宋体", 8, FontStyle.Italic);
                SizeF sfAd = e.Graphics.MeasureString(ZENRARENConfig.Soft_PrintAdMsg, adFont);
                // The advert is centred against the narrow 186-unit width in both layouts, whereas
                // the titles use titleWidth. An advert 120 units wide starts at 33.
                float fXAd = (186 - sfAd.Width) / 2;
                // The advert goes below the body: about 14 units per body line in the narrow
                // layout, the measured body height in the wide layout. The "\n" split
                // counts every line, including those from "|" and the footer's blank lines.
                y += largeType ? e.Graphics.MeasureString(PrintStr, bodyFont).Height : PrintStr.Split("\n".ToCharArray()).Length * 14;
                e.Graphics.DrawString(ZENRARENConfig.Soft_PrintAdMsg, adFont, System.Drawing.Brushes.Black, fXAd, y);
            }
            // Draws only spaces and line breaks starting at y, so it puts no visible marks on the
            // page.
            e.Graphics.DrawString("  \r\n  \r\n  \r\n  \r\n\r\n\r\n\r\n\r\n\r\n", bodyFont, System.Drawing.Brushes.Black, 0, y);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PrintPOS()
        {
            // Starts empty so the field holds a non-null string before print() first assigns it.
            PrintStr = "";
            // Subscribed once here. Every Print() call on this instance raises this handler for
            // its page.
            printDocument.PrintPage += printDocument_PrintPage;  //  
            // Read through the fully qualified config class. The name is captured now and reused
            // by every later print() on this instance.
            Printer = JaldaLio.Modules.ZENRARENConfig.Print_Printer;//获取打印机名

            //重新初始化句首格式控制
            headerCtrl = "===============================";
            // headerCtrl is set again to the same frame as its initializer, and strCutLine gets
            // its dashes here. Both stay fixed for the instance's lifetime.
            strCutLine = "-------------------------------";
        }
        #endregion

        #region  打印商品消费小票
        /// <summary>
        /// 打印商品消费小票
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <param name="listOrder">临时消费列表</param>
        /// <param name="memInfo">会员信息</param>
        public void OrderPrint(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, ModelMemCard memInfo, string payInfo)
        {
            // Builds a product-sale receipt from in-memory cart lines. It contains a title with an
            // optional hold or credit suffix, a member block or a walk-in line, item rows, totals,
            // the payment breakdown, points earned, remarks and the order footer.
            StringBuilder strOrder = new StringBuilder();
            // A null order prints nothing at all. listOrder and payInfo are dereferenced without
            // checks, so they must be non-null whenever an order is given.
            if (order == null) { return; }
            //消费小票标题
            strOrder.Append("商品消费小票");
            // PayType sets the title suffix: EmptyBills adds 挂单 and LendMoney adds 挂账. Any other
            // pay type leaves the plain title.
            if (OrderPayType.EmptyBills == order.PayType)
            {
                strOrder.Append("(挂单)");
            }
            if (OrderPayType.LendMoney == order.PayType)
            {
                strOrder.Append("(挂账)");
            }
            strOrder.Append("\r\n");
            //会员信息
            if (memInfo == null)
            {
                // With no member card, the block shrinks to one walk-in line. The points-earned
                // line further down is skipped for walk-ins as well.
                strOrder.Append("会员信息:散客消费" + "\r\n");
            }
            else
            {
                strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
                strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
                // The balance line prints only when the Print_Balance setting is on. Card number,
                // name and current points always print for members.
                if (ZENRARENConfig.Print_Balance)
                    strOrder.Append("账户余额:" + memInfo.Money.ToString("0.00") + "\r\n");
                strOrder.Append("当前积分:" + memInfo.Point + "\r\n");
                // Only IsPast == 1 adds the PastTime line. The date uses the current culture's
                // short date pattern.
                if (memInfo.IsPast == 1)
                {
                    strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
                }
            }
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("品名------------数量-----合计" + "\r\n");
            foreach (ConsumeProductTempOrde ordermodel in listOrder)
            {
                // Names longer than 9 characters are cut to their first 8. A 9-character name
                // prints whole, while a 10-character one loses two. This counts characters, not
                // printer columns, so an 8-character Chinese name still takes 16 columns.
                string goodsname = ordermodel.GInfo.Name.Length > 9 ? ordermodel.GInfo.Name.Substring(0, 8) : ordermodel.GInfo.Name;
                // Codes over 14 characters keep 13. PrintStrNoEqualsLen below then cuts again by
                // printer columns to 13 and pads shorter codes.
                string goodscode = ordermodel.GInfo.GoodsCode.Length > 14 ? ordermodel.GInfo.GoodsCode.Substring(0, 13) : ordermodel.GInfo.GoodsCode;
                strOrder.Append(goodsname + "(" + ordermodel.GInfo.Price.ToString("0.00") + ")" + "\r\n");
                // The second row has three fixed columns of 13, 5 and 10 printer columns: code
                // left-aligned, quantity and DiscountPrice right-aligned. Quantity 2 with 18.5
                // gives '    2' and '     18.50', 28 columns in all. DiscountPrice prints as
                // given, not multiplied by Number.
                strOrder.Append(PrintStrNoEqualsLen(goodscode, 13, true) +
                PrintStrNoEqualsLen(ordermodel.Number.ToString(), 5, false) +
                PrintStrNoEqualsLen(ordermodel.DiscountPrice.ToString("0.00"), 10, false) + "\r\n");
            }
            // The total row uses 15 + 13 columns, matching the 28-column item rows. The label is
            // on the left and DiscountMoney is right-aligned.
            strOrder.Append(
PrintStrNoEqualsLen("合计", 15, true) +
PrintStrNoEqualsLen(order.DiscountMoney.ToString("0.00"), 13, false)
+ "\r\n");
            strOrder.Append(headerCtrl + "\r\n");

            // payInfo positions: 0 balance, 1 cash, 2 UnionPay card, 3 voucher, 4 change, 5
            // WeChat, 6 Alipay, and an optional 7 for the discount. At least 7 fields are needed,
            // because indices up to 6 are read without a length check.
            string[] strPay = payInfo.Split("|".ToCharArray());
            // The item count is listOrder.Count, while the piece count is order.TotalNumber as
            // stored on the order.
            strOrder.Append("订单概要:" + listOrder.Count + "项(" + order.TotalNumber + "件商品)\r\n");
            strOrder.Append("消费金额:" + order.DiscountMoney.ToString("0.00") + "\r\n");
            // Savings print only when TotalMoney exceeds DiscountMoney. Equal or lower totals
            // print no savings line.
            if (order.TotalMoney - order.DiscountMoney > 0)
            {
                strOrder.Append("节省金额:" + (order.TotalMoney - order.DiscountMoney).ToString("0.00") + "\r\n");
            }
            // Field 7, when present, is parsed with float.Parse and printed as the discount. With
            // only 7 fields the discount stays 0.00, and a non-numeric field 7 throws before
            // printing.
            float givemoney = 0;
            if (strPay.GetLength(0) > 7)
                givemoney = float.Parse(strPay[7]);
            //会员有支付记录
            if (strPay[0] != "0" || strPay[1] != "0" || strPay[2] != "0" || strPay[3] != "0" || strPay[5] != "0" || strPay[6] != "0")
            {
                // The block above opens when any of fields 0-3, 5 or 6 is not exactly the string
                // '0', so '0.00' also opens it. Inside, each field prints only when it is not '',
                // '0' or '0.00'. Cash prints field 1 plus field 4: cash 95 with change 5 shows
                // 100.00, then a change line of 5.00. Field 4 must parse as a decimal whenever
                // cash prints.
                if (strPay[0] != "" && strPay[0] != "0" && strPay[0] != "0.00")
                    strOrder.Append("余额支付:" + decimal.Parse(strPay[0]).ToString("0.00") + "\r\n");
                //strPay[4]找零金额
                if (strPay[1] != "" && strPay[1] != "0" && strPay[1] != "0.00")
                    strOrder.Append("现金支付:" + (decimal.Parse(strPay[1]) + decimal.Parse(strPay[4])).ToString("0.00") + "\r\n");
                if (strPay[2] != "" && strPay[2] != "0" && strPay[2] != "0.00")
                    strOrder.Append("银联支付:" + decimal.Parse(strPay[2]).ToString("0.00") + "\r\n");
                if (strPay[3] != "" && strPay[3] != "0" && strPay[3] != "0.00")
                    strOrder.Append("代金券付:" + decimal.Parse(strPay[3]).ToString("0.00") + "\r\n");
                if (strPay[5] != "" && strPay[5] != "0" && strPay[5] != "0.00")
                    strOrder.Append("微信支付:" + decimal.Parse(strPay[5]).ToString("0.00") + "\r\n");
                if (strPay[6] != "" && strPay[6] != "0" && strPay[6] != "0.00")
                    strOrder.Append("支付宝支付:" + decimal.Parse(strPay[6]).ToString("0.00") + "\r\n");
                // Change prints last, after every tender line, even though it sits at index 4.
                if (strPay[4] != "" && strPay[4] != "0" && strPay[4] != "0.00")
                    strOrder.Append("现金找零:" + decimal.Parse(strPay[4]).ToString("0.00") + "\r\n");
                // The discount line prints whenever the payment block is entered, showing 0.00
                // when field 7 is absent.
                strOrder.Append("优惠金额:" + givemoney.ToString("0.00") + "\r\n");
            }
            if (memInfo != null)
            {
                // Points earned are order.GavePoint as stored, printed only for member orders.
                strOrder.Append("获得积分:" + order.GavePoint.ToString() + "\r\n");
            }
            //备注显示
            if (order.Remark != "")
            {
                strOrder.Append("备注:\r\n");
                //小票中的备注全部显示
                string[] strs = order.Remark.Split("|".ToCharArray());
                // Remark segments split on '|' are joined with '\n', each followed by one. For
                // example, 'a|b' becomes 'a\nb\n'.
                string remarkStr = "";
                foreach (string str in strs)
                {
                    remarkStr += str + "\n";
                }
                // remarkformat then inserts just one CRLF, after the 15th character of the joined
                // text. A long first segment is wrapped once, and every other break comes from the
                // '|' split.
                strOrder.Append(remarkformat(remarkStr) + "\r\n");
            }
            // The footer shows the operator and order code. It uses the order's CreateTime in
            // yyyy-MM-dd HH:mm, not the time of printing.
            strOrder.Append("操作员:" + order.MasterName + "\r\n");
            strOrder.Append("订单号:" + order.OrderCode + "\r\n");
            strOrder.Append("消费时间:" + order.CreateTime.ToString("yyyy-MM-dd HH:mm") + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");

            //把数据传给打印方法
            print(strOrder);
        }
        #endregion
        #region 打印消费小票(新打印方式)
        /// <summary>
        /// 打印消费小票-商品消费和快速消费(新打印方式)
        ///  根据Order订单号加载订单相关信息
        /// </summary>
        /// <param name="order"></param>
        /// <param name="orderDetail"></param>
        /// <param name="memInfo"></param>
        /// <param name="payInfo"></param>
        public void OrderPrint(ModelOrderLog order, System.Data.DataTable orderDetail, ModelMemCard memInfo, string payInfo)
        {
            // Same layout as the cart-based receipt, but item lines come from DataTable rows. The
            // title has no hold or credit suffix, order is not null-checked, and the member block
            // omits current points.
            StringBuilder strOrder = new StringBuilder();
            //消费小票标题
            strOrder.Append("消费小票\r\n");
            //会员信息
            if (memInfo != null)
            {
                strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
                strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
                if (ZENRARENConfig.Print_Balance)
                    strOrder.Append("账户余额:" + memInfo.Money.ToString("0.00") + "\r\n");
                if (memInfo.IsPast == 1)
                {
                    strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
                }
            }
            else
            {
                strOrder.Append("会员信息:散客消费" + "\r\n");
            }
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("品名------------数量-----合计\r\n");
            // Rows must carry GoodsName, GoodsCode, Price, Number and DiscountPrice columns. Price
            // and DiscountPrice go through decimal.Parse of their text, so a DBNull value (empty
            // text) throws.
            foreach (DataRow sql in orderDetail.Rows)
            {
                string goodsname = sql["GoodsName"].ToString().Length > 9 ? sql["GoodsName"].ToString().Substring(0, 8) : sql["GoodsName"].ToString();
                string goodscode = sql["GoodsCode"].ToString().Length > 14 ? sql["GoodsCode"].ToString().Substring(0, 13) : sql["GoodsCode"].ToString();
                strOrder.Append(goodsname + "(" + decimal.Parse(sql["Price"].ToString()).ToString("0.00") + ")" + "\r\n");
                // Same 13/5/10 column row as the cart version. Number is printed from its cell
                // text, and DiscountPrice is reformatted to two decimals.
                strOrder.Append(PrintStrNoEqualsLen(goodscode, 13, true) + PrintStrNoEqualsLen(sql["Number"].ToString(), 5, false) + PrintStrNoEqualsLen(decimal.Parse(sql["DiscountPrice"].ToString()).ToString("0.00"), 10, false) + "\r\n");
            }
            //合计金额
            strOrder.Append(PrintStrNoEqualsLen("合计", 15, true) + PrintStrNoEqualsLen(order.DiscountMoney.ToString("0.00"), 13, false) + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");

            string[] strPay = payInfo.Split("|".ToCharArray());

            // The item count here is the number of detail rows. The piece count is
            // order.TotalNumber as stored.
            strOrder.Append("共消费" + orderDetail.Rows.Count + "项(" + order.TotalNumber + "件商品)\r\n");
            strOrder.Append("消费金额:" + order.DiscountMoney.ToString("0.00") + "\r\n");
            if (order.TotalMoney - order.DiscountMoney > 0)
            {
                strOrder.Append("省:" + (order.TotalMoney - order.DiscountMoney).ToString("0.00") + "\r\n");
            }
            float givemoney = 0;
            // Same optional field 7 as the cart version: parsed as a float when present, otherwise
            // 0.00.
            if (strPay.GetLength(0) > 7)
                givemoney = float.Parse(strPay[7]);

            // Like the other receipts, this check includes the Alipay field.
            if (strPay[0] != "0" || strPay[1] != "0" || strPay[2] != "0" || strPay[3] != "0" || strPay[5] != "0" || strPay[6] != "0")
            {
                if (strPay[0] != "" && strPay[0] != "0" && strPay[0] != "0.00")
                    strOrder.Append("余额支付:" + decimal.Parse(strPay[0]).ToString("0.00") + "\r\n");
                //strPay[4]找零金额
                if (strPay[1] != "" && strPay[1] != "0" && strPay[1] != "0.00")
                    strOrder.Append("现金支付:" + (decimal.Parse(strPay[1]) + decimal.Parse(strPay[4])).ToString("0.00") + "\r\n");
                if (strPay[2] != "" && strPay[2] != "0" && strPay[2] != "0.00")
                    strOrder.Append("银联支付:" + decimal.Parse(strPay[2]).ToString("0.00") + "\r\n");
                if (strPay[3] != "" && strPay[3] != "0" && strPay[3] != "0.00")
                    strOrder.Append("代金券付:" + decimal.Parse(strPay[3]).ToString("0.00") + "\r\n");
                if (strPay[5] != "" && strPay[5] != "0" && strPay[5] != "0.00")
                    strOrder.Append("微信支付:" + decimal.Parse(strPay[5]).ToString("0.00") + "\r\n");
                if (strPay[6] != "" && strPay[6] != "0" && strPay[6] != "0.00")
                    strOrder.Append("支付宝支付:" + decimal.Parse(strPay[6]).ToString("0.00") + "\r\n");
                if (strPay[4] != "" && strPay[4] != "0" && strPay[4] != "0.00")
                    strOrder.Append("现金找零:" + decimal.Parse(strPay[4]).ToString("0.00") + "\r\n");
                strOrder.Append("优惠金额:" + givemoney.ToString("0.00") + "\r\n");
            }
            if (memInfo != null)
            {
                strOrder.Append("获得积分:" + order.GavePoint.ToString() + "\r\n");
            }
            //备注显示
            if (order.Remark != "")
            {
                strOrder.Append("备注:\r\n");
                //小票中的备注全部显示
                string[] strs = order.Remark.Split("|".ToCharArray());
                string remarkStr = "";
                foreach (string str in strs)
                {
                    remarkStr += str + "\n";
                }
                // Remarks here are not passed through remarkformat, so no break is forced after
                // the 15th character.
                strOrder.Append(remarkStr + "\r\n");

            }
            strOrder.Append("操作员:" + order.MasterName + "\r\n");
            strOrder.Append("订单号:" + order.OrderCode + "\r\n");
            strOrder.Append("消费时间:" + order.CreateTime.ToString("yyyy-MM-dd HH:mm") + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion
        #region 打印计次小票
        /// <summary>
        /// 打印计次小票
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <param name="listOrder">临时消费列表</param>
        /// <param name="memInfo">会员信息</param>
        public void OrderCountPrint(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, ModelMemCard memInfo)
        {
            #region 计次消费记录
            // memCount stays null for walk-in orders, and that null selects the '无' branch below.
            // For a member, the first table returned for the card supplies the Msg and OverCount
            // columns.
            DataTable memCount = null;
            if (memInfo != null)
            {
                JaldaLio.CysaLix.BLL.CardByCount cardByCount = new CysaLix.BLL.CardByCount();
                memCount = cardByCount.GetMemCountTbByCardID(memInfo.CardID).Tables[0];
            }
            #endregion
            StringBuilder strOrder = new StringBuilder();
            //消费小票标题
            strOrder.Append("计次消费小票" + "\r\n");
            // Member details print only when a member card is given.
            if (memInfo != null)
            {
                strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
                strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
                if (memInfo.IsPast == 1)
                {
                    strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
                }
            }
            strOrder.Append(strCutLine + "\r\n");
            strOrder.Append("会员剩余计次项目明细:" + "\r\n");
            // A member whose table has no rows gets the heading and no item lines, not '无'.
            if (memCount != null)
            {
                for (int i = 0; i < memCount.Rows.Count; i++)
                {
                    strOrder.Append("项目名称:" + memCount.Rows[i]["Msg"] + "\r\n");
                    strOrder.Append("剩余次数:" + memCount.Rows[i]["OverCount"] + "\r\n");
                }
            }
            else
            {
                strOrder.Append("无" + "\r\n");
            }
            strOrder.Append("消费详情：" + "\r\n");
            strOrder.Append(strCutLine + "\r\n");
            // Count items print as labelled lines, one field per line, without column padding.
            // Long names and codes are therefore not cut here.
            foreach (ConsumeProductTempOrde ordermodel in listOrder)
            {
                strOrder.Append("消费项目:" + ordermodel.GInfo.Name + "\r\n");
                strOrder.Append("项目编号:" + ordermodel.GInfo.GoodsCode + "\r\n");
                strOrder.Append("项目单价:" + ordermodel.GInfo.Price.ToString("0.00") + "\r\n");
                strOrder.Append("消费次数:" + ordermodel.Number.ToString() + "\r\n");
            }
            // Totals and points come from the order as stored. This overload prints GavePoint,
            // while the DataTable overload below does not.
            strOrder.Append("计次项目合计:" + order.TotalNumber + "次\r\n");
            strOrder.Append("计次项目累积积分:" + order.GavePoint + "分\r\n");
            strOrder.Append("操作员:" + order.MasterName + "\r\n");
            strOrder.Append("订单号:" + order.OrderCode + "\r\n");
            strOrder.Append("消费时间:" + order.CreateTime.ToString("yyyy-MM-dd HH:mm") + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }

        /// <summary>
        /// 打印计次小票
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <param name="orderDetail">订单详情</param>
        /// <param name="memInfo">会员信息</param>
        public void OrderCountPrint(ModelOrderLog order, DataTable orderDetail, ModelMemCard memInfo)
        {
            #region 计次消费记录
              // This overload starts with an empty table rather than null and branches on memInfo
              // instead. A walk-in prints '无', and a member with no records prints an empty list.
              DataTable memCount = new DataTable();
            if (memInfo != null)
            {
                JaldaLio.CysaLix.BLL.CardByCount cardByCount = new CysaLix.BLL.CardByCount();
                memCount = cardByCount.GetMemCountTbByCardID(memInfo.CardID).Tables[0];
            }
            #endregion
            StringBuilder strOrder = new StringBuilder();
            //消费小票标题
            strOrder.Append("计次消费小票" + "\r\n");
            if (memInfo != null)
            {
                strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
                strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
                if (memInfo.IsPast == 1)
                {
                    strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
                }
            }
            strOrder.Append(strCutLine + "\r\n");
            strOrder.Append("会员剩余计次项目明细:" + "\r\n");
            if (memInfo != null)
            {
                for (int i = 0; i < memCount.Rows.Count; i++)
                {
                    strOrder.Append("项目名称:" + memCount.Rows[i]["Msg"] + "\r\n");
                    strOrder.Append("剩余次数:" + memCount.Rows[i]["OverCount"] + "\r\n");
                }
            }
            else
            {
                strOrder.Append("无" + "\r\n");
            }
            strOrder.Append("消费详情：" + "\r\n");
            strOrder.Append(strCutLine + "\r\n");
            foreach (DataRow sql in orderDetail.Rows)
            {
                strOrder.Append("消费项目:" + sql["GoodsName"] + "\r\n");
                strOrder.Append("项目编号:" + sql["GoodsCode"] + "\r\n");
                // Price is parsed from its cell text and must be numeric. Number and the name and
                // code cells are appended as their raw text.
                strOrder.Append("项目单价:" + decimal.Parse(sql["Price"].ToString()).ToString("0.00") + "\r\n");
                strOrder.Append("消费次数:" + sql["Number"] + "\r\n");
            }
            strOrder.Append("计次项目合计:" + order.TotalNumber + "次\r\n");
            strOrder.Append("操作员:" + order.MasterName + "\r\n");
            strOrder.Append("订单号:" + order.OrderCode + "\r\n");
            strOrder.Append("消费时间:" + order.CreateTime.ToString("yyyy-MM-dd HH:mm") + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region 打印快速消费小票
        /// <summary>
        /// 打印快速消费小票
        /// </summary>
        /// <param name="order">消费记录</param>
        /// <param name="memInfo">会员信息</param>
        /// <param name="payInfo">消费金额方式</param>
        public void OrderPointPrint(ModelMemCard memInfo, ModelOrderLog order, String payInfo)
        {
            // Quick-sale receipt with no item lines. Member comes first in the parameter list, and
            // both TotalMoney and DiscountMoney print. book uses the same positions as the payment
            // strings on the product receipts.
            String[] book = payInfo.Split("|".ToCharArray());
            StringBuilder strOrder = new StringBuilder();
            //消费小票标题
            strOrder.Append("快速消费小票" + "\r\n");
            //会员信息
            if (memInfo != null)
            {
                strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
                strOrder.Append("会员名称:" + memInfo.Name + "\r\n");
                if (ZENRARENConfig.Print_Balance)
                    strOrder.Append("账户余额:" + memInfo.Money.ToString("0.00") + "\r\n");
                strOrder.Append("当前积分:" + memInfo.Point + "\r\n");
                if (memInfo.IsPast == 1)
                {
                    strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
                }
            }
            else
            {
                strOrder.Append("会员信息:散客消费" + "\r\n");
            }
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("消费金额:" + order.TotalMoney.ToString("0.00") + "\r\n");
            strOrder.Append("折后金额:" + order.DiscountMoney.ToString("0.00") + "\r\n");
            float givemoney = 0;
            if (book.GetLength(0) > 7)
                givemoney = float.Parse(book[7]);
            // Fields 0-3, 5 and 6 are compared to the literal '0' to decide whether the payment
            // block opens. Field 4 is not part of this test, so change alone never opens the
            // block.
            if (book[0] != "0" || book[1] != "0" || book[2] != "0" || book[3] != "0" || book[5] != "0" || book[6] != "0")
            {
                if (book[0] != "" && book[0] != "0" && book[0] != "0.00")
                    strOrder.Append("余额支付:" + decimal.Parse(book[0]).ToString("0.00") + "\r\n");
                // Cash again prints as tendered cash plus change: fields 1 and 4 summed.
                if (book[1] != "" && book[1] != "0" && book[1] != "0.00")
                    strOrder.Append("现金支付:" + (decimal.Parse(book[1]) + decimal.Parse(book[4])).ToString("0.00") + "\r\n");
                if (book[2] != "" && book[2] != "0" && book[2] != "0.00")
                    strOrder.Append("银联支付:" + decimal.Parse(book[2]).ToString("0.00") + "\r\n");
                if (book[3] != "" && book[3] != "0" && book[3] != "0.00")
                    strOrder.Append("代金券付:" + decimal.Parse(book[3]).ToString("0.00") + "\r\n");
                if (book[5] != "" && book[5] != "0" && book[5] != "0.00")
                    strOrder.Append("微信支付:" + decimal.Parse(book[5]).ToString("0.00") + "\r\n");
                if (book[6] != "" && book[6] != "0" && book[6] != "0.00")
                    strOrder.Append("支付宝支付:" + decimal.Parse(book[6]).ToString("0.00") + "\r\n");
                if (book[4] != "" && book[4] != "0" && book[4] != "0.00")
                    strOrder.Append("现金找零:" + decimal.Parse(book[4]).ToString("0.00") + "\r\n");
                strOrder.Append("优惠金额:" + givemoney.ToString("0.00") + "\r\n");
            }
            if (memInfo != null)
            {
                strOrder.Append("获得积分:" + order.GavePoint.ToString() + "\r\n");
            }
            // The remark is split on '|' and printed without the 15-character break.
            if (order.Remark != "")
            {
                strOrder.Append("备注:\r\n");
                //小票中的备注全部显示
                string[] strs = order.Remark.Split("|".ToCharArray());
                string remarkStr = "";
                foreach (string str in strs)
                {
                    remarkStr += str + "\n";
                }
                strOrder.Append(remarkStr + "\r\n");
            }
            strOrder.Append("操作员:" + order.MasterName + "\r\n");
            strOrder.Append("订单号:" + order.OrderCode + "\r\n");
            strOrder.Append("消费时间:" + order.CreateTime.ToString("yyyy-MM-dd HH:mm") + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region 快速消费小票(新打印格式)
        /// <summary>
        /// 快速消费小票(新打印格式)
        /// </summary>
        /// <param name="order"></param>
        /// <param name="orderDetail"></param>
        /// <param name="memInfo"></param>
        /// <param name="payInfo"></param>
        public void RePrintConsumeQuick(ModelOrderLog order, System.Data.DataTable orderDetail, ModelMemCard memInfo, string payInfo)
        {
            // Same quick-sale layout as OrderPointPrint, with the order first. The member block
            // omits current points.
            StringBuilder strOrder = new StringBuilder();
            //快捷消费
            strOrder.Append("快速消费小票\r\n");

            //会员信息
            if (memInfo != null)
            {
                strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
                strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
                if (ZENRARENConfig.Print_Balance)
                    strOrder.Append("账户余额:" + memInfo.Money.ToString("0.00") + "\r\n");
                if (memInfo.IsPast == 1)
                {
                    strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
                }
            }
            else
            {
                strOrder.Append("会员信息:散客消费" + "\r\n");
            }

            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("消费金额:" + order.TotalMoney.ToString("0.00") + "\r\n");
            strOrder.Append("折后金额:" + order.DiscountMoney.ToString("0.00") + "\r\n");
            // Split after the amounts are appended. Like the other receipts, it must yield at
            // least 7 fields.
            string[] strPay = payInfo.Split("|".ToCharArray());

            float givemoney = 0;
            if (strPay.GetLength(0) > 7)
                givemoney = float.Parse(strPay[7]);
            // Same entry test as the other payment blocks: any of fields 0-3, 5 or 6 other than
            // the literal '0' opens it.
            if (strPay[0] != "0" || strPay[1] != "0" || strPay[2] != "0" || strPay[3] != "0" || strPay[5] != "0" || strPay[6] != "0")
            {
                if (strPay[0] != "" && strPay[0] != "0" && strPay[0] != "0.00")
                    strOrder.Append("余额支付:" + decimal.Parse(strPay[0]).ToString("0.00") + "\r\n");
                //strPay[4]找零金额
                if (strPay[1] != "" && strPay[1] != "0" && strPay[1] != "0.00")
                    strOrder.Append("现金支付:" + (decimal.Parse(strPay[1]) + decimal.Parse(strPay[4])).ToString("0.00") + "\r\n");
                if (strPay[2] != "" && strPay[2] != "0" && strPay[2] != "0.00")
                    strOrder.Append("银联支付:" + decimal.Parse(strPay[2]).ToString("0.00") + "\r\n");
                if (strPay[3] != "" && strPay[3] != "0" && strPay[3] != "0.00")
                    strOrder.Append("代金券付:" + decimal.Parse(strPay[3]).ToString("0.00") + "\r\n");
                if (strPay[5] != "" && strPay[5] != "0" && strPay[5] != "0.00")
                    strOrder.Append("微信支付:" + decimal.Parse(strPay[5]).ToString("0.00") + "\r\n");
                if (strPay[6] != "" && strPay[6] != "0" && strPay[6] != "0.00")
                    strOrder.Append("支付宝支付:" + decimal.Parse(strPay[6]).ToString("0.00") + "\r\n");
                if (strPay[4] != "" && strPay[4] != "0" && strPay[4] != "0.00")
                    strOrder.Append("现金找零:" + decimal.Parse(strPay[4]).ToString("0.00") + "\r\n");
                strOrder.Append("优惠金额:" + givemoney.ToString("0.00") + "\r\n");
            }

            if (memInfo != null)
            {
                strOrder.Append("获得积分:" + order.GavePoint.ToString() + "\r\n");
            }
            if (order.Remark != "")
            {
                strOrder.Append("备注:\r\n");
                // 小票中的备注全部显示
                string[] strs = order.Remark.Split("|".ToCharArray());
                string remarkStr = "";
                foreach (string str in strs)
                {
                    remarkStr += str + "\n";
                }
                strOrder.Append(remarkStr + "\r\n");
            }
            //服务员
            strOrder.Append("操作员:" + order.MasterName + "\r\n");
            //订单号
            strOrder.Append("订单号:" + order.OrderCode + "\r\n");
            strOrder.Append("消费时间:" + order.CreateTime.ToString("yyyy-MM-dd HH:mm") + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region 打印充值小票
        /// <summary>
        /// 打印充值小票
        /// </summary>
        /// <param name="memInfo">会员信息</param>
        /// <param name="recInfo">充值记录</param>
        /// <param name="payType">充值方式</param>
        public void RechargeMoneyPrint(ModelMemCard memInfo, ModelRechargeLog recInfo, string payType)
        {
            // memInfo and recInfo are dereferenced with no null check. There is no closing frame
            // after the time line, because the page handler's footer adds the frame line after the
            // footnote.
            StringBuilder strOrder = new StringBuilder();
            strOrder.Append("账户充值小票\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //会员信息
            strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
            strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
            // The balance prints under a 'total balance' label and only when Print_Balance is on.
            if (ZENRARENConfig.Print_Balance)
                strOrder.Append("账户总余额:" + memInfo.Money.ToString("0.00") + "\r\n");
            if (memInfo.IsPast == 1)
            {
                strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
            }
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("充值金额:" + recInfo.Money.ToString("0.00") + "\r\n");
            strOrder.Append("赠送金额:" + recInfo.GiveMoney.ToString("0.00") + "\r\n");
            // payType is printed verbatim as the payment method label.
            strOrder.Append("支付方式:" + payType + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");

            strOrder.Append("操作员:" + recInfo.MasterName + "\r\n");
            // CreateTime uses the culture's default DateTime format here, unlike the fixed
            // yyyy-MM-dd HH:mm on sale receipts.
            strOrder.Append("充值时间:" + recInfo.CreateTime.ToString() + "\r\n\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region 打印计次小票
        /// <summary>
        /// 打印计次小票
        /// </summary>
        /// <param name="memInfo">会员信息</param>
        /// <param name="listCount">计次列表</param>
        public void RechargeCountPrint(ModelMemCard memInfo, List<TempCountInfo> listCount)
        {
            // Lists each purchased count item from in-memory TempCountInfo entries. memInfo must
            // be non-null. Operator and time are read at print time.
            StringBuilder strOrder = new StringBuilder();
            strOrder.Append("计次卡充次小票\r\n");
            //会员信息
            strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
            strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
            if (memInfo.IsPast == 1)
            {
                strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
            }
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("充次详情:" + "\r\n");

            strOrder.Append(strCutLine + "\r\n");
            foreach (TempCountInfo ordermodel in listCount)
            {
                strOrder.Append("充次项目:" + ordermodel.CountInfo.Msg + "\r\n");
                // GoodsID, ClassID and ComboID are tested separately, not as else-if. An entry
                // with more than one non-zero id prints a type block for each, and one with all
                // three zero prints only its name.
                if (ordermodel.CountInfo.GoodsID != 0)
                {
                    strOrder.Append("充次类型:单件产品" + "\r\n");
                    strOrder.Append("充次次数:" + ordermodel.CountInfo.OverCount.ToString() + "\r\n");
                    strOrder.Append("充次金额:" + ordermodel.CountInfo.Money.ToString("0.00") + "\r\n");
                }
                if (ordermodel.CountInfo.ClassID != 0)
                {
                    strOrder.Append("充次类型:分类产品" + "\r\n");
                    strOrder.Append("充次次数:" + ordermodel.CountInfo.OverCount.ToString() + "\r\n");
                    strOrder.Append("充次金额:" + ordermodel.CountInfo.Money.ToString("0.00") + "\r\n");
                }
                if (ordermodel.CountInfo.ComboID != 0)
                {
                    strOrder.Append("充次类型:套餐产品" + "\r\n");
                    strOrder.Append("充次次数:" + ordermodel.CountInfo.OverCount.ToString() + "\r\n");
                    strOrder.Append("充次金额:" + ordermodel.CountInfo.Money.ToString("0.00") + "\r\n");
                    // For a combo, the goods record for ComboID is loaded. Only its first row's
                    // GoodsCode is used to fetch the combo's member items, and with no record the
                    // detail section is skipped.
                    int comboid = ordermodel.CountInfo.ComboID;
                    JaldaLio.CysaLix.DAL.Goods good = new CysaLix.DAL.Goods();
                    DataTable dt = good.GetItem(comboid).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        strOrder.Append("套餐详情:\r\n");
                        strOrder.Append(strCutLine + "\r\n");
                        CysaLix.DAL.ComboGoods dal = new JaldaLio.CysaLix.DAL.ComboGoods();
                        DataTable dttwo = dal.GetList(dt.Rows[0]["GoodsCode"].ToString()).Tables[0];
                        foreach (DataRow dr in dttwo.Rows)
                        {
                            // Member rows use 14 + 6 printer columns: name left, quantity right,
                            // each cut by columns when too wide.
                            strOrder.Append(PrintStrNoEqualsLen(dr["Name"].ToString(), 14, true) +
                                PrintStrNoEqualsLen(dr["Number"].ToString(), 6, false) + "\r\n");
                        }
                    }
                }

            }
            // The operator is the currently logged-in employee and the time is DateTime.Now. Both
            // describe the moment of printing, not a stored record.
            strOrder.Append("操作员:" + CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeName() + "\r\n");
            strOrder.Append("充次时间:" + DateTime.Now.ToString() + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region 打印充次小票(新版)
        /// <summary>
        /// 打印计次小票
        /// </summary>
        /// <param name="memInfo"></param>
        /// <param name="recInfo"></param>
        public void RechargeCountPrint(ModelMemCard memInfo, ModelRechargeLog recInfo)
        {
            // Prints one count item decoded from recInfo.CountInfo, a '|'-separated record: 0 type
            // code, 1 id, 2 count, 3 item name. memInfo and recInfo must be non-null.
            StringBuilder strOrder = new StringBuilder();
            strOrder.Append("会员充次小票\r\n");
            //会员信息
            strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
            strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
            if (memInfo.IsPast == 1)
            {
                strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
            }
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("充次总额:" + recInfo.Money.ToString("0.00") + "\r\n");
            // Needs at least four fields. For example, '2|15|10|Spa' prints a combo item 'Spa'
            // with 10 counts and loads combo details for goods id 15.
            string[] book = recInfo.CountInfo.Split("|".ToCharArray());
            //计次卡充次消费类型
            string consumeType = "";
            // Code '0' is labelled a single product and '1' a class. Every other value is labelled
            // a combo, but the check below parses field 0 as an int, so a non-numeric code throws
            // there.
            if (book[0] == "0") consumeType = "单个产品";
            else if (book[0] == "1") consumeType = "分类产品";
            else consumeType = "套餐产品";
            strOrder.Append("充次详情:" + "\r\n");
            strOrder.Append("充次项目:" + book[3] + "\r\n");
            strOrder.Append("充次类型:" + consumeType + "\r\n");
            strOrder.Append("充次次数:" + book[2] + "\r\n");
            // The item amount repeats recInfo.Money, the same value as the total line above.
            strOrder.Append("充次金额:" + recInfo.Money.ToString("0.00") + "\r\n");

            //如果是套餐类型消费，则显示套餐信息
            if (int.Parse(book[0]) == 2)
            {
                int comboid = int.Parse(book[1]);
                // The combo id from field 1 is looked up as a goods record. Only the first row's
                // GoodsCode is used to list the combo's items.
                System.Data.DataTable dtDetail = new JaldaLio.CysaLix.DAL.Goods().GetItem(comboid).Tables[0];
                if (dtDetail.Rows.Count > 0)
                {
                    strOrder.Append(strCutLine + "\r\n");
                    strOrder.Append("套餐详情:\r\n");
                    strOrder.Append(strCutLine + "\r\n");
                    System.Data.DataTable dtCombo = new JaldaLio.CysaLix.DAL.ComboGoods().GetList(dtDetail.Rows[0]["GoodsCode"].ToString()).Tables[0];
                    foreach (System.Data.DataRow sql in dtCombo.Rows)
                    {
                        // Combo items print as 'Name:Number次' without column padding.
                        strOrder.Append(sql["Name"] + ":" + sql["Number"] + "次\r\n");
                    }
                }
            }
            strOrder.Append("操作员:" + CysaLix.BLL.LoginManager.Instance.getLoginerEmployeeName() + "\r\n");
            strOrder.Append("充次时间:" + DateTime.Now.ToString() + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region 打印积分兑换小票
        /// <summary>
        /// 打印积分兑换小票
        /// </summary>
        /// <param name="memInfo">会员信息</param>
        /// <param name="exchangList">兑换列表</param>
        public void ExchangPrint(ModelMemCard memInfo, List<ModelExchangLog> exchangList)
        {
            // memInfo must be non-null and exchangList non-empty, because the operator name is
            // read from the list's first entry.
            StringBuilder strOrder = new StringBuilder();
            strOrder.Append("积分兑换小票\r\n");
            //会员信息
            strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
            strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
            strOrder.Append("当前积分:" + memInfo.Point + "\r\n");
            if (memInfo.IsPast == 1)
            {
                strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
            }
            strOrder.Append("兑换详情:" + "\r\n");

            strOrder.Append(headerCtrl + "\r\n");
            // Header columns are 12, 7 and 7 wide, and rows use 10, 7 and 8. PrintStrEqualsLen
            // marks cut text with '...'. A gift name 15 columns wide in a 10-column field keeps 7
            // columns, then '...', for 10.
            strOrder.Append(PrintStrEqualsLen("礼品名称", 12, true) + PrintStrEqualsLen("数量", 7, false) + PrintStrEqualsLen("积分", 7, false) + "\r\n");
            strOrder.Append(strCutLine + "\r\n");
            foreach (ModelExchangLog ordermodel in exchangList)
            {
                strOrder.Append(PrintStrEqualsLen(ordermodel.GoodsName, 10, true) + PrintStrEqualsLen(ordermodel.Number.ToString(), 7, false) +
                    PrintStrEqualsLen(ordermodel.Point.ToString(), 8, false) + "\r\n");
            }
            // The operator comes from the first exchange entry only. The time is the print time,
            // not a stored exchange time.
            strOrder.Append("操作员:" + exchangList[0].MasterName + "\r\n");
            strOrder.Append("兑换时间:" + DateTime.Now.ToString() + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region 打印会员转账小票
        /// <summary>
        /// 打印会员转账小票
        /// </summary>
        /// <param name="memberInfo1">转出会员信息</param>
        /// <param name="memberInfo2">转入会员信息</param>
        /// <param name="transInfo">转账记录</param>
        public void TransferPrint(ModelMemCard memberInfo1, ModelMemCard memberInfo2, ModelTransferLog transInfo)
        {
            // Both members and the transfer record are dereferenced. The amount is appended with
            // its type's default ToString rather than the 0.00 format, and the time is
            // DateTime.Now.
            StringBuilder strOrder = new StringBuilder();
            strOrder.Append("会员卡间转账小票\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //会员信息
            strOrder.Append("转出会员卡号:" + memberInfo1.CardID + "\r\n");
            strOrder.Append("转出会员姓名:" + memberInfo1.Name + "\r\n");
            strOrder.Append("转入会员卡号:" + memberInfo2.CardID + "\r\n");
            strOrder.Append("转入会员姓名:" + memberInfo2.Name + "\r\n");
            strOrder.Append("转账金额:" + transInfo.Money + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("操作员:" + transInfo.MasterName + "\r\n");
            strOrder.Append("转账时间:" + DateTime.Now.ToString() + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region 打印消费退货小票
        /// <summary>
        /// 打印消费退货小票
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <param name="listOrder">临时消费列表</param>
        /// <param name="memInfo">会员信息</param>
        public void OrderCancelPrint(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, ModelMemCard memInfo)
        {
            // Return receipt that mirrors the product receipt's member and item sections. It has
            // no payment block. order, listOrder and order.Remark must be non-null.
            StringBuilder strOrder = new StringBuilder();
            //消费退货小票标题
            strOrder.Append("消费退货小票" + "\r\n");
            //会员信息
            if (memInfo != null)
            {
                strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
                strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
                if (ZENRARENConfig.Print_Balance)
                    strOrder.Append("账户余额:" + memInfo.Money.ToString("0.00") + "\r\n");
                strOrder.Append("当前积分:" + memInfo.Point + "\r\n");
                if (memInfo.IsPast == 1)
                {
                    strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
                }
            }
            else
            {
                // Walk-in returns get a return-specific walk-in label and no points line in the
                // member area.
                strOrder.Append("会员信息:散客退货" + "\r\n");
            }
            strOrder.Append("退货详情:" + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("品名------------数量-----合计" + "\r\n");
            foreach (ConsumeProductTempOrde ordermodel in listOrder)
            {
                string goodsname = ordermodel.GInfo.Name.Length > 9 ? ordermodel.GInfo.Name.Substring(0, 8) : ordermodel.GInfo.Name;
                string goodscode = ordermodel.GInfo.GoodsCode.Length > 14 ? ordermodel.GInfo.GoodsCode.Substring(0, 13) : ordermodel.GInfo.GoodsCode;
                strOrder.Append(goodsname + "(" + ordermodel.GInfo.Price.ToString("0.00") + ")" + "\r\n");
                // Here the last column is DiscountPrice * Number, a line total: 2 at 18.50 shows
                // 37.00.
                strOrder.Append(PrintStrNoEqualsLen(goodscode, 13, true) +
                PrintStrNoEqualsLen(ordermodel.Number.ToString(), 5, false) +
                PrintStrNoEqualsLen((ordermodel.DiscountPrice * ordermodel.Number).ToString("0.00"), 10, false) + "\r\n");
            }
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("共退货" + listOrder.Count + "项(" + order.TotalNumber + "件商品)\r\n");
            strOrder.Append("退货金额:" + order.DiscountMoney.ToString("0.00") + "\r\n");
            // Returned points are order.GavePoint as stored and print for walk-ins too.
            strOrder.Append("退还积分:" + order.GavePoint + "\r\n");
            // The remark section prints even when Remark is empty, giving the label and blank
            // lines. No 15-character break is applied.
            strOrder.Append("备注:" + "\r\n");
            string[] strRemark = order.Remark.Split("|".ToCharArray());
            string str = "";
            foreach (string s in strRemark)
            {
                str = str + s + "\n";
            }
            strOrder.Append(str + "\r\n");
            strOrder.Append("操作员:" + order.MasterName + "\r\n");
            strOrder.Append("订单号:" + order.OrderCode + "\r\n");
            strOrder.Append("退货时间:" + order.CreateTime.ToString("yyyy-MM-dd HH:mm") + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");
            print(strOrder);
        }
        #endregion

        #region 打印开台消费小票
        /// <summary>
        /// 打印开台消费小票
        /// </summary>
        /// <param name="order">订单信息</param>
        /// <param name="detailList">消费明细列表</param>
        /// <param name="memInfo">会员信息</param>
        /// <param name="deposit">押金</param>
        public void PatternPrint(ModelOrderLog order, List<ModelOrderDetail> detailList, ModelMemCard memInfo, decimal deposit, String payInfo)
        {
            // Table-opening receipt built from ModelOrderDetail lines, with the same layout as the
            // cart-based product receipt. Balance, spending, savings and payment fields 0-3 use
            // the StringConstant formats instead of literal patterns.
            StringBuilder strOrder = new StringBuilder();
            //消费小票标题
            strOrder.Append("开台消费小票" + "\r\n");
            //会员信息
            if (memInfo == null)
            {
                strOrder.Append("会员信息:散客消费" + "\r\n");
            }
            else
            {
                strOrder.Append("会员卡号:" + memInfo.CardID + "\r\n");
                strOrder.Append("会员姓名:" + memInfo.Name + "\r\n");
                if (ZENRARENConfig.Print_Balance)
                    strOrder.Append("账户余额:" + memInfo.Money.ToString(StringConstant.moneyFormat) + "\r\n");
                strOrder.Append("当前积分:" + memInfo.Point + "\r\n");
                if (memInfo.IsPast == 1)
                {
                    strOrder.Append("过期时间:" + memInfo.PastTime.ToShortDateString() + "\r\n");
                }
            }
            strOrder.Append(headerCtrl + "\r\n");
            strOrder.Append("品名------------数量-----合计" + "\r\n");
            foreach (ModelOrderDetail ordermodel in detailList)
            {
                // Same cuts as the other sale receipts: names over 9 characters keep 8, and codes
                // over 14 keep 13.
                string goodsname = ordermodel.GoodsName.Length > 9 ? ordermodel.GoodsName.Substring(0, 8) : ordermodel.GoodsName;
                string goodscode = ordermodel.GoodsCode.Length > 14 ? ordermodel.GoodsCode.Substring(0, 13) : ordermodel.GoodsCode;
                strOrder.Append(goodsname + "(" + ordermodel.Price.ToString("0.00") + ")" + "\r\n");
                strOrder.Append(PrintStrNoEqualsLen(goodscode, 13, true) +
                PrintStrNoEqualsLen(ordermodel.Number.ToString(), 5, false) +
                PrintStrNoEqualsLen(ordermodel.DiscountPrice.ToString("0.00"), 10, false) + "\r\n");
            }
            strOrder.Append(
PrintStrNoEqualsLen("合计", 15, true) +
PrintStrNoEqualsLen(order.DiscountMoney.ToString("0.00"), 13, false)
+ "\r\n");
            strOrder.Append(headerCtrl + "\r\n");

            // Same payment positions as the other sale receipts. At least 7 fields are required,
            // and field 7 is optional.
            String[] strPay = payInfo.Split("|".ToCharArray());
            strOrder.Append("订单概要:" + detailList.Count + "项(" + order.TotalNumber + "件商品)\r\n");
            strOrder.Append("消费金额:" + order.DiscountMoney.ToString(StringConstant.moneyFormat) + "\r\n");
            if (order.TotalMoney - order.DiscountMoney > 0)
            {
                strOrder.Append("节省金额:" + (order.TotalMoney - order.DiscountMoney).ToString(StringConstant.moneyFormat) + "\r\n");
            }
            float givemoney = 0;
            if (strPay.GetLength(0) > 7)
                givemoney = float.Parse(strPay[7]);
            //会员有支付记录
            if (strPay[0] != "0" || strPay[1] != "0" || strPay[2] != "0" || strPay[3] != "0" || strPay[5] != "0" || strPay[6] != "0")
            {
                // Fields 0-3 compare against StringConstant.moneyFormat2 as the third zero value
                // and print with StringConstant.moneyFormat. Fields 4-6 use the literal '0.00' for
                // both.
                if (strPay[0] != "" && strPay[0] != "0" && strPay[0] != StringConstant.moneyFormat2)
                    strOrder.Append("余额支付:" + decimal.Parse(strPay[0]).ToString(StringConstant.moneyFormat) + "\r\n");
                //strPay[4]找零金额
                if (strPay[1] != "" && strPay[1] != "0" && strPay[1] != StringConstant.moneyFormat2)
                    strOrder.Append("现金支付:" + (decimal.Parse(strPay[1]) + decimal.Parse(strPay[4])).ToString(StringConstant.moneyFormat) + "\r\n");
                if (strPay[2] != "" && strPay[2] != "0" && strPay[2] != StringConstant.moneyFormat2)
                    strOrder.Append("银联支付:" + decimal.Parse(strPay[2]).ToString(StringConstant.moneyFormat) + "\r\n");
                if (strPay[3] != "" && strPay[3] != "0" && strPay[3] != StringConstant.moneyFormat2)
                    strOrder.Append("代金券付:" + decimal.Parse(strPay[3]).ToString(StringConstant.moneyFormat) + "\r\n");
                if (strPay[5] != "" && strPay[5] != "0" && strPay[5] != "0.00")
                    strOrder.Append("微信支付:" + decimal.Parse(strPay[5]).ToString("0.00") + "\r\n");
                if (strPay[6] != "" && strPay[6] != "0" && strPay[6] != "0.00")
                    strOrder.Append("支付宝支付:" + decimal.Parse(strPay[6]).ToString("0.00") + "\r\n");
                if (strPay[4] != "" && strPay[4] != "0" && strPay[4] != "0.00")
                    strOrder.Append("现金找零:" + decimal.Parse(strPay[4]).ToString("0.00") + "\r\n");
                strOrder.Append("优惠金额:" + givemoney.ToString("0.00") + "\r\n");
            }
            if (memInfo != null)
            {
                strOrder.Append("获得积分:" + order.GavePoint.ToString() + "\r\n");
            }
            //备注显示
            if (order.Remark != "")
            {
                strOrder.Append("备注:\r\n");
                //小票中的备注全部显示
                string[] strs = order.Remark.Split("|".ToCharArray());
                string remarkStr = "";
                foreach (string str in strs)
                {
                    remarkStr += str + "\n";
                }
                // Remarks here do go through remarkformat, like the cart-based product receipt.
                strOrder.Append(remarkformat(remarkStr) + "\r\n");
            }
            strOrder.Append("操作员:" + order.MasterName + "\r\n");
            strOrder.Append("订单号:" + order.OrderCode + "\r\n");
            strOrder.Append("消费时间:" + order.CreateTime.ToString("yyyy-MM-dd HH:mm") + "\r\n");
            strOrder.Append(headerCtrl + "\r\n");

            //把数据传给打印方法
            print(strOrder);
        }
        #endregion

        #region   小票打印共用方法
        /// <summary>
        /// 小票打印共用方法
        /// </summary>
        private void print(StringBuilder stringBuilder)
        {
            //小票打印格式化
            PrintStr = stringBuilder.ToString();
            //打印机交互窗口隐藏
            printDocument.PrintController = new StandardPrintController();
            // The standard controller assigned just above prints without a progress dialog. The
            // printer name is the one captured in the constructor.
            printDocument.PrinterSettings.PrinterName = Printer;
            short print_Number = 1;
            // The configured Print_Number becomes the copy count for every receipt type, cast to
            // short because Copies is a short.
            print_Number = (short)ZENRARENConfig.Print_Number;
            printDocument.PrinterSettings.Copies = print_Number;
            try
            {
                // Print() raises the PrintPage handler, which reads the PrintStr value assigned
                // above.
                printDocument.Print();
            }
            catch (Exception ex)
            {
                // Failures, such as an unknown printer name, are logged and shown in a warning box
                // but not rethrown. Callers continue as though the receipt had printed.
                JaldaLio.Common.ErrorLog.Add("打印小票错误", ex.Message, "");
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region   返回字符串长度
        /// <summary>
        /// 计算字符串所占打印长度
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int strlen(string str)
        {
            // Encoding.Unicode is UTF-16 little-endian, so each code unit is two bytes with the
            // high byte second. A unit counts 1 column, plus 1 when its high byte is non-zero,
            // meaning values above 0xFF. '合计' measures 4 and 'A1' measures 2.
            byte[] unicode = System.Text.Encoding.Unicode.GetBytes(str);
            int len = 0;

            for (int i = 0; i < unicode.Length; i += 2)
            {
                len += 1;
                if (unicode[i + 1] > 0)
                {
                    len++;
                }
            }

            return len;

        }
        #endregion
        #region   根据打印长度截取字符串
        /// <summary>
        /// 根据长度截取字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string cntSubString(string str, int len)
        {
            // Walks the same byte pairs as strlen until len columns are used. Even (low) bytes add
            // 1, and non-zero odd (high) bytes add 1 more.
            byte[] bt = System.Text.Encoding.Unicode.GetBytes(str);
            int len1 = 0;
            int index = 0;
            for (; index < bt.Length && len1 < len; index++)
            {
                if (index % 2 == 0)
                {
                    len1++;
                }
                else if (bt[index] > 0)
                {
                    len1++;
                }
            }
            // An odd index means the loop stopped after a character's low byte. For a wide
            // character, index steps back so the character is dropped whole. For a narrow one,
            // index steps past its zero high byte to keep it. For '合计A' with len 3: 合 reaches 2,
            // 计's low byte reaches 3, and the result is '合'.
            if (index % 2 == 1)
            {
                if (bt[index] > 0)
                {
                    index--;
                }
                else
                {
                    index++;
                }
            }
            // The result can be one column narrower than len when a wide character would straddle
            // the limit.
            return System.Text.Encoding.Unicode.GetString(bt, 0, index);
        }
        #endregion
        #region
        /// <summary>
        /// 按指定格式输出指定数量的空格(非补空格方式)(参数1:字符 2：打印长度(总长度)3：是否靠左)
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <param name="isLeft"></param>
        /// <returns></returns>
        private string PrintStrNoEqualsLen(string str, int len, bool isLeft)
        {
            // Too-wide text is cut to at most len columns and returned without padding. A wide
            // character at the boundary therefore leaves the field one column short.
            int tmpLength = strlen(str);
            if (tmpLength > len)
            {
                return cntSubString(str, len);
            }
            int index = 0;
            string space = "";
            // Pads with len minus width spaces. '2' in a 5-column right-aligned field becomes '
            // 2', and '合计' in 15 left-aligned columns gets 11 trailing spaces.
            while (index < len - tmpLength)
            {
                space = space + " ";
                index++;
            }
            if (isLeft)
            {
                return str + space;
            }
            return space + str;
        }
        /// <summary>
        /// Like PrintStrNoEqualsLen, but too-wide text keeps len - 3 columns and gets '...'. The
        /// field then stays at most len columns wide.
        /// </summary>
        private string PrintStrEqualsLen(string str, int len, bool isLeft)
        {
            int tmpLength = strlen(str);
            int index = 0;
            string space = "";
            if (tmpLength > len)
            {
                // A 15-column name in 10 columns: cntSubString keeps '礼品名' (6 columns, since the
                // next wide character would pass 7), and '...' brings it to 9.
                return cntSubString(str, len - 3) + "...";
            }
            while (index < len - tmpLength)
            {
                space = space + " ";
                index++;
            }
            if (isLeft)
            {
                return str + space;
            }
            return space + str;
        }
        #endregion
        #region
        /// <summary>
        /// 备注格式化
        /// </summary>
        /// <param name="str"></param>
        private string remarkformat(string str)
        {
            // Counts characters, not printer columns, and inserts a single CRLF after the 15th. A
            // 40-character remark becomes 15 characters, a break, then the remaining 25 unbroken.
            if (str.Length > 15)
            {
                return str.Substring(0, 15) + "\r\n" + str.Substring(15, str.Length - 15);
            }
            return str;
        }
        #endregion
    }
}
