/*
 * Helper methods that toggle the form's busy state, each setting one property of the member-type
 * tree, the circular progress control or the body panel to a fixed value. Visibility and animation
 * of the progress control are set separately, so showing it does not start it.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JaldaLio.CysaLix.Model;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.Editors;

using JaldaLio.CysaLix.BLL;
using JaldaLio.Modules;
namespace JaldaLio.SMS.SmsReminder
{
    public partial class MemberSelectContactsForm : Form
    {
        private void LockMemberTypeTree()
        {
            advTreeMemberType.Enabled = false;
        }

        private void DisableMemberTypeTree()
        {
            // Sets the same value as LockMemberTypeTree.
            advTreeMemberType.Enabled = false;
        }

        private void ShowLoadingProgress()
        {
            circularProgressLoading.Visible = true;
        }

        private void StartLoadingProgress()
        {
            circularProgressLoading.IsRunning = true;
        }

        private void DisableBody()
        {
            // In Windows Forms a disabled panel also blocks input to all its child controls.
            panelExBody.Enabled = false;
        }

        private void HideLoadingProgress()
        {
            circularProgressLoading.Visible = false;
        }

        private void StopLoadingProgress()
        {
            circularProgressLoading.IsRunning = false;
        }

        private void EnableBody()
        {
            panelExBody.Enabled = true;
        }

        private void UnlockMemberTypeTree()
        {
            advTreeMemberType.Enabled = true;
        }

        private void EnableMemberTypeTree()
        {
            advTreeMemberType.Enabled = true;
        }
    }



}
