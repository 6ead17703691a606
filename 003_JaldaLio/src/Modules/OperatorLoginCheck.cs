using System;
using JaldaLio.CysaLix.BLL;
using JaldaLio.Common.DEncrypt;
using ZENRARENCommonFunction;

namespace JaldaLio.Modules
{
    /// <summary>
    /// 操作员登录校验: the program's side of ZenrarenCommonResource.mainCommonInterface. The
    /// password is checked against zenraren_xtgl_account (stored DES-encrypted, as
    /// StaffDepartmentSet stores it); a match logs the operator in (LoginManager).
    /// </summary>
    public class OperatorLoginCheck : ICommonInterface
    {
        public bool IsCheckLoginPassword(object connect, string account, string passwordSha1)
        {
            CysaLix.Model.zenraren_xtgl_account model = LoginManager.Instance.getAccountModel(account);
            if (model == null || string.IsNullOrEmpty(model.v_password) || string.IsNullOrEmpty(passwordSha1))
            {
                return false;
            }
            if (!string.Equals(DESEncrypt.Decrypt(model.v_password).Sha1Digest(), passwordSha1, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            // loginSystem also refuses a deleted account (i_delete) and sets the logged-in operator.
            return LoginManager.Instance.loginSystem(account, model.v_password);
        }
    }
}
