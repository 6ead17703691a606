/*
 * Holds one SMS send request as untyped public fields: account, password, recipients, title and
 * content, plus creation and send times.
 */
using System;

namespace JaldaLio.SMS
{
    class SendSMSInfoObject
    {
        public object m_strAccount;
        public object m_strPassword;
        public object m_groupSendMemberContacts;

        public object m_strMsgContent;
        public object m_strMsgTitle;

        public DateTime m_timeCreateDateTime;
        public DateTime m_timeSendDateTime;
    }
}
