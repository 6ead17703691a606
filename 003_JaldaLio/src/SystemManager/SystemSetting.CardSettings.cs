/*
 * Loads, shows and saves the member-card hardware settings on the SystemSetting form for IC cards,
 * magnetic cards and fingerprint devices. InitUIDataControl fills the device, interface and type
 * combo boxes from string arrays on MemberManagerParameterSetting and sets defaults. The Load
 * methods then read each stored setting by key and put it into both a cached m_ field and its
 * control, so Init must run first or the restored indexes have no items to select. The Save
 * methods compare each control with its cached field and write only the values that differ,
 * updating the cache as they go. The IC-card password is held as plain text in the field and
 * control and is DES-encrypted only in storage.
 */
namespace JaldaLio.SystemManager
{
    using DevComponents.DotNetBar;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using JaldaLio;
    using JaldaLio.Common;
    using JaldaLio.FormsMember;
    using JaldaLio.Modules;
    public partial class SystemSetting : KeyShortcutForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the form without calling any Save method, so unsaved edits on the card
            // settings are dropped.
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitUIDataControl()
        {
            string[] strArray;

            // Each list is cleared before it is filled, so calling this method again does not
            // duplicate items.
            this.comboBoxICCardDeviceList.Items.Clear();
            strArray = (string[]) JaldaLio.Modules.MemberManagerParameterSetting.m_strICCardArray;
            foreach (string item in strArray)
            {
                this.comboBoxICCardDeviceList.Items.Add(item);
            }
            // Setting SelectedIndex to 0 needs at least one item; an empty source array makes this
            // assignment throw ArgumentOutOfRangeException.
            this.comboBoxICCardDeviceList.SelectedIndex = 0;

            this.comboBoxICCardInterface.Items.Clear();
            strArray = (string[]) JaldaLio.Modules.MemberManagerParameterSetting.m_strICCardInterfaceArray;
            foreach (string item in strArray)
            {
                this.comboBoxICCardInterface.Items.Add(item);
            }
            // The interface default is set through Text rather than by index, unlike the other
            // combo boxes; the stored index applied later by LoadICCardParametersControlData
            // replaces it.
            this.comboBoxICCardInterface.Text = "USB";

            this.comboBoxICCardTypes.Items.Clear();
            strArray = (string[]) JaldaLio.Modules.MemberManagerParameterSetting.m_strICCardTypes1Array;
            foreach (string item in strArray)
            {
                this.comboBoxICCardTypes.Items.Add(item);
            }
            this.comboBoxICCardTypes.SelectedIndex = 0;
            // Default baud rate shown until a stored value is loaded;
            // LoadICCardParametersControlData overwrites it only when the setting exists.
            this.zenrarenTextBoxExICCardBaudRate.Text = "9600";

            this.comboBoxFingerprintDeviceList.Items.Clear();
            strArray = (string[]) JaldaLio.Modules.MemberManagerParameterSetting.m_strFingerprintCardArray;
            foreach (string item in strArray)
            {
                this.comboBoxFingerprintDeviceList.Items.Add(item);
            }
            this.comboBoxFingerprintDeviceList.SelectedIndex = 0;

            this.comboBoxFingerprintDeviceInterface.Items.Clear();
            strArray = (string[]) JaldaLio.Modules.MemberManagerParameterSetting.m_strFingerprintCardInterfaceArray;
            foreach (string item in strArray)
            {
                this.comboBoxFingerprintDeviceInterface.Items.Add(item);
            }
            this.comboBoxFingerprintDeviceInterface.SelectedIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadICCardParametersControlData()
        {
            // A null result means the key has never been stored, and then both the field and the
            // checkbox keep their current state.
            string str = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_ic_card);
            if (str != null)
            {
                // int.Parse throws FormatException on non-numeric stored text. Only 0 and 1 change
                // the checkbox; a stored 2 is kept in the field but leaves the checkbox as it was,
                // and on the next save the checkbox value (0 or 1) differs from 2 and is written
                // back.
                this.m_i_enable_ic_card = int.Parse(str);
                if (this.m_i_enable_ic_card == 0)
                {
                    this.zenrarenCheckBoxEnableICCard.Checked = false;
                }
                else if (this.m_i_enable_ic_card == 1)
                {
                    this.zenrarenCheckBoxEnableICCard.Checked = true;
                }
            }
            string deviceNameIndex = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_ic_card_device_name_index);
            if (deviceNameIndex != null)
            {
                this.m_i_ic_card_device_name_index = int.Parse(deviceNameIndex);
                // The stored index must be within the items added by InitUIDataControl, or this
                // assignment throws ArgumentOutOfRangeException.
                this.comboBoxICCardDeviceList.SelectedIndex = this.m_i_ic_card_device_name_index;
                // Runs only after the stored device index has been applied to the list.
                this.ChanageSelectedICCardDeviceName();
            }
            string s = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_ic_card_device_interface_index);
            if (s != null)
            {
                this.m_i_ic_card_device_interface_index = int.Parse(s);
                this.comboBoxICCardInterface.SelectedIndex = this.m_i_ic_card_device_interface_index;
            }
            string deviceTypesIndex = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_ic_card_device_types_index);
            if (deviceTypesIndex != null)
            {
                this.m_i_ic_card_device_types_index = int.Parse(deviceTypesIndex);
                this.comboBoxICCardTypes.SelectedIndex = this.m_i_ic_card_device_types_index;
            }
            string baudRate = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.s_ic_card_device_baud_rate);
            if (baudRate != null)
            {
                // The baud rate stays a string end to end; it is neither parsed nor range-checked
                // here or when saved.
                this.m_s_ic_card_device_baud_rate = baudRate;
                this.zenrarenTextBoxExICCardBaudRate.Text = this.m_s_ic_card_device_baud_rate;
            }
            string readWritePassword = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.s_ic_card_device_read_write_password);
            if (readWritePassword != null)
            {
                this.m_s_ic_card_device_read_write_password = readWritePassword;
                // An empty stored password is shown as empty and not passed to Decrypt; any other
                // value is decrypted so the field holds the same plain text the user sees and
                // edits.
                if (this.m_s_ic_card_device_read_write_password != "")
                {
                    this.m_s_ic_card_device_read_write_password = JaldaLio.Common.DEncrypt.DESEncrypt.Decrypt(this.m_s_ic_card_device_read_write_password);
                }
                this.zenrarenTextBoxExICCardPassword.Text = this.m_s_ic_card_device_read_write_password;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadMagcardParametersControlData()
        {
            // Magnetic-card flags follow the same 0/1 pattern as the IC-card flag: null keeps the
            // current state and other numbers leave the checkbox untouched.
            string str = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_magcard_manual_input_num);
            if (str != null)
            {
                this.m_i_enable_magcard_manual_input_num = int.Parse(str);
                if (this.m_i_enable_magcard_manual_input_num == 0)
                {
                    this.zenrarenCheckBoxEnableManualInputNum.Checked = false;
                }
                else if (this.m_i_enable_magcard_manual_input_num == 1)
                {
                    this.zenrarenCheckBoxEnableManualInputNum.Checked = true;
                }
            }
            string createAutoSend = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_magcard_create_auto_send);
            if (createAutoSend != null)
            {
                this.m_i_enable_magcard_create_auto_send = int.Parse(createAutoSend);
                if (this.m_i_enable_magcard_create_auto_send == 0)
                {
                    this.zenrarenCheckBoxEnableMagcardCreateAutoSendCard.Checked = false;
                }
                else if (this.m_i_enable_magcard_create_auto_send == 1)
                {
                    this.zenrarenCheckBoxEnableMagcardCreateAutoSendCard.Checked = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFingerprintCardParametersControlData()
        {
            string str = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_fingerprint_card);
            if (str != null)
            {
                this.m_i_enable_fingerprint_card = int.Parse(str);
                if (this.m_i_enable_fingerprint_card == 0)
                {
                    this.zenrarenCheckBoxEnableFingerprintCard.Checked = false;
                }
                else if (this.m_i_enable_fingerprint_card == 1)
                {
                    this.zenrarenCheckBoxEnableFingerprintCard.Checked = true;
                }
            }
            string deviceNameIndex = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_fingerprint_card_device_name_index);
            if (deviceNameIndex != null)
            {
                this.m_i_fingerprint_card_device_name_index = int.Parse(deviceNameIndex);
                // Like the IC-card indexes, this depends on the fingerprint lists already being
                // filled by InitUIDataControl.
                this.comboBoxFingerprintDeviceList.SelectedIndex = this.m_i_fingerprint_card_device_name_index;
            }
            string deviceInterfaceIndex = JaldaLio.Modules.MemberManagerParameterSetting.GetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_fingerprint_card_device_interface_index);
            if (deviceInterfaceIndex != null)
            {
                this.m_i_fingerprint_card_device_interface_index = int.Parse(deviceInterfaceIndex);
                this.comboBoxFingerprintDeviceInterface.SelectedIndex = this.m_i_fingerprint_card_device_interface_index;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveICCardParametersControlData()
        {
            bool flag = true;
            // The check runs before any setting is written, so returning false here leaves storage
            // and every cached field unchanged.
            if (this.zenrarenCheckBoxEnableICCard.Checked && (this.zenrarenTextBoxExICCardPassword.Text == ""))
            {
                MessageBoxFunction.showWarningMessageBox("IC卡读写密码不能为空！");
                flag = false;
                return flag;
            }
            // The checkbox maps to 1 or 0; for example checked with a cached 0 gives 1, which
            // differs, so "1" is stored and the cache becomes 1.
            int num = this.zenrarenCheckBoxEnableICCard.Checked ? 1 : 0;
            if (num != this.m_i_enable_ic_card)
            {
                this.m_i_enable_ic_card = num;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_ic_card, num.ToString());
            }
            // Cached fields hold the last loaded or saved value, so an unchanged selection makes
            // no storage call.
            if (this.comboBoxICCardDeviceList.SelectedIndex != this.m_i_ic_card_device_name_index)
            {
                this.m_i_ic_card_device_name_index = this.comboBoxICCardDeviceList.SelectedIndex;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_ic_card_device_name_index, this.m_i_ic_card_device_name_index.ToString());
            }
            if (this.comboBoxICCardInterface.SelectedIndex != this.m_i_ic_card_device_interface_index)
            {
                this.m_i_ic_card_device_interface_index = this.comboBoxICCardInterface.SelectedIndex;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_ic_card_device_interface_index, this.m_i_ic_card_device_interface_index.ToString());
            }
            if (this.comboBoxICCardTypes.SelectedIndex != this.m_i_ic_card_device_types_index)
            {
                this.m_i_ic_card_device_types_index = this.comboBoxICCardTypes.SelectedIndex;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_ic_card_device_types_index, this.m_i_ic_card_device_types_index.ToString());
            }
            string baudRate = this.zenrarenTextBoxExICCardBaudRate.Text;
            // Plain string comparison, so "9600" and " 9600" count as different and the edited
            // text is stored as typed.
            if (this.m_s_ic_card_device_baud_rate != baudRate)
            {
                this.m_s_ic_card_device_baud_rate = baudRate;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.s_ic_card_device_baud_rate, baudRate);
            }
            string readWritePassword = this.zenrarenTextBoxExICCardPassword.Text;
            // Comparison is between plain-text values; only the stored copy is encrypted, which
            // matches how LoadICCardParametersControlData decrypts it.
            if (this.m_s_ic_card_device_read_write_password != readWritePassword)
            {
                this.m_s_ic_card_device_read_write_password = readWritePassword;
                // An empty password, allowed when the IC card is disabled, is still passed to
                // Encrypt on this path, while loading skips Decrypt for an empty stored value.
                string str = JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt(this.m_s_ic_card_device_read_write_password);
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.s_ic_card_device_read_write_password, str);
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveMagcardParametersControlData()
        {
            // This method and the fingerprint save have no validation step, so both return true in
            // every case.
            bool flag = true;
            int num = this.zenrarenCheckBoxEnableManualInputNum.Checked ? 1 : 0;
            if (num != this.m_i_enable_magcard_manual_input_num)
            {
                this.m_i_enable_magcard_manual_input_num = num;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_magcard_manual_input_num, num.ToString());
            }
            int createAutoSend = this.zenrarenCheckBoxEnableMagcardCreateAutoSendCard.Checked ? 1 : 0;
            if (createAutoSend != this.m_i_enable_magcard_create_auto_send)
            {
                this.m_i_enable_magcard_create_auto_send = createAutoSend;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_magcard_create_auto_send, createAutoSend.ToString());
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveFingerprintCardParametersControlData()
        {
            bool flag = true;
            int num = this.zenrarenCheckBoxEnableFingerprintCard.Checked ? 1 : 0;
            if (num != this.m_i_enable_fingerprint_card)
            {
                this.m_i_enable_fingerprint_card = num;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_enable_fingerprint_card, num.ToString());
            }
            // SelectedIndex is -1 when nothing is selected, and that value would be stored as text
            // like any other index.
            int selectedIndex = this.comboBoxFingerprintDeviceList.SelectedIndex;
            if (selectedIndex != this.m_i_fingerprint_card_device_name_index)
            {
                this.m_i_fingerprint_card_device_name_index = selectedIndex;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_fingerprint_card_device_name_index, selectedIndex.ToString());
            }
            int interfaceIndex = this.comboBoxFingerprintDeviceInterface.SelectedIndex;
            if (interfaceIndex != this.m_i_fingerprint_card_device_interface_index)
            {
                this.m_i_fingerprint_card_device_interface_index = interfaceIndex;
                JaldaLio.Modules.MemberManagerParameterSetting.SetMemberManagerSettingForKey(JaldaLio.Modules.MemberManagerParameterSetting.i_fingerprint_card_device_interface_index, interfaceIndex.ToString());
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void zenrarenRoundedButtonResetICCard_Click(object sender, EventArgs e)
        {
            // Opens ICCardMgr modally in ReInitCard mode; ShowDialog blocks until that window
            // closes, and its result is ignored.
            new ICCardMgr { m_eICCardOperationType = ICCardOperationType.ReInitCard }.ShowDialog();
        }
    }
}
