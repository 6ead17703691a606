/*
 * Holds one area class record as plain properties over private fields, with no validation. It
 * derives from BaseModel and is not marked Serializable, and members left unset stay at zero, null
 * or DateTime.MinValue.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
    public class ModelAreaClass : BaseModel
    {
        int id;
        string areaName;
        int standardRule;
        DateTime createTime;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }
        public int StandardRule
        {
            get { return standardRule; }
            set { standardRule = value; }
        }
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
    }
}
