using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZENRARENControlLibrary;
using ZENRARENCommonFunction;
using JaldaLio.Controls;
using JaldaLio.DataSetMember.DALMember;
using JaldaLio.DataSetMember.DSMemberTableAdapters;
using JaldaLio.Function;
using JaldaLio.Global;
using JaldaLio.Properties;
using SdkExprotFunction;

using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using JaldaLio.DataSetMember;

namespace JaldaLio.FormsMember
{
    public partial class RechargeMoney : KeyShortcutForm
    {
        /// <summary>
        /// Clicking this button only opens the search control's member list; it does not itself
        /// change any card.
        /// </summary>
        private void btnAddMemberCardInfo_Click(object sender, EventArgs e)
        {
            // Staff pick the member here whose card is being recharged.
            zenrarenSearchMember1.ShowMemberList();
        }
    }
}
