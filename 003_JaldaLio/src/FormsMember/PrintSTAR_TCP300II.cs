/*
 * Drives a card printer through StarCardPrinterDriver: it prints receipts onto member cards,
 * writes and reads a card track, and takes in or ejects cards. Every device method except
 * CardState opens the port, runs one or more driver commands and closes the port again. Most of
 * them first call CardState to check the card. Driver results become small codes: 0 for success,
 * -1 for an open failure or StatusFailed, -2 for two CardState status strings, and -10 otherwise.
 * The receipt builders gather the items that PrintCardConfig switches on, pad the values with
 * AdjustNumberPosition, lay them out in one or two columns and hand the text to Print. Every call
 * overwrites the shared fields m_ret and m_LongCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;
using System.Drawing;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// Implements IPrintCardOpera for this printer with no constructor. Its only state is the two
    /// driver scratch fields and two layout settings, so any instance behaves the same as any other
    /// apart from the last driver result it holds.
    /// </summary>
    public class PrintSTAR_TCP300II : IPrintCardOpera
    {
        /// <summary>
        /// Threshold for RequestStatus and Read results. A value at or above it counts as an error.
        /// A value below it is accepted even when non-zero, so for those two calls only results
        /// from this value upward fail.
        /// </summary>
        private const int StatusErrorBase = 36864;
        /// <summary>
        /// The one error value that maps to -1. Any other failing driver result maps to -10, so
        /// callers can tell this status apart from every other error.
        /// </summary>
        private const int StatusFailed = 36992;

        /// <summary>
        /// Holds the latest driver or CardState result. Each step of a method stores into it before
        /// testing it. CardState also writes the raw RequestStatus value here before the caller
        /// overwrites it with CardState's own code.
        /// </summary>
        private int m_ret;
        /// <summary>
        /// Passed by ref to every driver call and refreshed by each one. Nothing in this class
        /// reads the value afterwards.
        /// </summary>
        private int m_LongCount;     //读或写的字节数  

        /// <summary>
        /// Put after the first item of a two-column row. The second item of the row gets a line
        /// break instead.
        /// </summary>
        private readonly string space = " ";
        /// <summary>
        /// Width, in AdjustStringLength units, that AdjustNumberPosition pads values up to. Longer
        /// values are left as they are.
        /// </summary>
        private int maxChar = 5;

        //打印测试信息
        public int TestPrint()
        {
            // Sample print at the fixed position X=30, Y=50.
            return TestPrint(30, 50);
        }
        public int TestPrint(int X, int Y)
        {
            string pStr = string.Empty;
            // The sample text is the same in both branches. Orientation only changes the first
            // argument that TestPrint(X, Y, content) passes to SettingPrintChar.
            if (PrintCardConfig.IsHorizontal)
            {
                pStr = "会员管理系统\r\n--------------------\r\n消费:￥100.00\r\n余额: ￥500.00\r\n日期:" + DateTime.Now.ToString("yyyy年MM月dd日") + "\r\n时间:" + DateTime.Now.ToString("HH:mm:ss") + "\r\n--------------------\r\nTCP 300II\r\n类别:磁卡[薄卡]\r\n特性:有驱\r\n密码:12个'F'\r\n--------------------";
            }
            else
            {
                pStr = "会员管理系统\r\n--------------------\r\n消费:￥100.00\r\n余额: ￥500.00\r\n日期:" + DateTime.Now.ToString("yyyy年MM月dd日") + "\r\n时间:" + DateTime.Now.ToString("HH:mm:ss") + "\r\n--------------------\r\nTCP 300II\r\n类别:磁卡[薄卡]\r\n特性:有驱\r\n密码:12个'F'\r\n--------------------";
            }
            // Hands the sample text to the three-argument overload, which does the device work.
            return TestPrint(X, Y, pStr);
        }
        /// <summary>
        /// Prints any text at a given position without calling CardState, so it sends the job
        /// without checking the card first. The steps are: clear the print buffer, send the text,
        /// then run the print-and-discharge command. The port is closed on every path after it
        /// opened.
        /// </summary>
        public int TestPrint(int X, int Y, string content)
        {
            // Opens the port with fixed settings. Only -1 is treated as an open failure; any other
            // result lets the job go on.
            m_ret = StarCardPrinterDriver.OpenCom(StarCardPrinterDriver.bComId, 8, 1, 0, 9600);
            // The do/while(false) body runs exactly once. Each failing step closes the port and
            // returns from inside it, so the final return is reached only when every checked step
            // passed.
            do
            {
                // Returns before CloseCom because the port did not open.
                if (m_ret == -1)
                {
                    return -1;
                }
                // The buffer-clear command must succeed before any text is sent. A non-zero result
                // ends the job without printing.
                m_ret = StarCardPrinterDriver.ClrPrtExpBuf(ref m_LongCount, StarCardPrinterDriver.waitTime);
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    // Maps the failure. For example, a result equal to StatusFailed gives -1, and
                    // any other non-zero value such as 1 gives -10.
                    return m_ret == StatusFailed ? -1 : -10;
                }
                // Sends 1 for horizontal layout and 0 otherwise, with X and Y passed through
                // unchanged as the text origin.
                m_ret = StarCardPrinterDriver.SettingPrintChar(PrintCardConfig.IsHorizontal ? 1 : 0, X, Y, content, ref m_LongCount, StarCardPrinterDriver.waitTime);
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret == StatusFailed ? -1 : -10;
                }
                // The method's return value depends only on the steps before this one. The
                // discharge status is left in m_ret and the method returns 0.
                m_ret = StarCardPrinterDriver.ErasePrintDischarge300(1, ref m_LongCount, StarCardPrinterDriver.waitTime);
                StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
            } while (false);
            return 0;
        }

        //打印
        public int Print(string pstr)
        {
            // Prints receipt text at PrintCardConfig.PrintPoint. Unlike TestPrint it checks the
            // card with CardState between opening the port and clearing the buffer. Every receipt
            // builder in this class ends by calling this method, so they all share its return
            // codes.
            m_ret = StarCardPrinterDriver.OpenCom(StarCardPrinterDriver.bComId, 8, 1, 0, 9600);
            do
            {
                if (m_ret == -1)
                {
                    return -1;
                }
                // CardState needs the port already open, which is why it runs after OpenCom. Its
                // code (-2, -1 or -10) is returned unchanged after the port is closed.
                m_ret = CardState();
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret;
                }
                // From here the sequence matches TestPrint: clear the buffer, send the text,
                // discharge.
                m_ret = StarCardPrinterDriver.ClrPrtExpBuf(ref m_LongCount, StarCardPrinterDriver.waitTime);
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret == StatusFailed ? -1 : -10;
                }
                // Orientation and position come from the shared print settings rather than from
                // parameters.
                m_ret = StarCardPrinterDriver.SettingPrintChar(PrintCardConfig.IsHorizontal ? 1 : 0, PrintCardConfig.PrintPoint.X, PrintCardConfig.PrintPoint.Y, pstr, ref m_LongCount, StarCardPrinterDriver.waitTime);
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret == StatusFailed ? -1 : -10;
                }
                // As in TestPrint, this result is not used in the return value. A job that got
                // this far returns 0.
                m_ret = StarCardPrinterDriver.ErasePrintDischarge300(1, ref m_LongCount, StarCardPrinterDriver.waitTime);
                StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
            } while (false);
            return 0;
        }

        //读卡机收卡
        public int InCard()
        {
            // Checks the card, then runs CardRearSide. The port is closed before the result is
            // tested, so it is closed on every path after a successful open.
            m_ret = StarCardPrinterDriver.OpenCom(StarCardPrinterDriver.bComId, 8, 1, 0, 9600);
            do
            {
                if (m_ret == -1)
                {
                    return -1;
                }
                m_ret = CardState();
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret;
                }
                // The single device command of this method. Its result alone decides between 0, -1
                // and -10.
                m_ret = StarCardPrinterDriver.CardRearSide(ref m_LongCount, StarCardPrinterDriver.waitTime);
                StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                if (m_ret != 0)
                {
                    return m_ret == StatusFailed ? -1 : -10;
                }
            } while (false);
            return 0;
        }

        //读卡机出卡
        public int ExitCard()
        {
            // Same open, check and close pattern as InCard, but the one command is DischargeCard
            // with argument 1.
            m_ret = StarCardPrinterDriver.OpenCom(StarCardPrinterDriver.bComId, 8, 1, 0, 9600);
            do
            {
                if (m_ret == -1)
                {
                    return -1;
                }
                m_ret = CardState();
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret;
                }
                // The discharge result decides the return code once the port has been closed.
                m_ret = StarCardPrinterDriver.DischargeCard(1, ref m_LongCount, StarCardPrinterDriver.waitTime);
                StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                if (m_ret != 0)
                {
                    return m_ret == StatusFailed ? -1 : -10;
                }
            } while (false);
            return 0;
        }

        //写入卡信息
        public int BuildMemberCar(string cardID)
        {
            // Writes cardID into the track buffer with SettingTrackBuf and then calls WriteTrack.
            // It returns 0 only if both succeed. CardState runs first, so a card state that maps
            // to -2 stops the write before anything is sent.
            byte[] b;
            StringBuilder strData;
            int length;
            m_ret = StarCardPrinterDriver.OpenCom(StarCardPrinterDriver.bComId, 8, 1, 0, 9600);
            do
            {
                if (m_ret == -1)
                {
                    return -1;
                }
                m_ret = CardState();
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret;
                }
                // Round-trips cardID through ASCII, so any non-ASCII character becomes '?'. For
                // example, "A1中" becomes "A1?", and length is then 3, the character count. A null
                // cardID throws here.
                b = Encoding.ASCII.GetBytes(cardID);
                strData = new StringBuilder(Encoding.ASCII.GetString(b));
                length = strData.Length;
                // The buffer is filled first. WriteTrack runs only if this returns 0, so a
                // rejected buffer never leads to a write.
                m_ret = StarCardPrinterDriver.SettingTrackBuf('9', strData, length, ref m_LongCount, StarCardPrinterDriver.waitTime);
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret == StatusFailed ? -1 : -10;
                }
                // Performs the write from the buffer filled above. The port is closed before the
                // result is mapped.
                m_ret = StarCardPrinterDriver.WriteTrack('1', 2, ref m_LongCount, StarCardPrinterDriver.waitTime);
                StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                if (m_ret != 0)
                {
                    return m_ret == StatusFailed ? -1 : -10;
                }
            } while (false);
            return 0;
        }

        //读卡测试
        public int BuildMemberTest()
        {
            // Reads from the card into a scratch buffer and reports only success or failure. The
            // data read is dropped; VerifyAndReadPrintCard does the same read and returns the
            // data.
            byte[] b;
            m_ret = StarCardPrinterDriver.OpenCom(StarCardPrinterDriver.bComId, 8, 1, 0, 9600);
            do
            {
                if (m_ret == -1)
                {
                    return -1;
                }
                m_ret = CardState();
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret;
                }
                // Encoding a 256-character array of '\0' gives a 256-byte zero buffer for the
                // driver to fill.
                b = Encoding.ASCII.GetBytes(new char[256]);
                m_ret = StarCardPrinterDriver.Read('"', b, ref m_LongCount, StarCardPrinterDriver.waitTime);
                StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                // Uses the StatusErrorBase threshold instead of a non-zero test. For example, a
                // Read result of 5 counts as success.
                if (m_ret >= StatusErrorBase)
                {
                    return m_ret == StatusFailed ? -1 : -10;
                }
            } while (false);
            return 0;
        }

        //读卡测试
        public string VerifyAndReadPrintCard()
        {
            // Same read as BuildMemberTest, but returns a string. Failures come back as the codes
            // "-1", "-2" or "-10" in text form; success returns the decoded buffer.
            byte[] b;
            m_ret = StarCardPrinterDriver.OpenCom(StarCardPrinterDriver.bComId, 8, 1, 0, 9600);
            do
            {
                if (m_ret == -1)
                {
                    // Codes are returned as strings because the method's result type is the card
                    // data string.
                    return "-1";
                }
                m_ret = CardState();
                if (m_ret != 0)
                {
                    StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                    return m_ret.ToString();
                }
                // Fresh 256-byte zero buffer. Any bytes the driver leaves untouched stay '\0'.
                b = Encoding.ASCII.GetBytes(new char[256]);
                m_ret = StarCardPrinterDriver.Read('"', b, ref m_LongCount, StarCardPrinterDriver.waitTime);
                StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
                // Same threshold rule as BuildMemberTest: results below StatusErrorBase count as
                // success.
                if (m_ret >= StatusErrorBase)
                {
                    return m_ret == StatusFailed ? "-1" : "-10";
                }
            } while (false);
            // Decodes the whole 256-byte buffer, so the string is always 256 characters long.
            // Unfilled bytes become '\0' characters and bytes above 127 become '?'. Callers must
            // trim the result.
            return Encoding.ASCII.GetString(b);
        }

        /// <summary>
        /// Builds the consumption receipt and prints it. A null memInfo returns 0 without any
        /// device work. order must be non-null whenever any of items 5 to 9 is switched on.
        /// listOrder only decides which header is used, with [11] switching the header on.
        /// </summary>
        public int PrintOrder(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, ModelMemCard memInfo, string payInfo)
        {
            if (memInfo == null)
            {
                return 0;
            }
            // Counts items placed in the current two-column group. It rises only in horizontal
            // double-column mode, so in single-column mode it stays 0 until the closing step.
            int lineNum = 0;
            StringBuilder pstr = new StringBuilder();
            // A null listOrder selects the quick-consumption header; any list, even an empty one,
            // selects the product header.
            if (listOrder == null)
            {
                if (PrintCardConfig.ShopItem[11])
                {
                    pstr.Append("###快速消费###" + "\r\n\r\n");
                }
            }
            else
            {
                if (PrintCardConfig.ShopItem[11])
                {
                    pstr.Append("###商品消费###" + "\r\n\r\n");
                }
            }
            // Each enabled item appends its label, the value padded to maxChar, and a separator.
            // Items that are switched off leave no gap and do not advance the column pairing.
            if (PrintCardConfig.ShopItem[0])
            {
                pstr.Append("会员卡号:" + AdjustNumberPosition(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    // Pairs items two per row. The first item makes lineNum 1 and adds a space;
                    // the second makes it 2 and adds "\r\n". A third item then starts a new row.
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[1])
            {
                pstr.Append("会员姓名:" + AdjustNumberPosition(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[2])
            {
                // Looks up the level record by LevelID on every print and uses its LevelName
                // directly. A missing record would throw here.
                pstr.Append("会员类别:" + AdjustNumberPosition(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[3])
            {
                // The balance is printed with two decimals, for example 500 becomes "500.00"
                // before padding.
                pstr.Append("当前余额:" + AdjustNumberPosition(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[4])
            {
                pstr.Append("当前积分:" + AdjustNumberPosition(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            // Closes the member group. In double column with 3 items, lineNum goes 3 to 4 (even),
            // so "\r\n\r\n" ends the open row and adds a blank line. With 2 items it goes to 3
            // (odd) and one "\r\n" adds the blank line. In single column it goes 0 to 1, so one
            // "\r\n" follows the last item's own break.
            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");
            // Restarts pairing so the order group's first item begins its own row.
            lineNum = 0;

            if (PrintCardConfig.ShopItem[5])
            {
                // The order total as stored on the order record, printed with two decimals.
                pstr.Append("本次消费:" + AdjustNumberPosition(order.TotalMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[6])
            {
                pstr.Append("本次积分:" + AdjustNumberPosition(order.GavePoint.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[7])
            {
                // The discount is derived as TotalMoney minus DiscountMoney. For example, 100 - 90
                // prints "10.00".
                pstr.Append("优惠金额:" + AdjustNumberPosition((order.TotalMoney - order.DiscountMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[8])
            {
                // DiscountMoney itself is printed as the amount actually paid, 90.00 in the
                // example above.
                pstr.Append("实际支付:" + AdjustNumberPosition(order.DiscountMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopItem[9])
            {
                pstr.Append("操作日期:" + AdjustNumberPosition(order.CreateTime.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            // Same closing rule as the member group: an even count after increment means a row is
            // still open and needs two breaks.
            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");
            // The shop advert text is appended as-is, with no padding or wrapping.
            if (PrintCardConfig.ShopItem[10])
            {
                pstr.Append(PrintCardConfig.ShopAD);
            }
            // Print adds the card check and device steps and supplies the return code.
            return Print(pstr.ToString());
        }
        /// <summary>
        /// Right-pads a value with spaces until its AdjustStringLength count reaches maxChar. For
        /// example, "12" with count 2 gets 3 spaces and becomes "12   ". A value whose count is 5
        /// or more is returned unchanged.
        /// </summary>
        string AdjustNumberPosition(string pstr)
        {
            // The count comes from PrintCardNativeRD.AdjustStringLength, not from string.Length.
            // The wrapping loops in this class treat its result as 1 or 2 per character.
            int cnum = PrintCardNativeRD.AdjustStringLength(pstr);
            if (cnum == maxChar)
            {
                return pstr;
            }
            if (cnum < maxChar)
            {
                // Adds exactly maxChar - cnum spaces, so the padded count equals maxChar.
                for (int spacenum = 0; spacenum < maxChar - cnum; spacenum++)
                {
                    pstr += " ";
                }
            }
            return pstr;
        }

        /// <summary>
        /// Change-card receipt with no config switches: the old card, new card and date are always
        /// printed, and RegAD always follows. MemInfo must be non-null.
        /// </summary>
        public int PrintChangeCard(ModelMemCard MemInfo, string newCard, string newPwd)
        {
            StringBuilder pstr = new StringBuilder();
            int lineNum = 0;
            pstr.Append("###会员换卡###" + "\r\n\r\n");
            pstr.Append("旧卡号:" + AdjustNumberPosition(MemInfo.CardID));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
            {
                // In this receipt a tab rather than the space field separates the two items of a
                // row.
                pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : "\t");
            }
            else
            {
                pstr.Append("\r\n");
            }
            pstr.Append("新卡号:" + AdjustNumberPosition(newCard));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
            {
                pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : "\t");
            }
            else
            {
                pstr.Append("\r\n");
            }
            pstr.Append("操作日期:" + AdjustNumberPosition(DateTime.Now.ToString("yyyy-MM-dd")));
            if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
            {
                pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : "\t");
            }
            else
            {
                pstr.Append("\r\n");
            }
            // Three items in double column leave lineNum at 3. It goes to 4 here, giving
            // "\r\n\r\n" to close the open row.
            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");
            // The registration advert ends this receipt unconditionally.
            pstr.Append(PrintCardConfig.RegAD);
            return Print(pstr.ToString());
        }

        /// <summary>
        /// Registration receipt driven by RegItem: [0] to [4] are the member group, [5] to [7] the
        /// second group, [8] the advert and [9] the header. memInfo is not null-checked and must be
        /// supplied.
        /// </summary>
        public int PrintRegister(ModelMemCard memInfo)
        {
            StringBuilder pstr = new StringBuilder();
            int lineNum = 0;
            if (PrintCardConfig.RegItem[9])
            {
                pstr.Append("###会员信息###" + "\r\n\r\n");
            }
            if (PrintCardConfig.RegItem[0])
            {
                pstr.Append("会员卡号:" + AdjustNumberPosition(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[1])
            {
                pstr.Append("会员姓名:" + AdjustNumberPosition(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[2])
            {
                // Performs the same level lookup as the other receipts; LevelID must resolve to a
                // record.
                pstr.Append("会员类别:" + AdjustNumberPosition(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[3])
            {
                pstr.Append("当前余额:" + AdjustNumberPosition(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[4])
            {
                pstr.Append("当前积分:" + AdjustNumberPosition(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            // Same closing rule as in PrintOrder, then lineNum is reset for the second group.
            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");
            lineNum = 0;

            if (PrintCardConfig.RegItem[5])
            {
                // The birthday is printed without padding, unlike the other values.
                pstr.Append("会员生日:" + memInfo.Birthday.ToString("yyyy-MM-dd"));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[6])
            {
                // IsPast equal to 0 prints the fixed permanent-validity text in place of PastTime.
                // Both forms are padded.
                pstr.Append("过期时间:" + (memInfo.IsPast == 0 ? AdjustNumberPosition("永久有效") : AdjustNumberPosition(memInfo.PastTime.ToString("yyyy-MM-dd"))));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.RegItem[7])
            {
                // Uses the current time rather than any stored date.
                pstr.Append("操作日期:" + AdjustNumberPosition(DateTime.Now.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");
            // The registration advert is appended only when RegItem[8] is set.
            if (PrintCardConfig.RegItem[8])
            { 
                pstr.Append(PrintCardConfig.RegAD);
            }
            return Print(pstr.ToString());
        }

        /// <summary>
        /// Recharge receipt built from values passed in, with no model or level lookup.
        /// RechargeItem [0] to [4] form the member group, [5] to [8] the amounts and date, [9] the
        /// advert and [10] the header. Separators here use Environment.NewLine.
        /// </summary>
        public int PrintRecharge(string cardId, string name, decimal historyMonet, decimal inMoney, decimal giftMoney, decimal curMoney, int point, string level, string time)
        {
            StringBuilder pstr = new StringBuilder();
            int lineNum = 0;

            if (PrintCardConfig.RechargeItem[10])
            {
                pstr.Append("*******充值信息*******" + "\r\n\r\n");
            }
            if (PrintCardConfig.RechargeItem[0])
            {
                // cardId is padded like every other value.
                pstr.Append("会员卡号:" + AdjustNumberPosition(cardId));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.RechargeItem[1])
            {
                pstr.Append("会员姓名:" + AdjustNumberPosition(name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.RechargeItem[2])
            {
                pstr.Append("会员类别:" + AdjustNumberPosition(level));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.RechargeItem[3])
            {
                // The balance is derived, not passed in: historyMonet + inMoney + giftMoney. For
                // example, 50 + 100 + 20 prints "170.00".
                pstr.Append("当前余额:" + AdjustNumberPosition((historyMonet + inMoney + giftMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.RechargeItem[4])
            {
                // point is printed as given, padded to maxChar.
                pstr.Append("会员积分:" + AdjustNumberPosition(point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }

            // Closing rule as elsewhere, using Environment.NewLine, which is "\r\n" on Windows.
            if ((++lineNum) % 2 == 0)
                pstr.Append(Environment.NewLine + Environment.NewLine);
            else
                pstr.Append(Environment.NewLine);
            lineNum = 0;
            if (PrintCardConfig.RechargeItem[5])
            {
                // The recharge amount alone, without the gift.
                pstr.Append("充值金额:" + AdjustNumberPosition(inMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.RechargeItem[6])
            {
                pstr.Append("赠送总额:" + AdjustNumberPosition(giftMoney.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.RechargeItem[7])
            {
                // The combined amount is inMoney + giftMoney. For example, 100 + 20 prints
                // "120.00".
                pstr.Append("合计充值:" + AdjustNumberPosition((inMoney + giftMoney).ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.RechargeItem[8])
            {
                pstr.Append("操作日期:" + AdjustNumberPosition(DateTime.Now.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if ((++lineNum) % 2 == 0)
                pstr.Append(Environment.NewLine + Environment.NewLine);
            else
                pstr.Append(Environment.NewLine);
            // The recharge advert is appended only when item [9] is enabled.
            if (PrintCardConfig.RechargeItem[9])
            {
                pstr.Append(PrintCardConfig.RecAD);
            }
            return Print(pstr.ToString());
        }
        /// <summary>
        /// Pay-per-use recharge receipt. A null memInfo returns 0. listCount must be non-null when
        /// item [5] is on, and non-empty when any of items 6 to 8 is on, because those read
        /// listCount[0].
        /// </summary>
        public int PrintPayPerRecharge(List<TempCountInfo> listCount, ModelMemCard memInfo)
        {
            if (memInfo == null)
            {
                return 0;
            }
            StringBuilder pstr = new StringBuilder();
            int lineNum = 0;
            // Header switch is [10]; [9] switches the advert.
            if (PrintCardConfig.PayPerRechargeItem[10])
            {
                pstr.Append("*******会员充次*******" + "\r\n\r\n");
            }
            if (PrintCardConfig.PayPerRechargeItem[0])
            {
                pstr.Append("会员卡号:" + AdjustNumberPosition(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[1])
            {
                pstr.Append("会员姓名:" + AdjustNumberPosition(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[2])
            {
                pstr.Append("会员类别:" + AdjustNumberPosition(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[3])
            {
                pstr.Append("当前余额:" + AdjustNumberPosition(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[4])
            {
                pstr.Append("当前积分:" + AdjustNumberPosition(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }

            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");
            lineNum = 0;
            if (PrintCardConfig.PayPerRechargeItem[5])
            {
                // Lists each recharged item. In double column each item takes half a row;
                // otherwise each is wrapped to 20 units per line.
                foreach (var item in listCount)
                {
                    if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                    {
                        // Pads and pairs the same way as the fixed items, so several list entries
                        // fill rows two at a time.
                        pstr.Append("充次项目:" + AdjustNumberPosition(item.CountInfo.Msg));
                        pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                    }
                    else
                    {
                        // Wraps the label and message into lines of at most 20 units. Characters
                        // counting 1 add 1 and characters counting 2 add 2, and a line is flushed
                        // before the next character would pass 20.
                        string pstrtemp = "充次项目:" + item.CountInfo.Msg;
                        int num = 0;
                        StringBuilder temp = new StringBuilder();
                        foreach (var cTemp in pstrtemp)
                        {
                            // Only results 1 and 2 are handled. A character whose count is any
                            // other value is not appended.
                            switch (PrintCardNativeRD.AdjustStringLength(cTemp.ToString()))
                            {
                                case 1:
                                    // A 1-unit character breaks only when the line already holds
                                    // 20 units, so lines can reach exactly 20.
                                    if (num == 20)
                                    {
                                        pstr.Append(temp.ToString() + "\r\n");
                                        num = 0;
                                        temp = new StringBuilder();
                                    }
                                    temp.Append(cTemp);
                                    num++;
                                    break;
                                case 2:
                                    // A 2-unit character breaks at 19 or 20 so the line never
                                    // exceeds 20. For example, at 19 units the line is flushed and
                                    // the character starts a new line with num = 2.
                                    if (num == 19 || num == 20)
                                    {
                                        pstr.Append(temp.ToString() + "\r\n");
                                        num = 0;
                                        temp = new StringBuilder();
                                    }
                                    temp.Append(cTemp);
                                    num += 2;
                                    break;
                            }
                        }
                        // Flushes the last partial line. num is 0 only if nothing was added since
                        // the last flush, so no empty line is printed.
                        if (num != 0)
                        {
                            pstr.Append(temp.ToString() + "\r\n");
                        }
                    }
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[6])
            {
                // Only the first list entry's totals are printed; other entries contribute only
                // their messages above.
                pstr.Append("总 次 数:" + AdjustNumberPosition(listCount[0].CountInfo.TotalCount.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[7])
            {
                pstr.Append("剩余次数:" + AdjustNumberPosition(listCount[0].CountInfo.OverCount.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.PayPerRechargeItem[8])
            {
                // The date comes from the first entry's CreateTime, not the current time.
                pstr.Append("操作日期:" + AdjustNumberPosition(listCount[0].CountInfo.CreateTime.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }

            // Closes the second group. In single-column mode lineNum is still 0 here, so one
            // "\r\n" is added.
            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");

            if (PrintCardConfig.PayPerRechargeItem[9])
            {
                pstr.Append(PrintCardConfig.PayPerRechargeAD);
            }
            return Print(pstr.ToString());
        }

        /// <summary>
        /// Points-exchange receipt driven by CastItem: [0] to [4] member data, [5] to [8] the gift
        /// summary and date, [9] the advert, [10] the header. In this receipt two-column pairing
        /// follows IsHorizontal alone. memInfo and exchangList must be non-null.
        /// </summary>
        public int PrintCash(ModelMemCard memInfo, List<ModelExchangLog> exchangList)
        {
            StringBuilder pstr = new StringBuilder();
            int lineNum = 0;
            if (PrintCardConfig.CastItem[10])
            {
                pstr.Append("*******积分兑换*******" + Environment.NewLine + Environment.NewLine);
            }
            if (PrintCardConfig.CastItem[0])
            {
                pstr.Append("会员卡号:" + AdjustNumberPosition(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.CastItem[1])
            {
                pstr.Append("会员姓名:" + AdjustNumberPosition(memInfo.Name));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.CastItem[2])
            {
                // Level lookup as in the other receipts; the record must exist for LevelID.
                pstr.Append("会员类别:" + AdjustNumberPosition(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.CastItem[3])
            {
                pstr.Append("当前余额:" + AdjustNumberPosition(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.CastItem[4])
            {
                pstr.Append("会员积分:" + AdjustNumberPosition(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            // Closing rule as elsewhere, with lineNum reset afterwards for the gift group.
            if ((++lineNum) % 2 == 0)
                pstr.Append(Environment.NewLine + Environment.NewLine);
            else
                pstr.Append(Environment.NewLine);
            lineNum = 0;

            string strGiftName = string.Empty;
            int giftNums = 0;
            int point = 0;
            // Folds the exchange log into one line of totals. For example, gifts A (2 pcs, 10 pts)
            // and B (1 pc, 5 pts) give the name "A、B、" with a trailing separator, a count of 3 and
            // 15 points. An empty list leaves an empty name and zeros.
            foreach (var item in exchangList)
            {
                strGiftName += item.GoodsName + "、";
                giftNums += item.Number;
                point += item.Point;
            }
            if (PrintCardConfig.CastItem[5])
            {
                // The joined name is padded but not wrapped, so a long list stays on one logical
                // line.
                pstr.Append("礼品名称:" + AdjustNumberPosition(strGiftName));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.CastItem[6])
            {
                pstr.Append("礼品数量:" + AdjustNumberPosition(giftNums.ToString()));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.CastItem[7])
            {
                // Prints the point total summed above, not memInfo.Point.
                pstr.Append("所需积分:" + AdjustNumberPosition(point.ToString()));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            if (PrintCardConfig.CastItem[8])
            {
                pstr.Append("操作日期:" + AdjustNumberPosition(DateTime.Now.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? Environment.NewLine : space);
                }
                else
                {
                    pstr.Append(Environment.NewLine);
                }
            }
            // Closes the gift group with the same parity rule.
            if ((++lineNum) % 2 == 0)
                pstr.Append(Environment.NewLine + Environment.NewLine);
            else
                pstr.Append(Environment.NewLine);
            // The exchange advert is appended only when CastItem[9] is set.
            if (PrintCardConfig.CastItem[9])
            {
                pstr.Append(PrintCardConfig.CastAD);
            }
            return Print(pstr.ToString());
        }

        /// <summary>
        /// Counted-consumption receipt. A null memInfo returns 0. ShopPayPerItem[11] is the header
        /// and [10] the advert. listCount[0] must exist when items 6 to 8 are on, and order must be
        /// non-null when item 9 is on.
        /// </summary>
        public int PrintPayPer(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, List<TempOrderCountInfo> listCount, ModelMemCard memInfo)
        {
            if (memInfo == null)
            {
                return 0;
            }
            int lineNum = 0;
            StringBuilder pstr = new StringBuilder();
            if (PrintCardConfig.ShopPayPerItem[11])
            {
                pstr.Append("###计次消费###" + "\r\n\r\n");
            }
            if (PrintCardConfig.ShopPayPerItem[0])
            {
                pstr.Append("会员卡号:" + AdjustNumberPosition(memInfo.CardID));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[1])
            {
                pstr.Append("会员姓名:" + AdjustNumberPosition(memInfo.Name));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[2])
            {
                pstr.Append("会员类别:" + AdjustNumberPosition(new CardLevel().GetModel(memInfo.LevelID).LevelName));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[3])
            {
                pstr.Append("当前余额:" + AdjustNumberPosition(memInfo.Money.ToString("0.00")));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[4])
            {
                // Appends the current points with the same padding as the other member values.
                pstr.Append("当前积分:" + AdjustNumberPosition(memInfo.Point.ToString()));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }

            // Closes the member group with the parity rule, then lineNum is reset.
            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");
            lineNum = 0;
            if (PrintCardConfig.ShopPayPerItem[5])
            {
                // In double column only listOrder[0]'s name is printed, so listOrder must be
                // non-empty. In single column every entry is wrapped to 20 units the same way as
                // in PrintPayPerRecharge.
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append("计次项目:" + AdjustNumberPosition(listOrder[0].GInfo.Name));
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    foreach (var item in listOrder)
                    {
                        string pstrtemp = "计次项目:" + item.GInfo.Name;
                        int num = 0;
                        StringBuilder temp = new StringBuilder();
                        foreach (var cTemp in pstrtemp)
                        {
                            // As in the recharge receipt, only characters counting 1 or 2 are
                            // kept, and a line is flushed before passing 20 units.
                            switch (PrintCardNativeRD.AdjustStringLength(cTemp.ToString()))
                            {
                                case 1:
                                    if (num == 20)
                                    {
                                        pstr.Append(temp.ToString() + "\r\n");
                                        num = 0;
                                        temp = new StringBuilder();
                                    }
                                    temp.Append(cTemp);
                                    num++;
                                    break;
                                case 2:
                                    if (num == 19 || num == 20)
                                    {
                                        pstr.Append(temp.ToString() + "\r\n");
                                        num = 0;
                                        temp = new StringBuilder();
                                    }
                                    temp.Append(cTemp);
                                    num += 2;
                                    break;
                            }
                        }
                        if (num != 0)
                        {
                            pstr.Append(temp.ToString() + "\r\n");
                        }
                    }
                }
            }
            if (PrintCardConfig.ShopPayPerItem[6])
            {
                // Totals come from the first listCount entry only.
                pstr.Append("总 次 数:" + AdjustNumberPosition(listCount[0].TotalCount.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[7])
            {
                // Used count is derived as TotalCount - OverCount. For example, 10 - 3 prints "7".
                pstr.Append("已用次数:" + AdjustNumberPosition((listCount[0].TotalCount - listCount[0].OverCount).ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[8])
            {
                pstr.Append("剩余次数:" + AdjustNumberPosition(listCount[0].OverCount.ToString()));
                if (PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }
            if (PrintCardConfig.ShopPayPerItem[9])
            {
                // The date is taken from the order record.
                pstr.Append("操作日期:" + AdjustNumberPosition(order.CreateTime.ToString("yyyy-MM-dd")));
                if (PrintCardConfig.IsHorizontal)
                {
                    pstr.Append((++lineNum) % 2 == 0 ? "\r\n" : space);
                }
                else
                {
                    pstr.Append("\r\n");
                }
            }

            // Closes the second group with the parity rule before the advert.
            if ((++lineNum) % 2 == 0)
                pstr.Append("\r\n\r\n");
            else
                pstr.Append("\r\n");
            lineNum = 0;
            if (PrintCardConfig.ShopPayPerItem[10])
            {
                // The counted-consumption advert is appended only when ShopPayPerItem[10] is set.
                pstr.Append(PrintCardConfig.PayPerAD);
            }
            return Print(pstr.ToString());
        }

        /// <summary>
        /// Asks the device for its status and maps it to a code. It expects the port to be open
        /// already and neither opens nor closes it, which is why each caller runs it between
        /// OpenCom and CloseCom.
        /// </summary>
        public int CardState()
        {
            byte[] szReceiveData;
            string strCardState;
            // 256-byte zero buffer for RequestStatus to fill.
            szReceiveData = Encoding.ASCII.GetBytes(new char[256]);
            m_ret = StarCardPrinterDriver.RequestStatus(szReceiveData, ref m_LongCount, StarCardPrinterDriver.waitTime);
            // A result at or above StatusErrorBase ends the check. StatusFailed gives -1 and every
            // other failing value gives -10.
            if (m_ret >= StatusErrorBase)
            {
                return m_ret == StatusFailed ? -1 : -10;
            }
            // Only the first six characters are compared. The buffer is always 256 bytes long, so
            // Substring cannot run past its end.
            strCardState = Encoding.ASCII.GetString(szReceiveData).Substring(0, 6);
            // "000000" and "200000" give -2. "100000", "010000", "001000" and "000100" give 0,
            // which lets the caller continue. "000010" and any other string give -10.
            switch (strCardState)
            {
                case "000000":
                    return -2;
                case "200000":
                    return -2;
                case "100000":
                    return 0;
                case "010000":
                    return 0;
                case "001000":
                    return 0;
                case "000100":
                    return 0;
                case "000010":
                    return -10;
                default:
                    return -10;
            }
        }

        /// <summary>
        /// Returns 0 without touching the device.
        /// </summary>
        public int PrintQuick()
        {
            return 0;
        }

        /// <summary>
        /// 回收卡: clears the card's second track and ejects it.
        /// </summary>
        public int PrintCardRecycle()
        {
            // Runs without CardState, so it acts on whatever card the device holds.
            m_ret = StarCardPrinterDriver.OpenCom(StarCardPrinterDriver.bComId, 8, 1, 0, 9600);
            // An open failure returns -1 before any command, with nothing to close.
            if (m_ret == -1)
            {
                return -1;
            }
            StringBuilder strData = new StringBuilder("");
            // An empty builder of length 0 is passed, so the buffer for track '2' is set with no
            // data.
            m_ret = StarCardPrinterDriver.SettingTrackBuf('2', strData, strData.Length, ref m_LongCount, StarCardPrinterDriver.waitTime);
            if (m_ret == 0)
            {
                // The write runs only if the buffer was accepted. Otherwise m_ret keeps the buffer
                // error for the final mapping.
                m_ret = StarCardPrinterDriver.WriteTrack('1', 2, ref m_LongCount, StarCardPrinterDriver.waitTime);
            }
            // The card is discharged whatever the track steps returned. This result is not kept,
            // so it does not affect the return code.
            StarCardPrinterDriver.DischargeCard(1, ref m_LongCount, StarCardPrinterDriver.waitTime);
            StarCardPrinterDriver.CloseCom(StarCardPrinterDriver.bComId);
            // Maps the last kept track result: 0 stays 0, StatusFailed gives -1, and anything else
            // gives -10.
            return m_ret == 0 ? 0 : (m_ret == StatusFailed ? -1 : -10);
        }

        /// <summary>
        /// 储值卡扣款: the items of the sub-money receipt that the settings switch on, as the other
        /// receipts of this printer lay them out.
        /// </summary>
        public int PrintSubMoney(ModelMemCard memInfo, decimal Money)
        {
            // Only in horizontal double-column mode does this count rise, because of short-circuit
            // evaluation in the separator choice below.
            int lineNum = 0;
            StringBuilder pstr = new StringBuilder();
            if (PrintCardConfig.SubMoneyItem[8])
            {
                pstr.Append("###储值卡扣款###" + "\r\n\r\n");
            }
            // All seven strings are built before the switches are checked. memInfo must therefore
            // be non-null, and the level lookup runs even when the level item is off. Array
            // positions 0 to 6 match SubMoneyItem indices 0 to 6.
            string[] items = new string[]
            {
                "会员卡号:" + AdjustNumberPosition(memInfo.CardID),
                "会员姓名:" + AdjustNumberPosition(memInfo.Name),
                "会员类别:" + AdjustNumberPosition(new CardLevel().GetModel(memInfo.LevelID).LevelName),
                "当前余额:" + AdjustNumberPosition(memInfo.Money.ToString("0.00")),
                "当前积分:" + AdjustNumberPosition(memInfo.Point.ToString()),
                "扣款金额:" + AdjustNumberPosition(Money.ToString("0.00")),
                "操作日期:" + AdjustNumberPosition(DateTime.Now.ToString("yyyy-MM-dd"))
            };
            // Item i prints only when SubMoneyItem[i] is set; [7] is the advert and [8] the
            // header.
            for (int i = 0; i < items.Length; i++)
            {
                if (PrintCardConfig.SubMoneyItem[i])
                {
                    pstr.Append(items[i]);
                    // In double column the first item of a pair gets a space and the second gets
                    // "\r\n". For example, lineNum 1 is odd, so a space follows; lineNum 2 is
                    // even, so "\r\n" follows. In other modes the condition fails before lineNum
                    // changes, so every item ends with "\r\n".
                    pstr.Append(PrintCardConfig.IsHorizontal && PrintCardConfig.IsPrintDoubleColumn && (++lineNum) % 2 != 0 ? space : "\r\n");
                }
            }
            // There is no closing parity step in this receipt. The advert gets its own leading
            // "\r\n", so after an open row it starts on the next line.
            if (PrintCardConfig.SubMoneyItem[7])
            {
                pstr.Append("\r\n" + PrintCardConfig.SubMoneyAD);
            }
            // Hands the text to Print, which checks the card and returns the device code.
            return Print(pstr.ToString());
        }
    }
}
