/*
 * Holds two parallel arrays set in the constructor: display texts in strFont, and in strLink the
 * address for the text at the same index.
 */
namespace JaldaLio.Common
{
   public class AdString
    {
        public string[] strFont;
        public string[] strLink;
        public AdString()
        {
            // Both arrays have six entries, so keep them the same length when editing.
            strFont = new string[] { "云帆会员管理系统", "云帆美容美发会员管理系统", "云帆汽车美容会员管理系统", "云帆店铺收银管理系统", "云帆会员管理系统开台计时", "云帆游乐场会员管理系统" };
            strLink = new string[] { "http://www.membersystem.example/", "http://www.membersystem.example/", "http://www.membersystem.example/", "http://www.membersystem.example/", "http://www.membersystem.example/", "http://www.membersystem.example/" };
        }
    }
}
