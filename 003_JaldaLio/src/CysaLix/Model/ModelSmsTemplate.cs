/*
 * Holds an SMS message template as a name and a block of text, with an integer ID. The content is
 * stored exactly as given, with no placeholder handling and no length check.
 */
#region


#endregion

namespace JaldaLio.CysaLix.Model
{
    public class ModelSmsTemplate : BaseModel
    {
        #region Variables

        private int _id;
        private string _tempname;
        /// <summary>
        /// Null until assigned, so code reading TempContent must allow for a missing body.
        /// </summary>
        private string _tempcontent;

        #endregion

        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TempName
        {
            get { return _tempname; }
            set { _tempname = value; }
        }

        /// <summary>
        /// 模板内容
        /// </summary>
        public string TempContent
        {
            get { return _tempcontent; }
            set { _tempcontent = value; }
        }

        #endregion
    }
}
