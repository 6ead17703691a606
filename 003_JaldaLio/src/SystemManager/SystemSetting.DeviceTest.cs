/*
 * Runs the hardware tests and related control updates on the settings form. The IC card test opens
 * the reader, reports whether it was found and closes it again. The fingerprint test sets
 * FingerReaderManager.m_bTestDevice, starts a collection and gets its result through a callback
 * that is marshalled onto the UI thread; that result handler clears the flag and enables the
 * button again. Changing the IC device choice presets the interface, card type, baud rate and
 * password controls, and pressing Enter triggers the save button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NickLee.Common;

using DevComponents.DotNetBar;

using ZENRARENCommonFunction.Device;
using JaldaLio.Modules;

namespace JaldaLio.SystemManager
{
    #region 系统设置界面

    public partial class SystemSetting : KeyShortcutForm
    {
        #region IC卡设备 - 测试 - Click
        /// <summary>
        /// The button stays disabled while the test runs, so a second click cannot start another
        /// test on the same reader. It is enabled again on the invalid baud rate return and after
        /// the reader is closed.
        /// </summary>
        private void zenrarenButtonExTestICCardDevice_Click(object sender, EventArgs e)
        {
            short ICCardInterface = 0;
            int TestBaudRate = 0;

            this.zenrarenButtonExTestICCardDevice.Enabled = false;

            // The interface code sent to the reader is the combo box position, so the order of
            // items in comboBoxICCardInterface defines the codes. With nothing selected,
            // SelectedIndex is -1 and that value is passed on.
            ICCardInterface = (short)this.comboBoxICCardInterface.SelectedIndex;
            // Empty or non-numeric text is rejected here, and the test button is enabled again.
            if (!int.TryParse(this.zenrarenTextBoxExICCardBaudRate.Text, out TestBaudRate))
            {
                MessageBox.Show("波特率无效！");
                this.zenrarenButtonExTestICCardDevice.Enabled = true;
                return;
            }

            MwrfCard card = new MwrfCard();

            // 初始化IC读卡器
            card.Initialize(ICCardInterface, TestBaudRate);

            // Only a negative return counts as no reader. Zero or any positive value counts as
            // found and makes the reader beep.
            if (card.FindCardReader() < 0)
            {
                MessageBox.Show("没有找到IC读卡器，请查看是否连接正确！");
            }
            else
            {
                card.Beep();
                MessageBox.Show("IC读卡器连接正确！");
            }

            // Exit runs whether or not a reader was found, so the reader is closed before the
            // button is enabled again.
            card.Exit();

            this.zenrarenButtonExTestICCardDevice.Enabled = true;
        }

        #endregion

        #region IC卡 - 初始化设备列表
        private void comboBoxICCardDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ChanageSelectedICCardDeviceName();
        }
 
        #endregion

        #region IC卡 - 当前选中设备名称发出变化
        /// <summary>
        /// Each known device index presets the interface, fills the card type list, sets the baud
        /// rate and clears the password. Index 0 leaves the controls editable; indexes 1 and 2 lock
        /// them. For example, index 2 selects "USB", loads m_strICCardTypes2Array, sets 115200 and
        /// disables editing. Any other index, including -1, leaves every control unchanged.
        /// </summary>
        private void ChanageSelectedICCardDeviceName()
        {
            int temp;
            string[] types;
            string strText;

            switch (this.comboBoxICCardDeviceList.SelectedIndex)
            {
                case 0:
                    // USB
                    for (temp = 0; temp < comboBoxICCardInterface.Items.Count; temp++)
                    {
                        if (this.comboBoxICCardInterface.Items[temp].ToString() == "USB")
                        {
                            this.comboBoxICCardInterface.SelectedIndex = temp;
                            break;
                        }
                    }
                    this.comboBoxICCardInterface.Enabled = true;

                    this.comboBoxICCardTypes.Items.Clear();
                    types = (string[])MemberManagerParameterSetting.m_strICCardTypes1Array;
                    for (temp = 0; temp < types.Length; temp++)
                    {
                        strText = types[temp];
                        this.comboBoxICCardTypes.Items.Add(strText);
                    }
                    // Selecting index 0 requires a non-empty types array; with an empty one, the
                    // assignment throws ArgumentOutOfRangeException.
                    this.comboBoxICCardTypes.SelectedIndex = 0;
                    this.comboBoxICCardTypes.Enabled = true;

                    this.zenrarenTextBoxExICCardBaudRate.Text = "9600";
                    this.zenrarenTextBoxExICCardBaudRate.Enabled = true;

                    // The password box is cleared on every device change, so a password entered
                    // for the previous device is not kept.
                    this.zenrarenTextBoxExICCardPassword.Text = "";

                    break;
                case 1:
                    // USB
                    for (temp = 0; temp < comboBoxICCardInterface.Items.Count; temp++)
                    {
                        if (this.comboBoxICCardInterface.Items[temp].ToString() == "USB")
                        {
                            this.comboBoxICCardInterface.SelectedIndex = temp;
                            break;
                        }
                    }
                    this.comboBoxICCardInterface.Enabled = false;

                    this.comboBoxICCardTypes.Items.Clear();
                    types = (string[])MemberManagerParameterSetting.m_strICCardTypes2Array;
                    for (temp = 0; temp < types.Length; temp++)
                    {
                        strText = types[temp];
                        this.comboBoxICCardTypes.Items.Add(strText);
                    }
                    this.comboBoxICCardTypes.SelectedIndex = 0;
                    this.comboBoxICCardTypes.Enabled = false;

                    this.zenrarenTextBoxExICCardBaudRate.Text = "9600";
                    this.zenrarenTextBoxExICCardBaudRate.Enabled = false;

                    this.zenrarenTextBoxExICCardPassword.Text = "";

                    break;
                case 2:
                    // USB
                    for (temp = 0; temp < comboBoxICCardInterface.Items.Count; temp++)
                    {
                        if (this.comboBoxICCardInterface.Items[temp].ToString() == "USB")
                        {
                            this.comboBoxICCardInterface.SelectedIndex = temp;
                            break;
                        }
                    }
                    this.comboBoxICCardInterface.Enabled = false;

                    this.comboBoxICCardTypes.Items.Clear();
                    types = (string[])MemberManagerParameterSetting.m_strICCardTypes2Array;
                    for (temp = 0; temp < types.Length; temp++)
                    {
                        strText = types[temp];
                        this.comboBoxICCardTypes.Items.Add(strText);
                    }
                    this.comboBoxICCardTypes.SelectedIndex = 0;
                    this.comboBoxICCardTypes.Enabled = false;

                    this.zenrarenTextBoxExICCardBaudRate.Text = "115200";
                    this.zenrarenTextBoxExICCardBaudRate.Enabled = false;

                    this.zenrarenTextBoxExICCardPassword.Text = "";
                    break;
            }
        }
        #endregion

        #region 系统设置界面 - 关闭事件
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region 指纹读取器设备 - 测试 - Click
        private void zenrarenRoundedButtonTestFingerprintDevice_Click(object sender, EventArgs e)
        {
            LogManager.GetLogger(typeof(SystemSetting)).Info("zenrarenRoundedButtonTestFingerprintDevice_Click(...)");

            // Clears the previous picture so an old fingerprint is not shown while the new capture
            // runs.
            pictureBoxFingerprintReaderImage.BackgroundImage = null;

            // The flag is set before collection starts and is cleared only in
            // FingerprintCollectionCompleteDelegate.
            FingerReaderManager.m_bTestDevice = true;
            // The button is disabled only when FingerprintCollection returns true. It then stays
            // disabled until the completion handler enables it again.
            if (FingerReaderManager.FingerprintCollection(this.SafeSendFingerprintCollectionCompleteToUI))
            {
                this.zenrarenRoundedButtonTestFingerprintDevice.Enabled = false;
            }
        }
        #endregion

        #region 测试 - 安全向主线程发送指纹采集数据
        /// <summary>
        /// The callback may arrive on a non-UI thread, so Invoke runs the handler synchronously on
        /// the form's thread. If the window handle has not been created, the result is dropped.
        /// </summary>
        private void SafeSendFingerprintCollectionCompleteToUI(bool bCollectionSuccess, string strCollectionBase64)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new SendFingerprintCollectionCompleteToUIDelegate(this.FingerprintCollectionCompleteDelegate), bCollectionSuccess, strCollectionBase64);
            }
        }

        delegate void SendFingerprintCollectionCompleteToUIDelegate(bool bCollectionSuccess, string strCollectionBase64);

        /// <summary>
        /// Logs the result, then shows the captured image only when collection succeeded and an
        /// image is available. In every case it clears the test flag and enables the test button
        /// again.
        /// </summary>
        private void FingerprintCollectionCompleteDelegate(bool bCollectionSuccess, string strCollectionBase64)
        {
            string strMessage;
            Bitmap strBimapImage = null;

            strMessage = string.Format("FingerprintCollectionCompleteDelegate(bCollectionSuccess = {0}, strCollectionBase64 = {1})", bCollectionSuccess, strCollectionBase64);
            LogManager.GetLogger(typeof(SystemSetting)).Info(strMessage);

            pictureBoxFingerprintReaderImage.BackgroundImage = null;

            // The image is fetched even after a failed collection, but it is displayed only on
            // success.
            strBimapImage = (Bitmap)FingerReaderManager.GetCurrentFingerprintsImage();

            if (bCollectionSuccess)
            {
                if (strBimapImage != null)
                {
                    pictureBoxFingerprintReaderImage.BackgroundImage = strBimapImage;
                }
            }

            FingerReaderManager.m_bTestDevice = false;

            this.zenrarenRoundedButtonTestFingerprintDevice.Enabled = true;
        }

        #endregion

        #region 系统设置界面 - 按键按下(回车键保存)
        private void SystemSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into a click on the save button, so saving follows the same path as
            // clicking it.
            if (e.KeyCode == Keys.Return)
            {
                this.btnSaveConfig.PerformClick();
            }
        }
        #endregion
    }

    #endregion
}
