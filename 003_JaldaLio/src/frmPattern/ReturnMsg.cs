/*
 * Turns a ReturnEnum result into a bool, popping up a message box for each known failure so the
 * caller can test one flag.
 */
using System.Windows.Forms;
using JaldaLio.Common;

namespace JaldaLio.frmPattern
{
    public class ReturnMsg
    {
        public static bool ReturnMsgMethod(ReturnEnum ret)
        {
            bool b;
            switch (ret)
            {
                case ReturnEnum.Success: b = true; break;
                case ReturnEnum.ObjectNoExist: MessageBox.Show("数据不存在"); b = false; break;
                case ReturnEnum.ParError: MessageBox.Show("参数错误"); b = false; break;
                case ReturnEnum.ObjectExist: MessageBox.Show("数据已存在"); b = false; break;
                case ReturnEnum.OtherError: MessageBox.Show("未知错误"); b = false; break;
                // Any other enum value returns false without showing a message.
                default: b = false; break;
            }
            return b;
        }
    }
}
