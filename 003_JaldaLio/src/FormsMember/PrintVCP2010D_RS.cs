/*
 * Drives a card printer through the static native wrapper PrintCardNativeRD: it prints text onto a
 * member card, ejects cards, writes and reads RF card data and rewrites a card key. Each device
 * method assigns the shared static port number and baud rate, opens its own connection, runs one
 * or more native commands and compares their results to ResultOk, then closes the connection. Most
 * of them return 0 on success, -1 when the port cannot be opened and -10 when a command fails. The
 * Print* methods build a ticket text from member, order and count data, with each row switched on
 * by an entry of a boolean array in PrintCardConfig. Values are padded by SetContentLen, rows are
 * laid out in one or two columns, and each of these methods hands the finished text to Print. No
 * connection survives between calls, so nothing ties the order in which callers use these methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 睿印VCP 2010D-RS
    /// </summary>
    public class PrintVCP2010D_RS : IPrintCardOpera
    {
        /// <summary>
        /// Each native call's return value is compared against this code. Any other value is
        /// treated as a failure, and the caller gets -1 or -10 depending on the method.
        /// </summary>
        private const int ResultOk = 32;

        /// <summary>
        /// The only setup is the value width that SetContentLen pads to. Every other setting is
        /// read from the static PrintCardConfig at the moment each method runs.
        /// </summary>
        public PrintVCP2010D_RS()
        {
            // Values are padded to 10 width units, as measured by AdjustStringLength. In
            // double-column mode this keeps the tab-separated second column roughly aligned.
            this.maxChar = 10;
        }

        #region 接口实现
        #region 测试打印
        /// <summary>
        /// Uses a fixed origin of X=30, Y=50 instead of PrintCardConfig.PrintPoint. A test print
        /// therefore lands in the same place whatever position the user has configured.
        /// </summary>
        public int TestPrint()
        {
            return this.TestPrint(30, 50);
        }

        /// <summary>
        /// Builds a sample ticket stamped with the current date and time, then returns whatever the
        /// three-argument overload returns.
        /// </summary>
        public int TestPrint(int X, int Y)
        {
            string sb = string.Empty;
            // Both branches build identical text. Orientation only reaches the device through the
            // IsHorizontal flag that the three-argument overload passes to
            // PrintCharacterDataSetting.
            if (PrintCardConfig.IsHorizontal)
            {
                sb = "会员管理系统\r\n" +
                     "--------------------\r\n" +
                     "消费:￥100.00\r\n" +
                     "余额: ￥500.00\r\n" +
                     "日期:" + DateTime.Now.ToString("yyyy年MM月dd日") + "\r\n" +
                     "时间:" + DateTime.Now.ToString("HH:mm:ss") + "\r\n" +
                     "--------------------\r\n" +
                     "VCP 2010D-RS\r\n" +
                     "类别:射频卡[厚卡]\r\n" +
                     "特性:无驱\r\n" +
                     "密码:12个'F'\r\n" +
                     "--------------------";
            }
            else
            {
                sb = "会员管理系统\r\n" +
                     "--------------------\r\n" +
                     "消费:￥100.00\r\n" +
                     "余额: ￥500.00\r\n" +
                     "日期:" + DateTime.Now.ToString("yyyy年MM月dd日") + "\r\n" +
                     "时间:" + DateTime.Now.ToString("HH:mm:ss") + "\r\n" +
                     "--------------------\r\n" +
                     "VCP 2010D-RS\r\n" +
                     "类别:射频卡[厚卡]\r\n" +
                     "特性:无驱\r\n" +
                     "密码:12个'F'\r\n" +
                     "--------------------";
            }
            // Chains to the overload that actually talks to the device.
            return TestPrint(X, Y, sb);
        }

        /// <summary>
        /// Runs the full print cycle on one connection: open, clear buffer, send text at (X, Y),
        /// then erase-print-discharge, then close. It returns -1 if CommOpen gives a zero handle
        /// and -10 if any of the three commands fails. Once the handle is non-zero, every return
        /// path closes it. Unlike Print, an exception thrown by CommOpen is not caught here.
        /// </summary>
        public int TestPrint(int X, int Y, string content)
        {
            int ComHandle;//值为0时，为关闭
            int nLen;
            StringBuilder sbcontent;
            //打开串口
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            // CommOpen uses the static COM_Number and Baud_Rate assigned just above. Since these
            // are shared statics, every method in this class assigns them again before it opens.
            ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (ComHandle == 0)
            {
                return -1;
            }
            // The buffer is cleared before new text is sent. If clearing fails, the port is closed
            // and nothing is printed.
            if (PrintCardNativeRD.PrintBufferClear(ComHandle, 3) != ResultOk)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                return -10;
            }
            // The length passed to the device comes from AdjustStringLength, not from
            // content.Length. This is the same width measure that the padding and wrapping code
            // use, so the two agree.
            nLen = PrintCardNativeRD.AdjustStringLength(content);
            sbcontent = new StringBuilder(content);
            // The orientation flag is 1 when PrintCardConfig.IsHorizontal is set and 0 otherwise.
            // The final argument here is 3, while Print passes 15 to the same call.
            if (PrintCardNativeRD.PrintCharacterDataSetting(ComHandle, PrintCardConfig.IsHorizontal ? 1 : 0, X, Y, sbcontent, nLen, 3) != ResultOk)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                return -10;
            }
            // The result is stored before CommClose, so the port is closed whether or not the
            // erase-print-discharge step succeeded. The code is checked only afterwards.
            int nret = PrintCardNativeRD.ErasePrintDischarge(ComHandle, 1, 1, 1, 5);
            PrintCardNativeRD.CommClose(ComHandle);
            if (nret != ResultOk)
            {
                return -10;
            }
            return 0;
        }

        /// <summary>
        /// Every Print* ticket builder in this class ends here. The sequence matches the
        /// three-argument TestPrint, but the origin comes from PrintCardConfig.PrintPoint and a
        /// CommOpen exception is caught. The result of the final erase-print-discharge step is not
        /// checked, so the method returns 0 as soon as the text has been accepted.
        /// </summary>
        public int Print(string pstr)
        {
            int ComHandle;//值为0时，为关闭
            int nLen;
            StringBuilder sbcontent;
            //打开串口
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            // The handle starts at 0 so it is definitely assigned after the try block. If CommOpen
            // throws, the catch returns before the handle is read.
            ComHandle = 0;
            try
            {
                ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            }
            catch (Exception ex)
            {
                // An exception's message is shown to the user in a message box. The method then
                // reports -1, the same code as a zero handle, so callers cannot tell the two cases
                // apart.
                string error = ex.Message;
                MessageBox.Show(error);
                return -1;
            }
            if (ComHandle == 0)
            {
                return -1;
            }
            if (PrintCardNativeRD.PrintBufferClear(ComHandle, 3) != ResultOk)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                return -10;
            }
            // Measured with the same width function as the padding in SetContentLen.
            nLen = PrintCardNativeRD.AdjustStringLength(pstr);
            sbcontent = new StringBuilder(pstr);
            // Text is placed at the user-configured PrintPoint, not the fixed test origin. The
            // final argument is 15 here, versus 3 in TestPrint.
            if (PrintCardNativeRD.PrintCharacterDataSetting(ComHandle, PrintCardConfig.IsHorizontal ? 1 : 0, PrintCardConfig.PrintPoint.X, PrintCardConfig.PrintPoint.Y, sbcontent, nLen, 15) != ResultOk)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                return -10;
            }
            // The return value of this call is ignored.
            PrintCardNativeRD.ErasePrintDischarge(ComHandle, 1, 1, 1, 5);
            PrintCardNativeRD.CommClose(ComHandle);
            return 0;
        }

        /// <summary>
        /// Issues CardInOver on its own connection. Both a failed open and a non-ResultOk result
        /// return -1; this method never returns -10.
        /// </summary>
        public int InCard()
        {
            int ComHandle;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (ComHandle == 0)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                return -1;
            }
            int nRet = PrintCardNativeRD.CardInOver(ComHandle, 3);
            PrintCardNativeRD.CommClose(ComHandle);
            if (nRet != ResultOk)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sends Dischange with argument 1 on its own connection and returns -10 if the device
        /// rejects it. BuildMemberCar, BuildMemberTest and PrintCardRecycle call this on their
        /// failure paths to discharge the card.
        /// </summary>
        public int ExitCard()
        {
            int ComHandle;
            int nRet;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (ComHandle == 0)
            {
                return -1;
            }
            nRet = PrintCardNativeRD.Dischange(ComHandle, 1, 3);
            PrintCardNativeRD.CommClose(ComHandle);
            if (nRet != ResultOk)
            {
                return -10;
            }
            return 0;
        }

        /// <summary>
        /// Writes cardID as text to the card using twelve 'F' characters as the key string. On
        /// success the port is closed and 0 is returned. On failure the card is discharged through
        /// ExitCard, the port is closed, and -10 is returned.
        /// </summary>
        public int BuildMemberCar(string cardID)
        {
            int ComHandle;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (ComHandle == 0)
            {
                return -1;
            }
            StringBuilder pPwd = new StringBuilder("FFFFFFFFFFFF");
            StringBuilder pData = new StringBuilder(cardID);
            // Closes this handle before returning on success.
            if (PrintCardNativeRD.RfidCardRequestAndWriteData(ComHandle, 8, 0, pPwd, pData, 10) == ResultOk)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                return 0;
            }
            // ExitCard opens and closes a second connection of its own while ComHandle is still
            // open. The outer handle is closed only after ExitCard returns.
            ExitCard();
            PrintCardNativeRD.CommClose(ComHandle);
            return -10;
        }

        /// <summary>
        /// 测试制卡
        /// </summary>
        /// <returns></returns>
        public int BuildMemberTest()
        {
            // Same flow as BuildMemberCar, but it writes an empty string with a final argument of
            // 3 instead of 10. It exercises the write path without putting a card number on the
            // card.
            int ComHandle;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (ComHandle == 0)
            {
                return -1;
            }
            StringBuilder pPwd = new StringBuilder("FFFFFFFFFFFF");
            StringBuilder pData = new StringBuilder("");
            if (PrintCardNativeRD.RfidCardRequestAndWriteData(ComHandle, 8, 0, pPwd, pData, 3) == ResultOk)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                return 0;
            }
            ExitCard();
            PrintCardNativeRD.CommClose(ComHandle);
            return -10;
        }

        /// <summary>
        /// Reads a data sector with twelve 'F' characters as the key and returns the bytes decoded
        /// as text. Errors are reported as strings: "-1" if the port cannot be opened, and "" after
        /// a message box if the read fails.
        /// </summary>
        public string VerifyAndReadPrintCard()
        {
            int ComHandle;
            byte[] pData;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (ComHandle == 0)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                return "-1";
            }
            // A fixed 48-byte buffer receives the sector data. Bytes the device leaves at zero
            // decode to '\0' characters in the returned string, because no trimming is done.
            pData = new byte[48];
            if (PrintCardNativeRD.RfidCardRequestAndReadDataSector(ComHandle, 2, 0, new StringBuilder("FFFFFFFFFFFF"), pData, 3) == ResultOk)
            {
                PrintCardNativeRD.CommClose(ComHandle);
                // The bytes are decoded with Encoding.Default, the platform's default encoding.
                // Card data written by BuildMemberCar is read back through this decoding.
                return Encoding.Default.GetString(pData);
            }
            // The user is told the read failed before the port is closed. The caller receives an
            // empty string, not an error code.
            MessageBox.Show("读卡失败,请检查机器和卡!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            PrintCardNativeRD.CommClose(ComHandle);
            return "";
        }

        #endregion

        /// <summary>
        /// 消费信息写卡
        /// </summary>
        /// <param name="order"></param>
        /// <param name="listOrder"></param>
        /// <param name="memInfo"></param>
        /// <param name="payInfo"></param>
        /// <returns></returns>
        public int PrintOrder(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, ModelMemCard memInfo, string payInfo)
        {
            // Returns 0, the success code, without printing when either memInfo or order is null.
            // Callers therefore cannot tell a skipped print from a successful one.
            if (memInfo == null)
             return 0;
            if (order == null) return 0;
            int mark = 0;
            StringBuilder sbContent = new StringBuilder();
            // A null listOrder selects the quick-consumption header and a list selects the
            // goods-consumption header. Both headers are printed only when ShopItem[11] is set.
            if (listOrder == null)
            {
                if (PrintCardConfig.ShopItem[11]) sbContent.Append("###快速消费###\r\n\r\n");
            }
            else
            {
                if (PrintCardConfig.ShopItem[11]) sbContent.Append("###商品消费###\r\n\r\n");
            }
            // Row layout used throughout this class: in double-column mode, each enabled row
            // increments mark. An odd count is followed by a tab and an even count by a line
            // break. For example, card number then name gives "卡号\t姓名\r\n". In single-column mode,
            // mark stays 0 and every row ends with a line break.
            if (PrintCardConfig.ShopItem[0])
            {
                sbContent.Append("会员卡号:" + SetContentLen(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopItem[1])
            {
                sbContent.Append("会员姓名:" + SetContentLen(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopItem[2])
            {
                
                // The level name is looked up through CardLevel by memInfo.LevelID each time the
                // row is printed, so it reflects the current level table.
                sbContent.Append("会员类别:" + SetContentLen(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopItem[3])
            {

                sbContent.Append("当前余额:" + SetContentLen(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopItem[4])
            {
                sbContent.Append("当前积分:" + SetContentLen(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            // Closes the first group with a blank line. If rows ended on a tab (odd count), ++mark
            // is even and "\r\n\r\n" ends the line and adds a blank one. If they ended on a line
            // break, or single-column mode left mark at 0, one "\r\n" is enough. Example: three
            // rows give mark 3, then 4, so two breaks are appended.
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            // Reset so the order group starts in the left column regardless of how the member
            // group ended.
            mark = 0;
            if (PrintCardConfig.ShopItem[5])
            {
                sbContent.Append("本次消费:" + SetContentLen(order.TotalMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopItem[6])
            {
                sbContent.Append("本次积分:" + SetContentLen(order.GavePoint.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopItem[7])
            {
                // The saving is TotalMoney minus DiscountMoney, and DiscountMoney is printed as
                // the amount actually paid. Example: TotalMoney 100 with DiscountMoney 85 prints
                // 15.00 saved and 85.00 paid.
                sbContent.Append("优惠金额:" + SetContentLen((order.TotalMoney - order.DiscountMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopItem[8])
            {
                sbContent.Append("实际支付:" + SetContentLen(order.DiscountMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopItem[9])
            {
                sbContent.Append("操作日期:" + SetContentLen(order.CreateTime.ToString("yyyy-MM-dd")));
                // The date row checks only IsHorizontal, not IsPrintDoubleColumn. In horizontal
                // single-column mode, this row therefore still counts toward mark and ends with a
                // tab or a line break according to parity.
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            // The configured shop advertisement text is appended as-is after the last group. No
            // padding or line break is added after it.
            if (PrintCardConfig.ShopItem[10])
            {
                sbContent.Append(PrintCardConfig.ShopAD);
            }
            // Whatever Print returns becomes this method's result, so 0, -1 and -10 carry the same
            // meaning here.
            return Print(sbContent.ToString());
        }

        /// <summary>
        /// 不足长度时以空格补齐
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        string SetContentLen(string str)
        {
            // Width is measured with AdjustStringLength, the same measure the device calls use,
            // and the string is padded with spaces up to maxChar. Example: if it reports 4 for a
            // value, 6 spaces are appended to reach 10.
            int len = PrintCardNativeRD.AdjustStringLength(str);
            // Values already at or over maxChar come back unchanged. Nothing is truncated, so long
            // values push the second column to the right.
            if (len < maxChar)
            {
                int count = maxChar - len;
                for (int i = 0; i < count; i++)
                {
                    str = str + " ";
                }
            }
            return str;
        }

        /// <summary>
        /// 计次消费
        /// </summary>
        /// <param name="order"></param>
        /// <param name="listOrder"></param>
        /// <param name="listCount"></param>
        /// <param name="memInfo"></param>
        /// <returns></returns>
        public int PrintPayPer(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, List<TempOrderCountInfo> listCount, ModelMemCard memInfo)
        {
            // Prints a per-use consumption ticket, with rows switched by ShopPayPerItem: [11] is
            // the header and [10] the advertisement. listOrder and listCount are indexed at [0]
            // when their rows are enabled, so each must hold at least one entry in that case.
            int mark = 0;
            if (memInfo == null)
                return 0;
            StringBuilder sbContent = new StringBuilder();
            if (PrintCardConfig.ShopPayPerItem[11]) sbContent.Append("###计次消费###\r\n\r\n");

            if (PrintCardConfig.ShopPayPerItem[0])
            {
                sbContent.Append("会员卡号:" + SetContentLen(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopPayPerItem[1])
            {
                sbContent.Append("会员姓名:" + SetContentLen(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopPayPerItem[2])
            {
                sbContent.Append("会员类别:" + SetContentLen(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn) sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopPayPerItem[3])
            {
                sbContent.Append("当前余额:" + SetContentLen(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopPayPerItem[4])
            {
                sbContent.Append("当前积分:" + SetContentLen(memInfo.Point.ToString()));
                // Like the date rows, the points row here checks only IsHorizontal when choosing
                // its separator.
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            mark = 0;

            // In horizontal double-column mode, only the first item's name is printed, padded to
            // one column cell. Otherwise every item is printed on its own wrapped lines.
            if (PrintCardConfig.ShopPayPerItem[5])//计次项目
            {
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    sbContent.Append("计次项目:" + SetContentLen(listOrder[0].GInfo.Name));
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                }
                else
                {
                    foreach (ConsumeProductTempOrde et in listOrder)
                    {
                        // The label and item name are wrapped as a single string, so a long name
                        // continues on the following lines.
                        string content = "计次项目:" + et.GInfo.Name;
                        int lenth = 0;
                        StringBuilder sbStr = new StringBuilder();
                        // Greedy wrap at 20 width units per line. A 1-unit character starts a new
                        // line only when 20 units are already used. A 2-unit character does so at
                        // 19 or 20, so it never straddles the edge. Example: after 19 units, a
                        // 2-unit character flushes the line and starts the next at 2. Characters
                        // whose measured width is neither 1 nor 2 match no case and are not added.
                        foreach (char c in content)
                        {
                            int lenth2 = PrintCardNativeRD.AdjustStringLength(c.ToString());
                            switch (lenth2)
                            {
                                case 1:
                                    if (lenth == 20)
                                    {
                                        sbContent.Append(sbStr.ToString() + "\r\n");
                                        lenth = 0;
                                        sbStr = new StringBuilder();
                                    }
                                    sbStr.Append(c);
                                    lenth++;
                                    break;
                                case 2:
                                    if ((lenth == 19) || (lenth == 20))
                                    {
                                        sbContent.Append(sbStr.ToString() + "\r\n");
                                        lenth = 0;
                                        sbStr = new StringBuilder();
                                    }
                                    sbStr.Append(c);
                                    lenth += 2;
                                    break;
                            }
                        }
                        // Flushes the last partial line. When the text ends exactly after a flush,
                        // lenth is already non-zero from the character just appended, so this
                        // always runs for non-empty content.
                        if (lenth != 0)//表示中间需要换行并且未换行
                            sbContent.Append(sbStr.ToString() + "\r\n");
                    }
                }
            }
            if (PrintCardConfig.ShopPayPerItem[6])//总计次
            {
                // Counts come from the first entry of listCount only, even when several items were
                // printed above.
                sbContent.Append("总 次 数:" + SetContentLen(listCount[0].TotalCount.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopPayPerItem[7])//已用计次
            {
                // Used count is derived, not stored: TotalCount minus OverCount. Example: 10 total
                // with 3 remaining prints 7.
                sbContent.Append("已用次数:" + SetContentLen((listCount[0].TotalCount -listCount[0].OverCount).ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopPayPerItem[8])//剩余计次
            {
                sbContent.Append("剩余次数:" + SetContentLen(listCount[0].OverCount.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.ShopPayPerItem[9])
            {
                sbContent.Append("操作日期:" + SetContentLen(order.CreateTime.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            mark = 0;

            if (PrintCardConfig.ShopPayPerItem[10])
            {
                sbContent.Append(PrintCardConfig.PayPerAD);
            }
            return Print(sbContent.ToString());
        }

        /// <summary>
        /// 更换会员卡
        /// </summary>
        /// <param name="MemInfo"></param>
        /// <param name="newCard"></param>
        /// <param name="newPwd"></param>
        /// <returns></returns>
        public int PrintChangeCard(ModelMemCard MemInfo, string newCard, string newPwd)
        {
            // Prints a card-change ticket with the old and new card numbers and today's date. No
            // config flags switch these rows on or off, and newPwd is not printed. The
            // registration advertisement is always appended at the end.
            StringBuilder sbContent;
            int mark = 0;
            sbContent = new StringBuilder();
            sbContent.Append("###会员换卡###\r\n\r\n");

            sbContent.Append("旧卡号:" + SetContentLen(MemInfo.CardID));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
            else sbContent.Append("\r\n");

            sbContent.Append("新卡号:" + SetContentLen(newCard));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
            else sbContent.Append("\r\n");

            sbContent.Append("操作日期:" + SetContentLen(DateTime.Now.ToString("yyyy-MM-dd")));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
            else sbContent.Append("\r\n");

            // Unlike the other builders, this closing check uses mark + 1 without incrementing
            // mark. Example: three rows in double-column mode leave mark at 3, so 4 is even and
            // "\r\n\r\n" ends the tabbed line. In single-column mode, mark is 0, so a single break
            // is added.
            if (((mark + 1) % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");
            sbContent.Append(PrintCardConfig.RegAD);
            return Print(sbContent.ToString());
        }

        /// <summary>
        /// 会员注册信息写卡
        /// </summary>
        /// <param name="memInfo"></param>
        /// <returns></returns>
        public int PrintRegister(ModelMemCard memInfo)
        {
            // Prints a registration ticket, with rows switched by RegItem: [9] is the header and
            // [8] the advertisement. memInfo is used without a null check, unlike PrintOrder and
            // PrintPayPer.
            StringBuilder sbContent;
            int mark = 0;
            sbContent = new StringBuilder();
            if (PrintCardConfig.RegItem[9])
                sbContent.Append("###会员信息###\r\n\r\n");
            
            if (PrintCardConfig.RegItem[0])
            {
                sbContent.Append("会员卡号:" + SetContentLen(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RegItem[1])
            {
                sbContent.Append("会员姓名:" + SetContentLen(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RegItem[2])
            {

                sbContent.Append("会员类别:" + SetContentLen(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RegItem[3])
            {

                sbContent.Append("当前余额:" + SetContentLen(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RegItem[4])
            {
                sbContent.Append("当前积分:" + SetContentLen(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            mark = 0;

            if (PrintCardConfig.RegItem[5])
            {
                // The birthday value is not passed through SetContentLen, so in double-column mode
                // its tab follows directly after the date.
                sbContent.Append("会员生日:" + memInfo.Birthday.ToString("yyyy-MM-dd"));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RegItem[6])
            {
                // IsPast equal to 0 prints the permanent-validity text in place of a date. Any
                // other value prints PastTime.
                if (memInfo.IsPast == 0)
                    sbContent.Append("过期时间:" + SetContentLen("永久有效"));
                else
                    sbContent.Append("过期时间:" + SetContentLen(memInfo.PastTime.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RegItem[7])
            {
                sbContent.Append("操作日期:" + SetContentLen(DateTime.Now.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");
            if (PrintCardConfig.RegItem[8])
            {
                sbContent.Append(PrintCardConfig.RegAD);
            }
            return Print(sbContent.ToString());
        }

        /// <summary>
        /// 储值卡扣款写卡
        /// </summary>
        /// <param name="memInfo"></param>
        /// <param name="Money"></param>
        /// <returns></returns>
        public int PrintSubMoney(ModelMemCard memInfo, decimal Money)
        {
            // Prints a stored-value deduction ticket, with rows switched by SubMoneyItem: [8] is
            // the header and [7] the advertisement. The date is DateTime.Now, not a time carried
            // by the deduction.
            StringBuilder sbContent;
            int mark = 0;
            sbContent = new StringBuilder();
            if (PrintCardConfig.SubMoneyItem[8])
                sbContent.Append("###储值卡扣款###\r\n\r\n");

            if (PrintCardConfig.SubMoneyItem[0])
            {
                sbContent.Append("会员卡号:" + SetContentLen(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.SubMoneyItem[1])
            {
                sbContent.Append("会员姓名:" + SetContentLen(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.SubMoneyItem[2])
            {
                sbContent.Append("会员类别:" + SetContentLen(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.SubMoneyItem[3])
            {
                sbContent.Append("当前余额:" + SetContentLen(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.SubMoneyItem[4])
            {
                sbContent.Append("当前积分:" + SetContentLen(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            mark = 0;

            if (PrintCardConfig.SubMoneyItem[5])
            {
                // The amount row carries its own "\r\n" before the separator below is added. In
                // single-column mode it is therefore followed by an empty line.
                sbContent.Append("扣款金额:" + Money.ToString("0.00") + "\r\n");
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.SubMoneyItem[6])
            {
                sbContent.Append("操作日期:" + SetContentLen(DateTime.Now.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");
            if (PrintCardConfig.SubMoneyItem[7])
            {
                sbContent.Append(PrintCardConfig.SubMoneyAD);
            }
            return Print(sbContent.ToString());
        }

        /// <summary>
        /// 充值记录写卡
        /// </summary>
        /// <returns></returns>
        public int PrintRecharge(
        string cardId, 
        string name, 
        decimal historyMonet, 
        decimal inMoney,
        decimal giftMoney, 
        decimal curMoney, 
        int point, 
        string level, 
        string time)
        {
            // Prints a recharge ticket purely from its parameters instead of a member record. Rows
            // are switched by RechargeItem: [10] is the header and [9] the advertisement.
            StringBuilder sbContent;
            int mark = 0;
            sbContent = new StringBuilder();
            if (PrintCardConfig.RechargeItem[10])
                sbContent.Append("*******充值信息*******\r\n\r\n");
            
            if (PrintCardConfig.RechargeItem[0])
            {
                sbContent.Append("会员卡号:" + SetContentLen(cardId));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RechargeItem[1])
            {
                sbContent.Append("会员姓名:" + SetContentLen(name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RechargeItem[2])
            {
                sbContent.Append("会员类别:" + SetContentLen(level));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RechargeItem[3])
            {
                // The balance is recomputed as previous balance plus recharge plus gift. Example:
                // 200 + 100 + 20 prints 320.00.
                sbContent.Append("当前余额:" + SetContentLen((historyMonet + inMoney + giftMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RechargeItem[4])
            {
                sbContent.Append("会员积分:" + SetContentLen(point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            mark = 0;

            if (PrintCardConfig.RechargeItem[5])
            {
                sbContent.Append("充值金额:" + SetContentLen(inMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RechargeItem[6])
            {
                sbContent.Append("赠送总额:" + SetContentLen(giftMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RechargeItem[7])
            {
                // The combined recharge is inMoney plus giftMoney. Example: 100 + 20 prints
                // 120.00.
                sbContent.Append("合计充值:" + SetContentLen((inMoney + giftMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.RechargeItem[8])
            {
                sbContent.Append("操作日期:" + SetContentLen(DateTime.Now.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");
            if (PrintCardConfig.RechargeItem[9])
            {
                sbContent.Append(PrintCardConfig.RecAD);
            }
            return Print(sbContent.ToString());
        }

        /// <summary>
        /// 计次充值
        /// </summary>
        /// <param name="listCount"></param>
        /// <param name="memInfo"></param>
        /// <returns></returns>
        public int PrintPayPerRecharge(List<TempCountInfo> listCount, ModelMemCard memInfo)
        {
            // Prints a count-recharge ticket, with rows switched by PayPerRechargeItem: [10] is
            // the header and [9] the advertisement. Returns 0 without printing when memInfo is
            // null.
            if (memInfo == null)
                return 0;
            StringBuilder sbContent = new StringBuilder();
            int mark = 0;
            if (PrintCardConfig.PayPerRechargeItem[10])
                sbContent.Append("*******会员充次*******\r\n\r\n");
            
            if (PrintCardConfig.PayPerRechargeItem[0])
            {
                sbContent.Append("会员卡号:" + SetContentLen(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.PayPerRechargeItem[1])
            {
                sbContent.Append("会员姓名:" + SetContentLen(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.PayPerRechargeItem[2])
            {
                sbContent.Append("会员类别:" + SetContentLen(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.PayPerRechargeItem[3])
            {
                sbContent.Append("当前余额:" + SetContentLen(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.PayPerRechargeItem[4])
            {
                sbContent.Append("当前积分:" + SetContentLen(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            mark = 0;

            if (PrintCardConfig.PayPerRechargeItem[5])//计次项目
            {
                // One row, or one wrapped block, per recharged item, using the same 20-unit
                // wrapping as PrintPayPer. In double-column mode, each item takes one column cell,
                // so two items share a line.
                foreach (TempCountInfo et in listCount)
                {
                    if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    {
                        sbContent.Append("充次项目:" + SetContentLen(et.CountInfo.Msg));
                        sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                    }
                    else
                    {
                        string content = "充次项目:" + et.CountInfo.Msg;
                        int lenth = 0;
                        StringBuilder sbStr = new StringBuilder();
                        foreach (char c in content)
                        {
                            int lenth2 = PrintCardNativeRD.AdjustStringLength(c.ToString());
                            switch (lenth2)
                            {
                                case 1:
                                    if (lenth == 20)
                                    {
                                        sbContent.Append(sbStr.ToString() + "\r\n");
                                        lenth = 0;
                                        sbStr = new StringBuilder();
                                    }
                                    sbStr.Append(c);
                                    lenth++;
                                    break;
                                case 2:
                                    if ((lenth == 19) || (lenth == 20))
                                    {
                                        sbContent.Append(sbStr.ToString() + "\r\n");
                                        lenth = 0;
                                        sbStr = new StringBuilder();
                                    }
                                    sbStr.Append(c);
                                    lenth += 2;
                                    break;
                            }
                        }
                        if (lenth != 0)
                            sbContent.Append(sbStr.ToString() + "\r\n");
                    }
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[6])//总计次
            {
                // Total, remaining and date rows all come from the first entry of listCount. The
                // list must be non-empty when any of these rows is enabled.
                sbContent.Append("总 次 数:" + SetContentLen(listCount[0].CountInfo.TotalCount.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.PayPerRechargeItem[7])//剩余计次
            {
                sbContent.Append("剩余次数:" + SetContentLen(listCount[0].CountInfo.OverCount.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.PayPerRechargeItem[8])//充次时间
            {
                sbContent.Append("操作日期:" + SetContentLen(listCount[0].CountInfo.CreateTime.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            if (PrintCardConfig.PayPerRechargeItem[9])
            {
                sbContent.Append(PrintCardConfig.PayPerRechargeAD);
            }
            return Print(sbContent.ToString());
        }

        /// <summary>
        /// 回收卡密码
        /// </summary>
        /// <returns></returns>
        public int PrintCardRecycle()
        {
            // Changes the card key from the fixed string in pPwd to twelve 'F' characters, which
            // is the key the build and read methods use. On failure the card is discharged and -10
            // is returned. On success the device beeps, runs erase-print-discharge, and discharges
            // again through ExitCard.
            int ComHandle;
            StringBuilder pPwd;
            StringBuilder pNewPwd;
            byte[] pBeepOpen;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (ComHandle == 0)
            {
                return -1;
            }
            pPwd = new StringBuilder("CBAABCCDBFBD");
            pNewPwd = new StringBuilder("FFFFFFFFFFFF");
            // The first numeric arguments are 1 and 0 here, while the data write and read calls
            // use 8 and 2 respectively.
            if (PrintCardNativeRD.RfidCardRequestAndWritePassword(ComHandle, 1, 0, pPwd, 0, pNewPwd, 5) != ResultOk)
            {
                ExitCard();
                PrintCardNativeRD.CommClose(ComHandle);
                return -10;
            }
            // Only the first byte of the three-byte control array is set, to 50; the other two
            // stay 0.
            pBeepOpen = new byte[3];
            pBeepOpen[0] = 50;
            PrintCardNativeRD.LEDBuzzerControl(ComHandle, pBeepOpen, 1000);
            // The third argument is 0 here, while TestPrint and Print pass 1. The result is not
            // checked.
            PrintCardNativeRD.ErasePrintDischarge(ComHandle, 1, 1, 0, 5);
            // ExitCard runs on its own second connection before the original handle is closed.
            ExitCard();
            PrintCardNativeRD.CommClose(ComHandle);
            return 0;
        }

        /// <summary>
        /// Prints a points-exchange ticket, with rows switched by CastItem: [10] is the header and
        /// [9] the advertisement. Every row here chooses its separator from IsHorizontal alone, so
        /// any horizontal layout alternates tab and line break.
        /// </summary>
        public int PrintCash(ModelMemCard memInfo, List<ModelExchangLog> exchangList)
        {
            StringBuilder sbContent = new StringBuilder();
            int mark = 0;
            if (PrintCardConfig.CastItem[10])
                sbContent.Append("*******积分兑换*******\r\n\r\n");
            
            if (PrintCardConfig.CastItem[0])
            {
                sbContent.Append("会员卡号:" + SetContentLen(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.CastItem[1])
            {
                sbContent.Append("会员姓名:" + SetContentLen(memInfo.Name));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.CastItem[2])
            {
                sbContent.Append("会员类别:" + SetContentLen(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.CastItem[3])
            {
                sbContent.Append("当前余额:" + SetContentLen(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.CastItem[4])
            {
                sbContent.Append("会员积分:" + SetContentLen(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }

            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            mark = 0;
            string exchgName = string.Empty;
            int num = 0;
            int pointCount = 0;
            // Aggregates all exchange entries into one row set. Each name is followed by "、" and
            // the quantities and points are summed. Example: two entries with Number 1 and 3 and
            // Point 100 and 300 give "A、B、", 4 and 400. An empty list leaves an empty name and
            // zeros.
            foreach (ModelExchangLog item in exchangList)
            {
                exchgName += item.GoodsName + "、";
                num += item.Number;
                pointCount += item.Point;
            }
            if (PrintCardConfig.CastItem[5])
            {
                // The joined name list is padded like any other value, and a long list simply runs
                // past the column width.
                sbContent.Append("礼品名称:" + SetContentLen(exchgName));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.CastItem[6])
            {
                sbContent.Append("礼品数量:" + SetContentLen(num.ToString()));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.CastItem[7])
            {
                sbContent.Append("所需积分:" + SetContentLen(pointCount.ToString()));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if (PrintCardConfig.CastItem[8])
            {
                sbContent.Append("操作日期:" + SetContentLen(DateTime.Now.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal)
                    sbContent.Append(++mark % 2 == 0 ? "\r\n" : "\t");
                else sbContent.Append("\r\n");
            }
            if ((++mark % 2) == 0)
                sbContent.Append("\r\n\r\n");
            else
                sbContent.Append("\r\n");

            if (PrintCardConfig.CastItem[9])
            {
                sbContent.Append(PrintCardConfig.CastAD);
            }
            return Print(sbContent.ToString());
        }

        #region 状态处理
        /// <summary>
        /// 获取卡的状态
        /// </summary>
        /// <returns></returns>
        public int CardState()
        {
            // Opens the port and requests the device status into nState, then closes the port. The
            // status text is not read afterwards.
            int ComHandle;
            StringBuilder nState;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            ComHandle = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (ComHandle != 0)
            {
                nState = new StringBuilder();
                PrintCardNativeRD.RequestStatus(ComHandle, nState, 5);
                PrintCardNativeRD.CommClose(ComHandle);
            }
            // Returns 0 whether or not the port opened and whatever status the device reported.
            return 0;
        }
        #endregion
        #endregion

        /// <summary>
        /// The padding width for SetContentLen, assigned 10 in the constructor and not changed
        /// anywhere else in this class.
        /// </summary>
        private int maxChar;
    }
}
