/*
 * Holds one serializable activity rule whose Rule property stores the rule as an XML fragment,
 * next to four typed properties that mirror that fragment's attributes. RuleXMLCastRules fills the
 * typed properties from Rule, and RulesCastRuleXML rebuilds Rule from them. The two views match
 * only if the right method is called after one side changes, and Rule must be set before it is
 * parsed.
 */
using System;
using System.Xml;

namespace JaldaLio.CysaLix.Model
{
    [Serializable]
    public class ModelActivityRule:BaseModel
    {
        int _id;
        string _title;
        int _target;
        int _deadlinetype;
        string _deadline;
        int _type;
        string _rule;
        string _remark;
        DateTime _createtime;
        int _ruleType ;
        decimal _reach ;
        decimal _gave ;
        int _isDouble;

        public int ID
        {
            set{ _id = value; }
            get{ return _id; }
        }
        public string Title
        {
            set{ _title = value; }
            get{ return _title; }
        }
        public int Target
        {
            set{ _target = value; }
            get{ return _target; }
        }
        public int DeadlineType
        {
            set{ _deadlinetype = value; }
            get{ return _deadlinetype; }
        }
        public string Deadline
        {
            set{ _deadline = value; }
            get{ return _deadline; }
        }
        public int Type
        {
            set{ _type = value; }
            get{ return _type; }
        }
        public string Rule
        {
            set{ _rule = value; }
            get{ return _rule; }
        }
        public string Remark
        {
            set{ _remark = value; }
            get{ return _remark; }
        }
        public DateTime CreateTime
        {
            set{ _createtime = value; }
            get{ return _createtime; }
        }
        public int RuleType
        {
            set { _ruleType = value; }
            get { return _ruleType; }
        }
        public decimal Reach
        {
            set { _reach = value; }
            get { return _reach; }
        }
        public decimal Gave
        {
            set { _gave = value; }
            get { return _gave; }
        }
        public int IsDouble
        {
            set { _isDouble = value; }
            get { return _isDouble; }
        }

        public ModelActivityRule()
            : base()
        {

        }

        /// <summary>
        /// 将XML规则转换成对象规则
        /// </summary>
        public void RuleXMLCastRules()
        {
            XmlNode aXmlNode;

            XmlDocument ruleXml = new XmlDocument();
            // Wrapping the text in a root element lets a bare fragment such as <rule .../> load as
            // a well-formed document. If Rule is null, the result is <root></root> and the lookup
            // below finds nothing.
            ruleXml.LoadXml("<root>" + Rule + "</root>");

            // Only the first rule element directly under the root is read. When there is none, the
            // result is null and the next line throws a NullReferenceException.
            aXmlNode = ruleXml.SelectSingleNode("/root/rule");

            // A missing attribute also throws a NullReferenceException. A non-numeric value throws
            // a FormatException, and parsing uses the current culture.
            RuleType = int.Parse(aXmlNode.Attributes["RuleType"].InnerText.ToString());
            Reach = decimal.Parse(aXmlNode.Attributes["Reach"].InnerText.ToString());
            Gave = decimal.Parse(aXmlNode.Attributes["Gave"].InnerText.ToString());
            IsDouble = int.Parse(aXmlNode.Attributes["IsDouble"].InnerText.ToString());
        }

        /// <summary>
        /// 将对象规则转换成XML规则
        /// </summary>
        public void RulesCastRuleXML()
        {
            // Replaces Rule entirely: RuleType 1, Reach 100, Gave 20 and IsDouble 0 give <rule
            // RuleType="1" Reach="100" Gave="20" IsDouble="0"/>, which RuleXMLCastRules reads back
            // to the same values.
            this.Rule = string.Format("<rule RuleType=\"{0}\" Reach=\"{1}\" Gave=\"{2}\" IsDouble=\"{3}\"/>",
                                       this.RuleType, this.Reach, this.Gave, IsDouble
                                      );
        }
    }
}
