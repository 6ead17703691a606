/*
 * Loads member cards on construction and copies each card's mobile number into a second list, so
 * both lists share the same order.
 */
using System.Collections.Generic;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.SMS
{
    class SendSMSContactsObject
    {
        public List<JaldaLio.CysaLix.Model.ModelMemCard> m_allMemberContacts;
        public List<string> m_listStrMobile;

        public SendSMSContactsObject( )
        {
            m_listStrMobile = new List<string>();
            m_allMemberContacts = new CysaLix.BLL.MemCard().getAllPhoneOfMemberByStatus(-1);
            foreach (var ele in m_allMemberContacts)
            {
                // Null or duplicate numbers are copied as they are, so the list can hold them.
                m_listStrMobile.Add(ele.Mobile);
            }
        }
    }
}
