/*
 * Loads the IC card reader settings from the member-manager parameter store and uses them to drive
 * the card module through four operations: issuing a card, resetting it to the no-password state,
 * reading member data, and writing member data back. Each public operation first refreshes the
 * settings. It stops with a warning when the card feature is off, then opens the reader with the
 * configured port and baud rate. State is shared through static fields here and through MwrfCard's
 * static member fields, which ReadInfoFromICCard fills and WriteInfoToICCard requires, so a write
 * must follow a successful read.
 */
using System;
using ZENRARENCommonFunction.Common;
using ZENRARENCommonFunction.Device;

namespace JaldaLio.Modules
{
    /// <summary>
    /// IC卡功能操作函数库
    /// </summary>
    public class ICCardFunction
    {
        /// <summary>
        /// IC卡模块调用文件
        /// </summary>
        static MwrfCard m_ICCardModule;

        /// <summary>
        /// 是否开启IC卡功能
        /// 1 表示开启
        /// 0表示关闭
        /// </summary>
        public static int m_nEnableICCard;

        /// <summary>
        /// 发卡机端口
        /// </summary>
        public static short m_nICCardPort;

        /// <summary>
        /// 波特率，默认设置为9600bps
        /// </summary>
        public static int m_nBaudRate;

        /// <summary>
        /// 读写卡密码
        /// </summary>
        public static string m_strICCardPasswrod;

        /// <summary>
        /// 加密先进行解码才能得到真正的密码
        /// </summary>
        public static string m_strEncoderICCardPassword;

        /// <summary>
        /// 获取当前IC卡参数信息
        /// </summary>
        /// <returns></returns>
        public static bool GetCurrentICCardParameterSetting()
        {
            bool bInit = false;

            //首先进行获取远程数据库数据
            MemberManagerParameterSetting.UpdateMemberManagerParameterSettingFromDatabase();
            // The remote values are pulled in first so the lookups below see fresh settings. Each
            // static field is overwritten only when its key returns non-null, so a missing key
            // keeps the static-constructor default or the value from an earlier call. Non-numeric
            // text makes Int32.Parse throw FormatException.
            string strEnableICCard = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.i_enable_ic_card);
            if (strEnableICCard != null) 
            { 
                m_nEnableICCard = Int32.Parse(strEnableICCard);
            }
            string strConnectString = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.i_ic_card_device_interface_index);
            // The stored value is an index into m_strICCardInterfaceArray, not a port name; an
            // index outside that array throws before the range check below.
            if (strConnectString != null)
            {
                //获取当前IC卡接口类型
                //首先，获取当前下标数字
                int nInterfaceIndex = Int32.Parse(strConnectString);
                //然后，根据下标获取当前类型
                string strInterfaceType = (string)MemberManagerParameterSetting.m_strICCardInterfaceArray[nInterfaceIndex];
                // Only indexes 0 to 5 are parsed as serial ports, using the entry's text after its
                // first three characters; for example, an entry "COM3" gives Substring(3) = "3"
                // and port 3. Higher indexes leave m_nICCardPort unchanged.
                if (nInterfaceIndex < 6)
                {
                    m_nICCardPort = short.Parse(strInterfaceType.Substring("COM".Length));
                }
            }

            //添加IC卡设备波特率设置
            string strBaudRate = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.s_ic_card_device_baud_rate);
            if (strBaudRate != null)
            {
                m_nBaudRate = Int32.Parse(strBaudRate);
            }

            string strEncodePw = (string)MemberManagerParameterSetting.GetMemberManagerSettingForKey(MemberManagerParameterSetting.s_ic_card_device_read_write_password);
            if (strEncodePw != null)
            {
                m_strEncoderICCardPassword = strEncodePw;
                // The password is stored encoded. Only a non-empty value is passed to
                // DESEncrypt.Decrypt to fill m_strICCardPasswrod; an empty value leaves the
                // previously decrypted password in place. Both forms are used later: the decrypted
                // one as the card key, and the encoded one passed to WriteShopName, readCard and
                // writeCard.
                if (m_strEncoderICCardPassword.Length > 0)
                {
                    m_strICCardPasswrod = JaldaLio.Common.DEncrypt.DESEncrypt.Decrypt(m_strEncoderICCardPassword);
                }
            }
            return bInit;
        }

        public ICCardFunction()
        {
        }

        /// <summary>
        /// Creates the single MwrfCard instance shared by every operation and sets defaults:
        /// feature disabled, port 0, 9600 baud and empty passwords.
        /// </summary>
        static ICCardFunction()
        {
            m_ICCardModule = new MwrfCard();
            m_nEnableICCard = 0;
            m_nICCardPort = 0;
            m_nBaudRate = 9600;
            m_strICCardPasswrod = "";
            m_strEncoderICCardPassword = ""; 
            
        }

        /// <summary>
        /// 制作会员卡
        /// </summary>
        /// <returns></returns>
        public static bool MakeICCard()
        {
            bool bResult = false;
            GetCurrentICCardParameterSetting();

            // Zero, the default, blocks the operation before the reader is touched.
            if (m_nEnableICCard == 0)
            {
                MessageBoxFunction.showWarningMessageBox("会员参数设置的IC卡参数没有进行设置，请在后台会员管理模块进行设置！");
                return bResult;
            }
            m_ICCardModule.InitIC(m_nICCardPort, m_nBaudRate);
            // A negative IcDev after InitIC means the reader did not open. ExitIC is still called
            // before returning.
            if (m_ICCardModule.IcDev < 0)
            {
                MessageBoxFunction.showWarningMessageBox("请查看IC卡读卡器是否插好!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            // The card must accept LoadKey(null), that is, no password yet. Otherwise it is
            // reported as already initialised and issuing stops.
            if (!m_ICCardModule.LoadKey(null))
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡已经被初始化过，无法进行初始化!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            // WriteShopName returns 1 or 2 on failure, each with its own message; any other value
            // lets the sequence continue.
            int nPasswordResult = m_ICCardModule.WriteShopName(m_strEncoderICCardPassword);
            if (nPasswordResult == 1)
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡已经被初始化过，密码验证失败!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            else if (nPasswordResult == 2)
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡初始化接口失败!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            // The card key is changed to the decrypted password, and the LoadKey below confirms
            // the new key works before member data is written.
            if (!m_ICCardModule.WriteModifyPassword(m_strICCardPasswrod))
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡初始化接口失败!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            if (m_ICCardModule.LoadKey(m_strICCardPasswrod))
            {
                // writeCard takes the encoded password. clearVipCardInfo then discards the cached
                // member fields whether or not the write succeeded.
                bResult = m_ICCardModule.writeCard(m_strEncoderICCardPassword);
                if (!bResult)
                {
                    MessageBoxFunction.showWarningMessageBox("此IC卡初始化接口失败，请查看此卡是否已经初始化!");
                }
                MwrfCard.clearVipCardInfo();
            }
            else
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡已经被初始化过，无法进行初始化!");
            }
            m_ICCardModule.ExitIC();
            return bResult;
        }

        /// <summary>
        /// 重置会员卡
        /// </summary>
        /// <returns></returns>
        public static bool ResetICCardFactorySettings()
        {
            bool bResult = false;
            GetCurrentICCardParameterSetting();
            if (m_nEnableICCard == 0)
            {
                MessageBoxFunction.showWarningMessageBox("会员参数设置的IC卡参数没有进行设置，请在后台会员管理模块进行设置！");
                return bResult;
            }
            // Same reader checks as MwrfCard issuing, but here the card must first accept the
            // configured password, since a reset starts from an issued card.
            m_ICCardModule.InitIC(m_nICCardPort, m_nBaudRate);
            if (m_ICCardModule.IcDev < 0)
            {
                MessageBoxFunction.showWarningMessageBox("请查看IC卡读卡器是否插好!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            //首先进行卡的密码验证
            if (!m_ICCardModule.LoadKey(m_strICCardPasswrod))
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡读写密码不正确，无法进行重置出厂状态!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            // From here the issuing steps run in reverse order: WriteShopName, then
            // WriteModifyPassword(null) to take the key back to the no-password state, then
            // LoadKey(null) to confirm it.
            int nResult = m_ICCardModule.WriteShopName(m_strEncoderICCardPassword);
            if (nResult == 1)
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡已经被初始化过，密码验证失败!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            else if (nResult == 2)
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡初始化接口失败!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            if (!m_ICCardModule.WriteModifyPassword(null))
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡初始化接口失败!");
                m_ICCardModule.ExitIC();
                return bResult;
            }
            //重置卡片
            if (m_ICCardModule.LoadKey(null))
            {
                //清理会员卡号
                MwrfCard.vipCardID = "";
                //清理会员卡类型
                MwrfCard.vipCardTypeName = "";
                //清理剩余金额
                MwrfCard.vipLeaveSumMoney = "0.00";
                //清理赠送金额
                MwrfCard.vipLeaveZengSong = "0.00";
                //清理用户名称
                MwrfCard.vipUserName = "";
                //清理电话号码
                MwrfCard.vipUserPhone = "";
                //清理会员卡类型
                MwrfCard.vipCardKind = "";
                //清理消费金额
                MwrfCard.vipUseMoney = "0.00";
                // The MwrfCard fields above are blanked, with money amounts set to "0.00", so this
                // write stores an empty member record on the card.
                bResult = m_ICCardModule.writeCard(m_strEncoderICCardPassword);
                if (bResult)
                {
                    bResult = true;
                    MessageBoxFunction.showInfoMessageBox("重置IC卡成功，此IC卡可以继续发给其他会员！");
                }
                else
                {
                    MessageBoxFunction.showWarningMessageBox("此IC卡初始化接口失败，请查看此卡是否已经初始化!");
                }
                // The cache is cleared after the write so no reset card's data stays in MwrfCard
                // for a later write.
                MwrfCard.clearVipCardInfo();
            }
            else
            {
                MessageBoxFunction.showWarningMessageBox("此IC卡读写密码不正确，无法进行重置出厂状态!");
            }
            m_ICCardModule.ExitIC();
            return bResult;
        }

        /// <summary>
        /// 读取IC会员卡信息
        /// </summary>
        /// <returns></returns>
        public static bool ReadInfoFromICCard()
        {
            bool bResult = false;
            GetCurrentICCardParameterSetting();
            if (m_nEnableICCard == 0)
            {
                MessageBoxFunction.showWarningMessageBox("会员参数设置的IC卡参数没有进行设置，请在后台会员管理模块进行设置！");
                return bResult;
            }
            if (m_ICCardModule == null)
            {
                return bResult;
            }
            // A positive IcDev means a handle is already open. The call then returns false without
            // touching the reader.
            if (m_ICCardModule.IcDev > 0)
            {
                return bResult;
            }
            m_ICCardModule.InitIC(m_nICCardPort, m_nBaudRate);
            if (m_ICCardModule.IcDev < 0)
            {
                MessageBoxFunction.showWarningMessageBox("未读取到卡信息，请检查IC卡读卡器是否连接正常？");
                return bResult;
            }
            // The LoadKey result is not checked here. A wrong key shows up through readCard's
            // result or through empty fields in the check below.
            m_ICCardModule.LoadKey(m_strICCardPasswrod);
            bResult = m_ICCardModule.readCard(m_strEncoderICCardPassword);
            // Success needs readCard to return true and MwrfCard.vipShopID and vipCardID to be
            // non-blank afterwards. On failure the cached fields are cleared, so a following
            // WriteInfoToICCard finds them empty and writes nothing.
            if (!bResult || MwrfCard.vipShopID.Length == 0 || MwrfCard.vipCardID.Trim() == "")
            {
                MessageBoxFunction.showWarningMessageBox("读取卡信息失败，请检查卡片是否进行过初始化，或是否已经作废！");
                MwrfCard.clearVipCardInfo();
                bResult = false;
            }
            m_ICCardModule.ExitIC();
            return bResult;
        }

        /// <summary>
        /// 写入IC卡信息到卡
        /// </summary>
        /// <returns></returns>
        public static bool WriteInfoToICCard()
        {
            bool bResult = false;
            GetCurrentICCardParameterSetting();
            if (m_nEnableICCard == 0)
            {
                MessageBoxFunction.showWarningMessageBox("会员参数设置的IC卡参数没有进行设置，请在后台会员管理模块进行设置！");
                return bResult;
            }
            if (m_ICCardModule == null)
            {
                return bResult;
            }
            // Same guard as in ReadInfoFromICCard: an already positive IcDev returns false without
            // opening the reader.
            if (m_ICCardModule.IcDev > 0)
            {
                return bResult;
            }
            m_ICCardModule.InitIC(m_nICCardPort, m_nBaudRate);
            if (m_ICCardModule.IcDev < 0)
            {
                MessageBoxFunction.showWarningMessageBox("未读取到卡信息，请检查IC卡读卡器是否连接正常？");
                return bResult;
            }
            m_ICCardModule.LoadKey(m_strICCardPasswrod);
            // The data to write comes from MwrfCard's static fields, which a prior
            // ReadInfoFromICCard must have filled. A null or empty vipShopID, or a blank
            // vipCardID, means no read was done, so nothing is written.
            if (MwrfCard.vipShopID == null || MwrfCard.vipShopID.Length == 0 || MwrfCard.vipCardID.Trim() == "")
            {
                MessageBoxFunction.showWarningMessageBox("未进行读卡，请先进行读卡操作！");
            }
            else
            {
                bResult = m_ICCardModule.writeCard(m_strEncoderICCardPassword);
                if (!bResult)
                {
                    MessageBoxFunction.showWarningMessageBox("写入卡信息失败，请检查卡片是否进行过初始化，或是否已经作废！");
                }
            }
            // The cached fields are cleared on every path past InitIC, success included, so each
            // write needs a fresh read first.
            MwrfCard.clearVipCardInfo();
            m_ICCardModule.ExitIC();
            return bResult;
        }
    }
}
