/*
 * On a button click, the recharge form asks its member search control to show its member list.
 */
using System;
using System.Windows.Forms;

namespace JaldaLio.FormsMember
{
    public partial class RechargeMoney : KeyShortcutForm
    {
        private void btnAddMemberCardInfo_Click(object sender, EventArgs e)
        {
            searchMemberControl.ShowMemberList();
        }
    }
}
