/*
 * Event handlers for a settings form. On load, the form fills its controls, including a list of
 * recording formats that can be rebuilt later, picks the second tab, and matches dependent
 * controls to their checkboxes. Checkbox handlers turn groups of inputs on or off and reset values
 * the user can no longer edit. Other handlers set tooltips on click, browse for backup and
 * recording folders, and open Explorer at the newest backup. One sends test text to a serial port
 * on the chosen port and baud rate.
 */
using System.IO.Ports;
using DevComponents.DotNetBar;
using FastReport;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelleRa;
namespace JaldaLio.SystemManager
{
    public partial class SystemSetting : KeyShortcutForm
    {
        /// <summary>
        /// Adds ten fixed format entries without clearing the list first, so
        /// cbPhonePopBox_CheckedChanged clears comboBox1 before calling it again to avoid duplicate
        /// entries.
        /// </summary>
        public void BindRecFormat()
        {
            comboBox1.Items.Add("BRI_WAV_FORMAT_DEFAULT (BRI_AUDIO_FORMAT_PCM8K16B)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_ALAW8K\t (8k/s)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_ULAW8K (8k/s)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_IMAADPCM8K4B (4k/s)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_PCM8K8B (8k/s)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_PCM8K16B (16k/s)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_MP38K8B (1.2k/s)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_MP38K16B( 2.4k/s)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_TM8K1B (1.5k/s)");
            comboBox1.Items.Add("BRI_WAV_FORMAT_GSM6108K(2.2k/s)");
            // Always selects the first entry, so rebuilding the list also resets any format the
            // user had chosen.
            this.comboBox1.SelectedIndex = 0;
        }

        private void SystemSetting_Load(object sender, EventArgs e)
        {
            this.m_iniFile.IniReadValue("compile", "AppTitle");
            this.m_iniFile.IniReadValue("compile", "tencent");
            this.m_iniFile.IniReadValue("compile", "website");
            this.m_iniFile.IniReadValue("SystemImage", "Login");
            this.m_iniFile.IniReadValue("SystemImage", "Bar");
            this.m_iniFile.IniReadValue("SystemImage", "LR");
            LoadPrinters();
            this.data_bind();
            BindRecFormat();
            this.tabCtrlSetting.SelectedIndex = 1;
            // Uses the same rule as CB_Order_AllowStaffMoney_CheckedChanged, applied once after
            // data_bind, so the two radio buttons start in line with the checkbox.
            this.rdo_StaffMoney.Enabled = this.CB_Order_AllowStaffMoney.Checked;
            this.rdo_GoodsMoney.Enabled = this.CB_Order_AllowStaffMoney.Checked;
            this.InitUIDataControl();
            fLinkWeChatBtn();
            LoadICCardParametersControlData();
            LoadMagcardParametersControlData();
            LoadFingerprintCardParametersControlData();
        }

        private void CB_Member_AutoLessenLevel_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CB_Member_AutoLessenLevel_Click(object sender, EventArgs e)
        {
            // The tooltip is only attached on the first click, so hovering before any click shows
            // nothing; the null check skips it when the tooltip field is unset.
            string str = "当会员兑换礼品、或者手动增、减积分过后,是否重新计算等级!";
            ToolTip toolTip = toolTipMain;
            if (toolTip != null)
            {
                toolTip.SetToolTip(this.CB_Member_AutoLessenLevel, str);
            }
        }

        private void CB_Member_AllowEditMoneyInfo_Click(object sender, EventArgs e)
        {
            string str = "允许修改会员余额!会造成报表一些小误差!";
            ToolTip toolTip = toolTipHint;
            if (toolTip != null)
            {
                toolTip.SetToolTip(this.CB_Member_AllowEditMoneyInfo, str);
            }
        }

        private void TB_Member_RechargeLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Turns full-width digits into ASCII digits by subtracting the Unicode offset, e.g.
            // full-width one, 65297 - 65248 = 49, becomes '1'. Every other key passes through
            // unchanged.
            if ((e.KeyChar >= 65296) && (e.KeyChar <= 65305))
            {
                e.KeyChar = (char)(e.KeyChar - 65248);
            }
        }

        private void cbx_MemQianDao_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbx_MemQianDao.Checked)
            {
                this.txtMemQianGivePoint.ReadOnly = false;
            }
            else
            {
                // Unchecking locks the field and sets the reward to 0, so a turned-off sign-in
                // bonus is saved as zero points.
                this.txtMemQianGivePoint.ReadOnly = true;
                this.txtMemQianGivePoint.Text = "0";
            }
        }

        private void CB_Remind_SendPastSms_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CB_Remind_SendPastSms.Checked)
            {
                this.txt_PastSmsSendDay.Enabled = true;
                this.txt_PastSmsSendDay.ReadOnly = false;
            }
            else
            {
                // Unchecking disables the field and sets it to 0 but does not set ReadOnly;
                // checking clears ReadOnly in case it was set elsewhere.
                this.txt_PastSmsSendDay.Enabled = false;
                this.txt_PastSmsSendDay.Text = "0";
            }
        }

        private void btnBlower_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path. Its result is ignored, so on Cancel
            // SelectedPath keeps the value it was given and the text box is written back
            // unchanged.
            this.folderBrowserDialog.SelectedPath = this.TB_Sys_DBBakPath.Text;
            this.folderBrowserDialog.Description = "请选择系统数据备份文件的保存位置\n建议不要将备份文件存放在C盘、桌面和临时文件中.";
            this.folderBrowserDialog.ShowDialog();
            this.TB_Sys_DBBakPath.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Lists the files directly in the backup folder and sorts them newest first. Returns the
        /// newest file's full path, or the folder path when it has no files. It throws if the
        /// folder is missing, so callers check Directory.Exists first.
        /// </summary>
        private string GetLatestBackupPath()
        {
            FileInfo[] fileInfo = new DirectoryInfo(this.TB_Sys_DBBakPath.Text).GetFiles("*.*");
            this.SortByNewest(ref fileInfo);
            return fileInfo.Length == 0 ? this.TB_Sys_DBBakPath.Text : fileInfo[0].FullName;
        }

        private static int CompareByLastWriteTimeDescending(object first, object second)
        {
            // Comparing second against first reverses the order: if first was written at 10:00 and
            // second at 11:00, the result is positive and first sorts after second.
            return ((FileInfo)second).LastWriteTime.CompareTo(((FileInfo)first).LastWriteTime);
        }

        private void SortByNewest(ref FileInfo[] files)
        {
            FileInfo[] sorted = files;
            // Creates the comparison delegate on the first call and keeps it in a field for later
            // sorts; Array.Sort then reorders the caller's array in place.
            if (newestFirstComparison == null)
            {
                newestFirstComparison = new Comparison<FileInfo>(CompareByLastWriteTimeDescending);
            }
            Array.Sort<FileInfo>(sorted, newestFirstComparison);
        }

        private void OpenDb_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(this.TB_Sys_DBBakPath.Text))
            {
                MessageBoxEx.Show("备份路径不存在!");
                return;
            }
            // Explorer's /select opens the parent folder with the item highlighted. Quotes are
            // removed from the path and then put around it so spaces survive. When the folder has
            // no files, the folder itself is highlighted in its parent.
            System.Diagnostics.Process.Start("Explorer.exe", "/select,\"" + GetLatestBackupPath().Replace("\"", "") + "\"");
        }

        private void zenrarenButtonEx1_Click(object sender, EventArgs e)
        {
            // Opens the application's startup directory with its DATA subfolder highlighted.
            System.Diagnostics.Process.Start("Explorer.exe", "/select," + Application.StartupPath + "\\DATA");
        }

        private void CB_Order_AllowStaffMoney_CheckedChanged(object sender, EventArgs e)
        {
            this.rdo_StaffMoney.Enabled = this.CB_Order_AllowStaffMoney.Checked;
            this.rdo_GoodsMoney.Enabled = this.CB_Order_AllowStaffMoney.Checked;
        }

        private void cbx_IsMemDay_CheckedChanged(object sender, EventArgs e)
        {
            // All six member-day inputs are turned on or off together, so none can be edited while
            // the feature is off.
            if (this.cbx_IsMemDay.Checked)
            {
                this.dtp_StartTime.Enabled = true;
                this.dtp_EndTime.Enabled = true;
                this.txtMemDay.Enabled = true;
                this.txtMemDayDiscount.Enabled = true;
                this.rdo_MemDayDate.Enabled = true;
                this.rdo_MemDayMonth.Enabled = true;
            }
            else
            {
                this.dtp_StartTime.Enabled = false;
                this.dtp_EndTime.Enabled = false;
                this.txtMemDay.Enabled = false;
                this.txtMemDayDiscount.Enabled = false;
                this.rdo_MemDayMonth.Enabled = false;
                this.rdo_MemDayDate.Enabled = false;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The explanation is attached as a tooltip only when the link is clicked, and then
            // appears on hover.
            this.toolTipInfo.SetToolTip(this.linkLabel1, "当选择时间为固定时间段时\n此处填可选择任意时间\n当选择为按每月设置会员日\n则在文本框内填写具体每月的哪天\n例如设置每月8号为会员日\n则对应文本框内填写8即可");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.toolTipInfo.SetToolTip(this.linkLabel2, "填写0-1之间的数字,表示商品折扣\n会员日期间消费任意商品都可享受此折扣");
        }

        private void cbPhonePopBox_CheckedChanged(object sender, EventArgs e)
        {
            // The recording options follow the phone popup setting, and the format list is
            // rebuilt, which also resets the selection to the first entry.
            this.cbRecordAudio.Enabled = this.cbPhonePopBox.Checked;
            this.comboBox1.Enabled = this.cbPhonePopBox.Checked;
            this.comboBox1.Items.Clear();
            BindRecFormat();
        }

        private void zenrarenButtonEx2_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog.SelectedPath = this.textBox1_Sys_RecPath.Text;
            this.folderBrowserDialog.Description = "请选择录音文件的保存位置\n建议不要将录音文件存放在C盘、桌面和临时文件中.";
            this.folderBrowserDialog.ShowDialog();
            this.textBox1_Sys_RecPath.Text = folderBrowserDialog.SelectedPath;
        }

        private void btGuXian_Click(object sender, EventArgs e)
        {
            // Checks run in order: test text, then port, then baud rate. The first empty one shows
            // a message and nothing is sent.
            if (this.txtTest.Text == "")
            {
                MessageBoxEx.Show("请输入数字测试!");
            }
            else if (this.CB_G_Port.Text == "")
            {
                MessageBoxEx.Show("请选择端口!");
            }
            else if (this.CB_G_Buad.Text == "")
            {
                MessageBoxEx.Show("请选择波特率!");
            }
            else
            {
                // Accepts 3 to 50 word characters; .NET's \w matches letters, digits and
                // underscore.
                string strRegex = "^\\w{3,50}$";
                if (Regex.IsMatch(this.txtTest.Text, strRegex))
                {
                    string text = this.txtTest.Text;
                    SerialPort port = new SerialPort();
                    port.PortName = this.CB_G_Port.Text;
                    // int.Parse throws on a non-numeric baud entry, and Open throws if the port is
                    // missing or busy. Either exception is shown to the user.
                    try
                    {
                    // int.Parse throws on a non-numeric baud entry, and Open throws if the port is
                    // missing or busy.
                    port.BaudRate = int.Parse(this.CB_G_Buad.Text);
                    port.Open();
                    // The frame is three fixed prefix bytes, then the text in the system default
                    // code page, then a closing byte 13.
                    var list = new List<byte>();
                    list.Add(27);
                    list.Add(81);
                    list.Add(65);
                    list.AddRange(Encoding.Default.GetBytes(text));
                    list.Add(13);
                    // The bytes are turned back into a string with the same default encoding,
                    // because SerialPort.Write(string) sends text through the port's own Encoding.
                    string data = Encoding.Default.GetString(list.ToArray());
                    port.Write(data);
                    port.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(ex.Message);
                    }
                    finally
                    {
                        // Closes the port if an exception was thrown after Open succeeded; on
                        // success it is already closed.
                        if (port.IsOpen)
                        {
                            port.Close();
                        }
                    }
                }
                else
                {
                    MessageBoxEx.Show("只能输入数字测试!");
                    this.txtTest.Focus();
                    this.txtTest.SelectAll();
                }
            }
        }

        private void ShowCardReinitialized(string string_0)
        {
            // Shows a fixed message that the IC card was reinitialized and can be issued again.
            MessageBoxEx.Show("此IC卡已重新初始化,你可以重新进行发卡操作.");
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            // The configuration is saved first, then GetControl is called with the form itself.
            this.SaveZENRARENConfig();
            this.GetControl(this);
        }
    }
}
