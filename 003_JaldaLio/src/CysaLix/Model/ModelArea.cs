/*
 * Holds one area record as plain get/set properties over private fields, with no logic or
 * validation of its own. It derives from BaseModel but, unlike ModelActivityRule, has no
 * Serializable attribute. It has no explicit constructor, so unset values keep their defaults:
 * zero, null strings and DateTime.MinValue for CreateTime.
 */
using System;

namespace JaldaLio.CysaLix.Model
{
   public class ModelArea:BaseModel
    {
       int id;
       string areaCode;
       int areaClassId;
       int areaStatus;
       int isExistRent;
       DateTime createTime;
       decimal arearent;
       string areaname;
       public string AreaName
       {
           get { return areaname; }
           set { areaname = value; }
       }
       /// <summary>
       /// AreaRent is a decimal, so rent amounts keep exact decimal fractions without binary
       /// rounding.
       /// </summary>
       public decimal AreaRent
       {
           get { return arearent; }
           set { arearent = value; }
       }
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; }
        }
        public int AreaClassID
        {
            get { return areaClassId; }
            set { areaClassId = value; }
        }
        public int AreaStatus
        {
            get { return areaStatus; }
            set { areaStatus = value; }
        }
        public int IsExistRent
        {
            get { return isExistRent; }
            set { isExistRent = value; }
        }
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
    }
}
