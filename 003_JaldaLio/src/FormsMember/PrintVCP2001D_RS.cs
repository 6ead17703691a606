/*
 * Drives a combined card reader and card printer through the static PrintCardNativeRD wrapper.
 * Each device method first sets PrintCardNativeRD.COM_Number to 100 and Baud_Rate to 0, then opens
 * a handle with CommOpen and issues one or more commands. It closes the handle on the paths that
 * return after the open succeeds. Most integer results map to -1 when the open returns 0, -10 when
 * a command result is not 32, and 0 otherwise. The receipt methods read item flags from
 * PrintCardConfig arrays and assemble text in a StringBuilder, padding values with AddBlank. They
 * use a running counter to pair fields two per line in double-column mode, then pass the finished
 * text to Print, which forwards it to TestPrint at PrintCardConfig.PrintPoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZENRARENCommonFunction.Common;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using System.Drawing;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// Implements IPrintCardOpera. No connection is kept between calls, so each public method opens
    /// and closes its own handle and can be called in any order.
    /// </summary>
    public class PrintVCP2001D_RS : IPrintCardOpera
    {
        #region 测试卡和打印机相关
        /// <summary>
        /// Prints the built-in sample receipt at the default offset (30, 50); Print uses the
        /// configured point instead.
        /// </summary>
        public int TestPrint()
        {
            return TestPrint(30, 50);
        }

        /// <summary>
        /// Builds the sample text and prints it at (X, Y). Both branches build the same lines, and
        /// the date and time come from DateTime.Now at the moment of the call. Orientation only
        /// takes effect when the three-argument overload passes IsHorizontal to the device.
        /// </summary>
        public int TestPrint(int X, int Y)
        {
            string content = string.Empty;
            if (PrintCardConfig.IsHorizontal)
            {
                content = "会员管理系统\r\n" +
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
                content = "会员管理系统\r\n" +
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
            return TestPrint(X, Y, content);
        }

        /// <summary>
        /// The single print path used by every receipt. It opens the port, clears the print buffer,
        /// sends the text with its position and orientation, then runs ErasePrintDischarge. It
        /// returns -1 if the open fails, -10 if any of the three commands returns anything but 32,
        /// and 0 on success.
        /// </summary>
        public int TestPrint(int X, int Y, string content)
        {
            int m_hCom = 0;
            StringBuilder strBody;
            int rst, contentLen;

            // COM_Number and Baud_Rate are static fields shared by every method here, so each
            // method sets them again before its own CommOpen rather than relying on an earlier
            // value.
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            m_hCom = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            // A zero handle is the only open-failure signal checked. Nothing is closed here
            // because no handle was obtained.
            if (m_hCom == 0) return -1;

            // In this method, 32 is the only result accepted from a device command, and each
            // command is passed 5 as its final argument.
            rst = PrintCardNativeRD.PrintBufferClear(m_hCom, 5);
            if (rst != 32)
            {
                // The port is closed before each -10 return.
                PrintCardNativeRD.CommClose(m_hCom);
                return -10;
            }

            // The length sent to the device is the AdjustStringLength measure, the same one
            // AddBlank and the wrap loops use. It can differ from content.Length, so the two must
            // not be swapped.
            contentLen = PrintCardNativeRD.AdjustStringLength(content);
            strBody = new StringBuilder(content);
            // The orientation argument is 1 when PrintCardConfig.IsHorizontal is set and 0
            // otherwise. X and Y are passed through unchanged.
            rst = PrintCardNativeRD.PrintCharacterDataSetting(m_hCom,
                PrintCardConfig.IsHorizontal? 1 : 0,
                X,
                Y,
                strBody,
                contentLen,
                5);
            if (rst != 32)
            {
                PrintCardNativeRD.CommClose(m_hCom);
                return -10;
            }

            // The three 1 arguments are fixed. The handle is closed on the next line before the
            // result is tested, so both success and failure leave the port released.
            rst = PrintCardNativeRD.ErasePrintDischarge(m_hCom, 1, 1, 1, 5);
            PrintCardNativeRD.CommClose(m_hCom);
            if (rst != 32)
            {
                return -10;
            }

            return 0;
        }

        /// <summary>
        /// Every receipt builder ends here, so the print position for all of them comes from
        /// PrintCardConfig.PrintPoint and the return codes are those of TestPrint.
        /// </summary>
        public int Print(string pstr)
        {
            System.Drawing.Point point;
            point = PrintCardConfig.PrintPoint;

            return TestPrint(point.X, point.Y, pstr);
        }

        /// <summary>
        /// Runs CardInOver with 3 on a fresh connection and closes the port before mapping the
        /// result: 32 gives 0, anything else gives -10, and a failed open gives -1.
        /// </summary>
        public int InCard()
        {
            int m_hCom = 0;
            int rst = 0;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            m_hCom = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (m_hCom == 0) return -1;
            rst = PrintCardNativeRD.CardInOver(m_hCom, 3);
            PrintCardNativeRD.CommClose(m_hCom);
            if (rst != 32)
            {
                return -10;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs Dischange with arguments 0x01 and 0x03, then follows the same open, close and
        /// result mapping as InCard.
        /// </summary>
        public int ExitCard()
        {
            int m_hCom = 0;
            int rst = 0;
            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            m_hCom = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (m_hCom == 0) return -1;
            rst = PrintCardNativeRD.Dischange(m_hCom, 0x01, 0x03);
            PrintCardNativeRD.CommClose(m_hCom);
            if (rst != 32)
            {
                return -10;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes the member card's two magnetic tracks. The second track gets the decrypted
        /// PrintCardConfig.SpPassword and the third gets cardID. Each track is staged with its
        /// data-setting call and then committed with MagneticStripeWrite, using 2 for the second
        /// track and 4 for the third.
        /// </summary>
        public int BuildMemberCar(string cardID)
        {
            int m_hCom = 0;
            int result = 0;
            StringBuilder strBody;

            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            //成功返回句柄，失败返回零。
            m_hCom = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (m_hCom == 0) return -1;

            // The track-two value is decrypted from configuration on every call.
            // VerifyAndReadPrintCard later compares the card against the same decrypted value, so
            // both methods depend on SpPassword staying unchanged between writing and reading a
            // card.
            strBody = new StringBuilder(JaldaLio.Common.DEncrypt.DESEncrypt.Decrypt(PrintCardConfig.SpPassword));
            //进卡
            PrintCardNativeRD.CardInOver(m_hCom, 3);
            //写第二条磁道
            result = PrintCardNativeRD.JISSecondTrackDataSetting(m_hCom, strBody, strBody.Length, 3);
            // The port is closed before each -10 return inside this method.
            if (result != 32)
            {
                PrintCardNativeRD.CommClose(m_hCom);
                return -10;
            }
            // This MagneticStripeWrite commits the staged track-two data. A non-32 result stops
            // the method before track three is touched.
            result = PrintCardNativeRD.MagneticStripeWrite(m_hCom, 2, 3);
            if (result != 32)
            {
                PrintCardNativeRD.CommClose(m_hCom);
                return -10;
            }
            //写第三条磁道
            strBody = new StringBuilder(cardID);
            // For track three, only the MagneticStripeWrite result below decides the return value.
            PrintCardNativeRD.JISThirdTrackDataSetting(m_hCom, strBody, strBody.Length, 3);
            result = PrintCardNativeRD.MagneticStripeWrite(m_hCom, 4, 3);

            // The port is closed before the final result is checked, so a failed track-three write
            // still releases the handle and returns -10.
            PrintCardNativeRD.CommClose(m_hCom);
            if (result != 32)
            {
                return -10;
            }
            return 0;
        }

        /// <summary>
        /// Opens the port, runs CardInOver with 10 and closes the port. It returns 0 whenever the
        /// open succeeded, whatever CardInOver returned.
        /// </summary>
        public int BuildMemberTest()
        {
            int m_hCom = 0;

            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            //成功返回句柄，失败返回零。
            m_hCom = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (m_hCom == 0) return -1;

            PrintCardNativeRD.CardInOver(m_hCom, 10);
            PrintCardNativeRD.CommClose(m_hCom);
            return 0;
        }

        /// <summary>
        /// Returns a string so that it can carry either card data or a code: "-1" when the port
        /// cannot be opened, "-3" when track two does not match the decrypted password, "-10" when
        /// the track-three read fails, and otherwise the decoded track-three bytes. A caller has to
        /// test for these code strings before using the result as data.
        /// </summary>
        public string VerifyAndReadPrintCard()
        {
            int m_hCom;
            byte[] bufPassword;
            byte[] bufRead;
            int result;

            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            //成功返回句柄，失败返回零。
            m_hCom = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            // On a zero handle the method returns "-1" without reading anything.
            if (m_hCom == 0)
            {
                PrintCardNativeRD.CommClose(m_hCom);
                return "-1";
            }

            // Both track buffers are 104 bytes. Only the text before the first '\0' is compared,
            // so a card holding "ABC" followed by zero bytes compares as "ABC".
            bufPassword = new byte[104];
            // The return value of SecondTrackRead is not examined; the comparison on the next line
            // is the only check on track two.
            PrintCardNativeRD.SecondTrackRead(m_hCom, bufPassword, 3);
            // Bytes are decoded with Encoding.Default, the system's ANSI code page on .NET
            // Framework. The decrypted password is trimmed but the card text is not, so trailing
            // spaces read from the card prevent a match.
            if (Encoding.Default.GetString(bufPassword).Split(new char[] { '\0' })[0].Equals(JaldaLio.Common.DEncrypt.DESEncrypt.Decrypt(PrintCardConfig.SpPassword).Trim()))
            {
                bufRead = new byte[104];
                // The third track is read only after the password matches, and this read's result
                // is the one that can produce "-10".
                result = PrintCardNativeRD.ThirdTrackRead(m_hCom, bufRead, 3);
                if (result != 32)
                {
                    PrintCardNativeRD.CommClose(m_hCom);
                    return "-10";
                }
                PrintCardNativeRD.CommClose(m_hCom);
                // The whole 104-byte buffer is decoded with no Split, so the returned string keeps
                // any trailing '\0' characters from unused bytes.
                return Encoding.Default.GetString(bufRead);
            }
            else
            {
                // A track-two mismatch closes the port and returns "-3" without reading track
                // three.
                PrintCardNativeRD.CommClose(m_hCom);
                return "-3";
            }
        }
        #endregion

        #region 业务逻辑实现
        

        /// <summary>
        /// Builds a consumption receipt from PrintCardConfig.ShopItem flags. Indices 0–4 control
        /// the member block, 5–9 the order block, 10 the advertisement and 11 the header. The text
        /// is sent through Print, whose code is returned.
        /// </summary>
        public int PrintOrder(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, ModelMemCard memInfo, string payInfo)
        {
            // A null member prints nothing and returns 0, the same value Print returns on success.
            if (memInfo == null)
            {
                return 0;
            }
            // When IsHorizontal and IsPrintDoubleColumn are both set, sign counts the fields
            // printed so far. An odd count appends a tab and an even count appends a line break,
            // so fields pair two per line: card number (1, tab), name (2, break), level (3, tab).
            int sign = 0;
            StringBuilder strBody = new StringBuilder();
            // The header text depends only on whether listOrder is null: a null list gets the
            // quick-consumption header and a non-null list gets the goods-consumption header. It
            // is printed only when ShopItem[11] is set.
            if (listOrder == null)
            {
                if (PrintCardConfig.ShopItem[11] == true)
                {
                    strBody.Append("###快速消费###\r\n\r\n");
                }
            }
            else
            {
                if (PrintCardConfig.ShopItem[11] == true)
                {
                    strBody.Append("###商品消费###\r\n\r\n");
                }
            }

            // The layout condition repeated below each field is the same for every field. In
            // single-column or vertical layout each field simply ends with its own line break.
            if (PrintCardConfig.ShopItem[0] == true)
            {
                strBody.Append("会员卡号:" + AddBlank(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }

            }
            if (PrintCardConfig.ShopItem[1] == true)
            {
                strBody.Append("会员姓名:" + AddBlank(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[2] == true)
            {
                // Each level lookup constructs a CardLevel and reads LevelName from GetModel
                // directly, so the level for memInfo.LevelID must exist when this flag is set.
                strBody.Append("会员类别:" + AddBlank(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[3] == true)
            {
                strBody.Append("当前余额:" + AddBlank(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign + 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            // Points is the last member field and has no separator of its own; the fixed section
            // break that follows ends its line.
            if (PrintCardConfig.ShopItem[4] == true)
            {
                strBody.Append("当前积分:" + AddBlank(memInfo.Point.ToString()));
            }

            // Two line breaks separate the member block from the order block, and sign restarts at
            // 0 so the order fields pair from their own first field.
            strBody.Append("\r\n\r\n");
            sign = 0;
            if (PrintCardConfig.ShopItem[5] == true)
            {
                strBody.Append("本次消费:" + AddBlank(order.TotalMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[6] == true)
            {
                strBody.Append("本次积分:" + AddBlank(order.GavePoint.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[7] == true)
            {
                // The discount is TotalMoney minus DiscountMoney, and the next field prints
                // DiscountMoney as the amount actually paid. For example, TotalMoney 100.00 and
                // DiscountMoney 85.00 print a discount of 15.00 and a payment of 85.00.
                strBody.Append("优惠金额:" + AddBlank((order.TotalMoney - order.DiscountMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[8] == true)
            {
                strBody.Append("实际支付:" + AddBlank(order.DiscountMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign + 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[9] == true)
            {
                strBody.Append("操作日期:" + AddBlank(order.CreateTime.ToString("yyyy-MM-dd")));
            }
            // Keeps one blank line before the advertisement however the last field ended. Text
            // already ending in "\r\n" gets one more, and text ending in a value such as the date
            // gets two.
            if (strBody.ToString().LastIndexOf("\r\n") == (strBody.ToString().Length - 2))
            {
                strBody.Append("\r\n");
            }
            else
            {
                strBody.Append("\r\n\r\n");
            }
            if (PrintCardConfig.ShopItem[10] == true)
            {
                // ShopAD is appended exactly as configured, with no padding or wrapping.
                strBody.Append(PrintCardConfig.ShopAD);
            }

            return Print(strBody.ToString());
        }

        /// <summary>
        /// The target display width, in AdjustStringLength units, that AddBlank pads every value
        /// to.
        /// </summary>
        private int iShopWidth = 10;

        /// <summary>
        /// Pads a value with trailing spaces until its AdjustStringLength reaches iShopWidth. A
        /// value measuring 4 gets 6 spaces, and one measuring 10 or more is returned unchanged, so
        /// long values are never cut.
        /// </summary>
        private string AddBlank(string source)
        {
            int iReal = PrintCardNativeRD.AdjustStringLength(source);
            if (iReal == iShopWidth)
            {
                return source;
            }
            // This also covers the equal case handled just above; only values shorter than the
            // width reach the loop.
            if (iReal >= iShopWidth)
            {
                return source;
            }
            // One space is added per missing unit, which assumes a space measures 1 unit in
            // AdjustStringLength.
            for (int iItem = 0; iItem < iShopWidth - iReal; iItem++)
            {
                source = source + " ";
            }
            return source;
        }

        /// <summary>
        /// Builds the count-based consumption receipt from PrintCardConfig.ShopPayPerItem flags,
        /// with the same index roles as PrintOrder. The item name is read from listOrder[0] in
        /// double-column mode, and the counts from listCount[0], so both lists need at least one
        /// entry when those flags are set.
        /// </summary>
        public int PrintPayPer(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, List<TempOrderCountInfo> listCount, ModelMemCard memInfo)
        {
            int sign = 0;
            if (memInfo == null)
            {
                return 0;
            }
            StringBuilder strBody = new StringBuilder();

            // This receipt always uses the count-consumption header when ShopPayPerItem[11] is
            // set; it has no quick-consumption case.
            if (PrintCardConfig.ShopPayPerItem[11] == true)
            {
                strBody.Append("###计次消费###\r\n\r\n");
            }

            if (PrintCardConfig.ShopPayPerItem[0] == true)
            {
                strBody.Append("会员卡号:" + AddBlank(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[1] == true)
            {
                strBody.Append("会员姓名:" + AddBlank(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[2] == true)
            {
                strBody.Append("会员类别:" + AddBlank(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[3] == true)
            {
                strBody.Append("当前余额:" + AddBlank(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[4] == true)
            {
                strBody.Append("当前积分:" + AddBlank("" + memInfo.Point));
            }

            strBody.Append("\r\n\r\n");
            sign = 0;
            if (PrintCardConfig.ShopPayPerItem[5] == true)
            {
                // In double-column mode only the first order line is printed, padded like any
                // other field. The single-column branch prints every line and wraps each one.
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append("计次项目:" + AddBlank(listOrder[0].GInfo.Name));
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    // Each item is wrapped on its own, and its last partial line is flushed before
                    // the next item starts.
                    foreach (ConsumeProductTempOrde item in listOrder)
                    {
                        string source = "计次项目:" + item.GInfo.Name;
                        int iCount = 0;
                        StringBuilder buffer = new StringBuilder();
                        // Wraps the item text to 20 display units per line. A narrow character
                        // breaks the line once 20 units are used; a wide character (width 2)
                        // breaks it at 18 or more, so a wide character never starts at unit 19 and
                        // spills over. Characters of any other width are dropped.
                        foreach (char chars in source)
                        {
                            // Every character is measured separately. With the ASCII colon
                            // counting 1 and each Chinese character counting 2, the label "计次项目:"
                            // starts each item at 9 units.
                            switch (PrintCardNativeRD.AdjustStringLength(chars.ToString()))
                            {
                                case 1:
                                    if (iCount == 10 * 2)
                                    {
                                        strBody.Append(buffer.ToString() + "\r\n");
                                        iCount = 0;
                                        buffer = new StringBuilder();
                                    }
                                    buffer.Append(chars);
                                    iCount += 1;
                                    continue;
                                case 2:
                                    // With the label at 9 units and a name of six 2-unit
                                    // characters, the count climbs 11, 13, 15, 17 and then 19. The
                                    // sixth character meets 19 ≥ 18 and moves to a new line,
                                    // giving two lines.
                                    if (iCount >= 9 * 2)
                                    {
                                        strBody.Append(buffer.ToString() + "\r\n");
                                        iCount = 0;
                                        buffer = new StringBuilder();
                                    }
                                    buffer.Append(chars);
                                    iCount += 2;
                                    continue;
                                default:
                                    continue;
                            }
                        }
                        // Flushes the final partial line. An item that measured 0 units adds no
                        // empty line.
                        if (iCount != 0)
                        {
                            strBody.Append(buffer.ToString() + "\r\n");
                        }
                    }
                }
            }
            if (PrintCardConfig.ShopPayPerItem[6] == true)
            {
                // Only the first count entry is reported, even when listOrder holds several lines.
                strBody.Append("总 次 数:" + AddBlank("" + listCount[0].TotalCount));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[7] == true)
            {
                // The used count is derived as TotalCount minus OverCount; for example, 10 total
                // and 3 remaining prints 7 used.
                strBody.Append("已用次数:" + AddBlank("" + (listCount[0].TotalCount - listCount[0].OverCount)));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[8] == true)
            {
                strBody.Append("剩余次数:" + AddBlank("" + listCount[0].OverCount));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[9] == true)
            {
                strBody.Append("操作日期:" + AddBlank(order.CreateTime.ToString("yyyy-MM-dd")));
            }

            // Unlike PrintOrder, this always adds two line breaks before the advertisement,
            // whatever the last field ended with.
            strBody.Append("\r\n\r\n");
            sign = 0;
            if (PrintCardConfig.ShopPayPerItem[10] == true)
            {
                strBody.Append(PrintCardConfig.PayPerAD);
            }

            return Print(strBody.ToString());
        }

        /// <summary>
        /// Prints a fixed card-change receipt with old card, new card and today's date; no
        /// configuration flags are consulted. It appends PrintCardConfig.RegAD at the end.
        /// </summary>
        public int PrintChangeCard(ModelMemCard MemInfo, string newCard, string newPwd)
        {
            StringBuilder strBody = new StringBuilder();
            int sign = 0;
            strBody.Append("###会员换卡###\r\n\r\n");
            strBody.Append("旧卡号:" + AddBlank(MemInfo.CardID));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
            {
                strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
            }
            else
            {
                strBody.Append("\r\n");
            }
            strBody.Append("新卡号:" + AddBlank(newCard));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
            {
                strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
            }
            else
            {
                strBody.Append("\r\n");
            }
            strBody.Append("操作日期:" + AddBlank(DateTime.Now.ToString("yyyy-MM-dd")));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
            {
                strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
            }
            else
            {
                strBody.Append("\r\n");
            }
            // In double-column mode sign is 3 here, the date was followed by a tab, and (3+1)%2 ==
            // 0 adds two breaks. In single-column mode sign stays 0 and one break is added after
            // the date's own break. Either way a blank line comes before the advertisement.
            if (((sign + 1) % 2) == 0)
            {
                strBody.Append("\r\n\r\n");
            }
            else
            {
                strBody.Append("\r\n");
            }
            strBody.Append(PrintCardConfig.RegAD);
            return Print(strBody.ToString());
        }

        /// <summary>
        /// Builds the registration receipt from PrintCardConfig.RegItem flags. Indices 0–4 are
        /// member fields, 5–7 are birthday, expiry and date, 8 is the advertisement and 9 is the
        /// header.
        /// </summary>
        public int PrintRegister(ModelMemCard memInfo)
        {
            StringBuilder strBody = new StringBuilder();
            int sign = 0;

            // Unlike the order receipts, RegItem flags are tested directly as booleans.
            if (PrintCardConfig.RegItem[9])
            {
                strBody.Append("###会员信息###\r\n\r\n");
            }

            if (PrintCardConfig.RegItem[0])
            {
                strBody.Append("会员卡号:" + AddBlank(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[1])
            {
                strBody.Append("会员姓名:" + AddBlank(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[2])
            {
                strBody.Append("会员类别:" + AddBlank(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[3])
            {
                strBody.Append("当前余额:" + AddBlank(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign + 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[4])
            {
                strBody.Append("当前积分:" + AddBlank(memInfo.Point.ToString()));
            }

            strBody.Append("\r\n\r\n");
            sign = 0;
            if (PrintCardConfig.RegItem[5])
            {
                // The birthday is printed without AddBlank, so its width depends only on the
                // formatted date.
                strBody.Append("会员生日:" + memInfo.Birthday.ToString("yyyy-MM-dd"));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[6])
            {
                // IsPast equal to 0 prints the permanent-validity text in place of a date; any
                // other value prints PastTime as yyyy-MM-dd.
                strBody.Append("过期时间:" + AddBlank(memInfo.IsPast == 0 ? "永久有效" : memInfo.PastTime.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign + 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[7])
            {
                strBody.Append("操作日期:" + AddBlank(DateTime.Now.ToString("yyyy-MM-dd")));
            }
            // The section break before the advertisement is fixed at two line breaks.
            strBody.Append("\r\n\r\n");
            if (PrintCardConfig.RegItem[8])
            {
                strBody.Append(PrintCardConfig.RegAD);
            }

            return Print(strBody.ToString());
        }

        /// <summary>
        /// Builds the top-up receipt from raw values instead of a member model, using
        /// PrintCardConfig.RechargeItem flags: 0–4 member fields, 5–8 amounts and date, 9
        /// advertisement, 10 header.
        /// </summary>
        public int PrintRecharge(string cardId, string name, decimal historyMonet, decimal inMoney, decimal giftMoney, decimal curMoney, int point, string level, string time)
        {
            StringBuilder strBody = new StringBuilder();
            int sign = 0;
            if (PrintCardConfig.RechargeItem[10])
            {
                strBody.Append("*******充值信息*******\r\n\r\n");
            }
            if (PrintCardConfig.RechargeItem[0])
            {
                strBody.Append("会员卡号:" + AddBlank(cardId));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RechargeItem[1])
            {
                strBody.Append("会员姓名:" + AddBlank(name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RechargeItem[2])
            {
                strBody.Append("会员类别:" + AddBlank(level));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RechargeItem[3])
            {
                // The balance is computed from the arguments rather than read from a model. A
                // history of 200.00 with 100.00 paid in and 20.00 given prints 320.00.
                strBody.Append("当前余额:" + AddBlank((historyMonet + inMoney + giftMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign + 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RechargeItem[4])
            {
                strBody.Append("会员积分:" + AddBlank(point.ToString()));
            }

            strBody.Append("\r\n\r\n");
            sign = 0;
            if (PrintCardConfig.RechargeItem[5])
            {
                // The amount paid in is printed alone; the gift amount and the combined total
                // follow as separate fields.
                strBody.Append("充值金额:" + AddBlank((inMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RechargeItem[6])
            {
                strBody.Append("赠送总额:" + AddBlank((giftMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RechargeItem[7])
            {
                // The total top-up is inMoney plus giftMoney, for example 100.00 + 20.00 = 120.00.
                strBody.Append("合计充值:" + AddBlank((inMoney + giftMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign + 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.RechargeItem[8])
            {
                strBody.Append("操作日期:" + AddBlank(DateTime.Now.ToString("yyyy-MM-dd")));
            }

            strBody.Append("\r\n\r\n");
            if (PrintCardConfig.RechargeItem[9])
            {
                strBody.Append(PrintCardConfig.RecAD);
            }

            return Print(strBody.ToString());
        }

        /// <summary>
        /// Builds the count top-up receipt from PrintCardConfig.PayPerRechargeItem flags. Item
        /// names come from every entry in listCount, while total, remaining and date come from
        /// listCount[0] only.
        /// </summary>
        public int PrintPayPerRecharge(List<TempCountInfo> listCount, ModelMemCard memInfo)
        {
            if (memInfo == null)
            {
                return 0;
            }
            StringBuilder strBody = new StringBuilder();
            int sign = 0;
            if (PrintCardConfig.PayPerRechargeItem[10] == true)
            {
                strBody.Append("*******会员充次*******\r\n\r\n");
            }

            if (PrintCardConfig.PayPerRechargeItem[0] == true)
            {
                strBody.Append("会员卡号:" + AddBlank(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[1] == true)
            {
                strBody.Append("会员姓名:" + AddBlank(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[2] == true)
            {
                strBody.Append("会员类别:" + AddBlank(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[3] == true)
            {
                strBody.Append("当前余额:" + AddBlank(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[4] == true)
            {
                strBody.Append("当前积分:" + AddBlank("" + memInfo.Point));
            }

            strBody.Append("\r\n\r\n");
            sign = 0;
            // Resetting sign starts the item section's column pairing afresh.
            if (PrintCardConfig.PayPerRechargeItem[5] == true)
            {
                // Enumerating listCount requires it to be non-null whenever PayPerRechargeItem[5]
                // is set.
                foreach (var item in listCount)
                {
                    // Unlike PrintPayPer, double-column mode prints every entry here, and each one
                    // advances sign.
                    if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    {
                        strBody.Append("充次项目:" + AddBlank(item.CountInfo.Msg));
                        strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                    }
                    else
                    {
                        // Single-column entries use the same 20-unit wrapping as PrintPayPer,
                        // starting from a 9-unit label.
                        string source = "充次项目:" + item.CountInfo.Msg;
                        int iCount = 0;
                        StringBuilder buffer = new StringBuilder();
                        foreach (char chars in source)
                        {
                            switch (PrintCardNativeRD.AdjustStringLength(chars.ToString()))
                            {
                                case 1:
                                    if (iCount == 10 * 2)
                                    {
                                        strBody.Append(buffer.ToString() + "\r\n");
                                        iCount = 0;
                                        buffer = new StringBuilder();
                                    }
                                    buffer.Append(chars);
                                    iCount += 1;
                                    continue;
                                case 2:
                                    if (iCount >= 9 * 2)
                                    {
                                        strBody.Append(buffer.ToString() + "\r\n");
                                        iCount = 0;
                                        buffer = new StringBuilder();
                                    }
                                    buffer.Append(chars);
                                    iCount += 2;
                                    continue;
                                default:
                                    continue;
                            }
                        }
                        if (iCount != 0)
                        {
                            strBody.Append(buffer.ToString() + "\r\n");
                        }
                    }
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[6] == true)
            {
                // Only the first entry's counts are printed, even when several items were listed
                // above.
                strBody.Append("总 次 数:" + AddBlank("" + listCount[0].CountInfo.TotalCount));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[7] == true)
            {
                strBody.Append("剩余次数:" + AddBlank("" + listCount[0].CountInfo.OverCount));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[8] == true)
            {
                // The date is the first entry's CreateTime, not the current time used by most
                // other receipts.
                strBody.Append("操作日期:" + AddBlank(listCount[0].CountInfo.CreateTime.ToString("yyyy-MM-dd")));
            }

            strBody.Append("\r\n\r\n");
            if (PrintCardConfig.PayPerRechargeItem[9] == true)
            {
                strBody.Append(PrintCardConfig.PayPerRechargeAD);
            }

            return Print(strBody.ToString());
        }

        /// <summary>
        /// Takes a card in, clears track two by committing empty data, signals through
        /// LEDBuzzerControl and ejects the card. Only the two track commands can produce -10; after
        /// them the method returns 0.
        /// </summary>
        public int PrintCardRecycle()
        {
            int m_hCom = 0;
            StringBuilder strBody;
            byte[] ledBuffer;

            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            m_hCom = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (m_hCom == 0) return -1;

            // The empty StringBuilder has length 0, so the staged track-two data is empty.
            strBody = new StringBuilder("");
            //进卡
            PrintCardNativeRD.CardInOver(m_hCom, 3);
            //清空第二条磁道
            if (PrintCardNativeRD.JISSecondTrackDataSetting(m_hCom, strBody, strBody.Length, 3) != 32)
            {
                PrintCardNativeRD.CommClose(m_hCom);
                return -10;
            }
            // The commit uses 10 as its final argument, where BuildMemberCar uses 3.
            if (PrintCardNativeRD.MagneticStripeWrite(m_hCom, 2, 10) != 32)
            {
                PrintCardNativeRD.CommClose(m_hCom);
                return -10;
            }
            // Only the first of the three bytes is set; the rest stay 0. The LEDBuzzerControl
            // result is not examined.
            ledBuffer = new byte[3];
            ledBuffer[0] = 50;
            PrintCardNativeRD.LEDBuzzerControl(m_hCom, ledBuffer, 1000);
            // ExitCard opens and closes its own connection with the same settings before this
            // method's handle is closed, and its return value is discarded.
            ExitCard();
            PrintCardNativeRD.CommClose(m_hCom);
            return 0;
        }

        /// <summary>
        /// Builds the points-exchange receipt from PrintCardConfig.CastItem flags. Fields pair into
        /// columns whenever IsHorizontal is set, without checking IsPrintDoubleColumn as the other
        /// receipts do.
        /// </summary>
        public int PrintCash(ModelMemCard memInfo, List<ModelExchangLog> exchangList)
        {
            StringBuilder strBody = new StringBuilder();
            int sign = 0;
            if (PrintCardConfig.CastItem[10] == true)
            {
                strBody.Append("*******积分兑换*******\r\n\r\n");
            }

            if (PrintCardConfig.CastItem[0] == true)
            {
                strBody.Append("会员卡号:" + AddBlank(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.CastItem[1] == true)
            {
                strBody.Append("会员姓名:" + AddBlank(memInfo.Name));
                if (PrintCardConfig.IsHorizontal)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.CastItem[2] == true)
            {
                strBody.Append("会员类别:" + AddBlank(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.CastItem[3] == true)
            {
                strBody.Append("当前余额:" + AddBlank(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.CastItem[4] == true)
            {
                strBody.Append("会员积分:" + AddBlank("" + memInfo.Point));
            }

            strBody.Append("\r\n\r\n");
            sign = 0;
            // The gift fields print one combined line rather than one line per exchange entry.
            string goodsName = string.Empty;
            int number = 0;
            int point = 0;
            // Totals are summed across exchangList, which must be non-null. Entries A (2 items,
            // 100 points) and B (1 item, 50 points) give the name "A、B、" with a trailing
            // separator, a quantity of 3 and 150 points.
            foreach (ModelExchangLog item in exchangList)
            {
                goodsName += item.GoodsName + "、";
                number += item.Number;
                point += item.Point;
            }

            if (PrintCardConfig.CastItem[5] == true)
            {
                // The combined name passes through AddBlank, which never truncates, so many gift
                // names produce one long field.
                strBody.Append("礼品名称:" + AddBlank(goodsName));
                if (PrintCardConfig.IsHorizontal)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.CastItem[6] == true)
            {
                strBody.Append("礼品数量:" + AddBlank(number.ToString()));
                if (PrintCardConfig.IsHorizontal)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.CastItem[7] == true)
            {
                strBody.Append("所需积分:" + AddBlank(point.ToString()));
                if (PrintCardConfig.IsHorizontal)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.CastItem[8] == true)
            {
                strBody.Append("操作日期:" + AddBlank(DateTime.Now.ToString("yyyy-MM-dd")));
            }
            strBody.Append("\r\n\r\n");
            if (PrintCardConfig.CastItem[9] == true)
            {
                strBody.Append(PrintCardConfig.CastAD);
            }
            return Print(strBody.ToString());
        }

        /// <summary>
        /// Queries device status into a StringBuilder and maps the text to a code: "000000" gives
        /// -2, "100000" or "000100" gives 0, and any other text or a non-32 result gives -10.
        /// </summary>
        public int CardState()
        {
            int m_hCom = 0;
            StringBuilder strBody;

            PrintCardNativeRD.COM_Number = 100;
            PrintCardNativeRD.Baud_Rate = 0;
            m_hCom = PrintCardNativeRD.CommOpen(PrintCardNativeRD.COM_Number, PrintCardNativeRD.Baud_Rate);
            if (m_hCom == 0) return -1;
            strBody = new StringBuilder();
            // The port is closed right after the query, so the string comparisons below work on
            // text already copied into strBody.
            int rst = PrintCardNativeRD.RequestStatus(m_hCom, strBody, 5);
            PrintCardNativeRD.CommClose(m_hCom);
            if (rst != 32)
            {
                return -10;
            }
            string strRes = string.Empty;
            if ((strRes = strBody.ToString()) == null)
            {
                return -10;
            }
            // The comparisons are exact and case-sensitive, so text with extra characters falls
            // through to -10.
            if (String.Equals("000000", strRes))
            {
                return -2;
            }
            if (String.Equals("100000", strRes))
            {
                return 0;
            }
            if (String.Equals("000100", strRes))
            {
                return 0;
            }
            return -10;
        }

        /// <summary>
        /// Builds the stored-value deduction receipt from PrintCardConfig.SubMoneyItem flags: 0–4
        /// member fields, 5 amount, 6 date, 7 advertisement, 8 header. Unlike the other receipts,
        /// points here take part in column pairing.
        /// </summary>
        public int PrintSubMoney(ModelMemCard memInfo, decimal Money)
        {
            StringBuilder strBody = new StringBuilder();
            int sign = 0;
            if (PrintCardConfig.SubMoneyItem[8])
            {
                strBody.Append("###储值卡扣款###\r\n\r\n");
            }

            if (PrintCardConfig.SubMoneyItem[0])
            {
                strBody.Append("会员卡号:" + AddBlank(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.SubMoneyItem[1])
            {
                strBody.Append("会员姓名:" + AddBlank(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.SubMoneyItem[2])
            {
                strBody.Append("会员类别:" + AddBlank(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.SubMoneyItem[3])
            {
                strBody.Append("当前余额:" + AddBlank(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.SubMoneyItem[4])
            {
                strBody.Append("当前积分:" + AddBlank(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            // An odd sign means the last field ended with a tab, so two breaks are added; an even
            // sign means it ended with a line break, so one is added. With five fields sign is 5
            // and two breaks follow, while four fields give sign 4 and one break.
            if (((sign + 1) % 2) == 0)
            {
                strBody.Append("\r\n\r\n");
            }
            else
            {
                strBody.Append("\r\n");
            }
            sign = 0;
            if (PrintCardConfig.SubMoneyItem[5])
            {
                // The deducted amount is printed without AddBlank padding.
                strBody.Append("扣款金额:" + Money.ToString("0.00"));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            if (PrintCardConfig.SubMoneyItem[6])
            {
                strBody.Append("操作日期:" + AddBlank(DateTime.Now.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    strBody.Append(((sign += 1) % 2) == 0 ? "\r\n" : "\t");
                }
                else
                {
                    strBody.Append("\r\n");
                }
            }
            // The same parity rule closes the second block, so the advertisement always starts
            // after a blank line.
            if (((sign + 1) % 2) == 0)
            {
                strBody.Append("\r\n\r\n");
            }
            else
            {
                strBody.Append("\r\n");
            }
            if (PrintCardConfig.SubMoneyItem[7])
            {
                strBody.Append(PrintCardConfig.SubMoneyAD);
            }

            return Print(strBody.ToString());
        }
        #endregion
    }
}
