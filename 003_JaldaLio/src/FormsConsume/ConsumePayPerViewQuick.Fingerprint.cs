/*
 * Handles the fingerprint and member-card side of per-visit consumption. Double-clicking an order
 * row loads that card's details and its remaining per-visit items into the second tab. The verify
 * button starts a worker thread that fetches the enrolled fingerprint list and passes it to
 * FingerReaderManager along with two callbacks. Each callback uses BeginInvoke to hand its result
 * to a handler on the UI thread. On a successful match, the handler loads the member into
 * m_modelMemberCardInfo and shows it. A goods item must be selected before verification can begin.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using JaldaLio.Modules;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsConsume
{
    /// <summary>
    /// Present Plan 专案消费
    /// 按次项目专案，消费完最后一次本次专案自动完结
    /// </summary>
    public partial class ConsumePayPerViewQuick : KeyShortcutForm
    {
        #region 弹出成员卡信息

        /// <summary>
        /// 弹出成员卡信息
        /// </summary>
        private void dgvOrderList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 0 of the first selected row holds the card key used by both lookups below.
            if (dgvOrderList.SelectedRows.Count != 0)
            {
                // The item list is cleared first so it shows only the card just picked, and tab
                // index 1 is brought forward to display it.
                dataGridView_List.Rows.Clear();

                myTabControl.SelectedIndex = 1;

                //弹出成员卡类型信息
                ModelMemCard tmpMemberCardData = new CysaLix.BLL.MemCard().GetModel(
    dgvOrderList.SelectedRows[0].Cells[0].Value.ToString());

                ShowMemberCardInfo(tmpMemberCardData);

                // Tables[0] holds the count-based rows for this card, and each row supplies a
                // GoodsID and its OverCount.
                DataTable dtTable =
        new CysaLix.BLL.CardByCount().GetList(
        dgvOrderList.SelectedRows[0].Cells[0].Value.ToString()).Tables[0];
                foreach (DataRow drRows in dtTable.Rows)
                {
                    // Only goods whose GoodsType is 1 count as per-visit items. Any other
                    // goods on the card are left out of the remaining-visits list.
                    if (new JaldaLio.CysaLix.BLL.Goods().GetModel(Convert.ToInt32(drRows["GoodsID"].ToString())).GoodsType != 1)
                    {
                        continue;
                    }
                    // Columns are filled as remaining count, then goods name, with the Goods model
                    // fetched again by the same GoodsID.
                    dataGridView_List.Rows.Add(new object[] {
                            drRows["OverCount"].ToString(),
                            new JaldaLio.CysaLix.BLL.Goods().GetModel(Convert.ToInt32(drRows["GoodsID"].ToString())).Name
                        });
                }
            }
        }


        #endregion


        #region 验证指纹信息
        /// <summary>
        /// 验证指纹信息
        /// </summary>
        private void btnVerifyFingerCode_Click(object sender, EventArgs e)
        {
            // Verification only starts once m_modelGoodsObject is set; otherwise the user is sent
            // back to the goods code box.
            if (m_modelGoodsObject != null)
            {
                // The button stays disabled until the completion handler or the device-open
                // failure handler re-enables it, so a second verification cannot start while one
                // is running.
                btnVerifyFingerCode.Enabled = false;

                // Device reading runs off the UI thread so the form stays responsive while waiting
                // for a finger.
                Thread tmpThreadObject = new Thread(VerifyFingerprintInformation);
                tmpThreadObject.Start();
                tmpThreadObject.IsBackground = true;

                if (!tmpThreadObject.IsAlive)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            else
            {
                MessageBox.Show("请先选择项目!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtGoodsCode.SelectAll();
                txtGoodsCode.Focus();

                // The card id is cleared so no stale card remains from an earlier attempt.
                txtCardId.Text = "";
            }
        }

        /// <summary>
        /// 1、验证指纹获取会员编号
        /// 2、弹出会员信息
        /// </summary>
        private void VerifyFingerprintInformation()
        {
            //取得会员指纹列表
            List<string> memberListForVerify = (new CysaLix.BLL.MemberProfileManager()).getFingerMemberFingerList();
            // A null or empty enrolment list returns before the reader is started.
            if (memberListForVerify == null || memberListForVerify.Count <= 0)
            {
                return;
            }

            //启动指纹验证
            FingerReaderManager.FingerprintVerification(
                memberListForVerify,
                new FingerReaderManager.FingerprintVerificationCompleteDelegate(SafeSendFingerprintVerificationCompleteToUI),
                new FingerReaderManager.FingerprintDeviceOpenDelegate(FingerprintStartInputDelegateMethod));
        }


        /// <summary>
        /// 安全的调用FingerprintVerificationCompleteDelegate方法
        /// </summary>
        /// <param name="bVerificationSuccess">是否成功</param>
        /// <param name="strIdentifyFingerprintBase64">验证通过的会员指纹文件(txt,转码)</param>
        /// <param name="nIdentifyScore">验证通过的会员指纹相似度</param>
        private void SafeSendFingerprintVerificationCompleteToUI(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the handler on the UI thread and returns at once, so the
                // worker is not held while message boxes are shown.
                this.BeginInvoke(new SendFingerprintVerificationCompleteToUIDelegate(FingerprintVerificationCompleteDelegate),
                    new object[] { bVerificationSuccess, strIdentifyFingerprintBase64, nIdentifyScore });
            }
        }

        /// <summary>
        /// 指纹验证完成
        /// </summary>
        /// <param name="bVerificationSuccess">是否成功</param>
        /// <param name="strIdentifyFingerprintBase64">验证通过的会员指纹文件(txt,转码)</param>
        /// <param name="nIdentifyScore">验证通过的会员指纹相似度</param>
        private void FingerprintVerificationCompleteDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore)
        {
            // Only the template length is logged, not its contents, and a null template is logged
            // as length 0.
            Debug.WriteLine(string.Format("FingerprintVerificationCompleteDelegate(bVerificationSuccess = {0}, strIdentifyFingerprintBase64.Length = {1}, nIdentifyScore = {2})",
                bVerificationSuccess, strIdentifyFingerprintBase64 == null ? 0 : strIdentifyFingerprintBase64.Length, nIdentifyScore));

            btnVerifyFingerCode.Enabled = true;

            if (bVerificationSuccess)
            {
                // A success that carries a null or empty template does nothing beyond re-enabling
                // the button.
                if (strIdentifyFingerprintBase64 != null && strIdentifyFingerprintBase64.Length > 0)
                {
                    // The member found for the matched template is stored on the form, and
                    // verifyMemberInfo must accept it before showMemberInfo displays it.
                    m_modelMemberCardInfo = (new CysaLix.BLL.MemberProfileManager()).getZLModelByFinger(strIdentifyFingerprintBase64);
                    if (verifyMemberInfo())
                    {
                        //显示卡信息
                        showMemberInfo();
                    }
                }
            }
            else
            {
                MessageBox.Show("该指纹没有对应的会员信息或指纹输入错误，请重新尝试验证！");
            }
        }
        #endregion

        #region 验证指纹时，启动指纹设备之后调用的UI相关函数
        /// <summary>
        /// 验证指纹时，启动指纹设备之后调用的UI相关函数
        /// </summary>
        private void FingerprintStartInputDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            if (this.InvokeRequired)
            {
                // The same BeginInvoke pattern is used, so the open result is handled on the UI
                // thread.
                this.BeginInvoke(new OpenFingerprintDeviceCompleteDelegate(OpenFingerprintDeviceCompleteDelegateMethod),
                    new object[] { openCode });
            }
        }

        private void OpenFingerprintDeviceCompleteDelegateMethod(FingerReaderManager.FingerprintDeviceOpenCode openCode)
        {
            // Success needs no action because the completion handler re-enables the button later;
            // every other code, including unknown values via default, re-enables it at once and
            // reports the failure.
            switch (openCode)
            {
                case FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenSuccess:
                    break;
                case FingerReaderManager.FingerprintDeviceOpenCode.DeviceOpenFail:
                default:
                    btnVerifyFingerCode.Enabled = true;
                    MessageBox.Show("指纹设备打开失败，请检查指纹设备");
                    break;
            }
        }
        #endregion


        #region buttonX1_Click
        private void buttonX1_Click(object sender, EventArgs e)
        {           
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only when disposing is true, and then the
            // base class releases the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
