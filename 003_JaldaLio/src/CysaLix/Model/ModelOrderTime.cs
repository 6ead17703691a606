/*
 * Holds one timed order record: order and card identity, a card type, two time stamps (MarchTime
 * and OutTime) each with its own ID and name, a state, an order state, a time rule ID, a remark
 * and a creation time. Unlike the other models it does not derive from BaseModel, and it is
 * declared partial. The constructor calls Clear, so a new instance has empty strings instead of
 * nulls and all three times set to the moment of construction. Clear can also be called later to
 * reset an existing instance for reuse.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;



namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// ModelOrderTime
    /// </summary>
    [Serializable]
    public partial class ModelOrderTime 
    {
        public ModelOrderTime()
        {
            // Calling Clear here, rather than relying on field defaults, means strings start empty
            // instead of null and the DateTime fields start at the current time instead of
            // DateTime.MinValue.
            Clear();
        }
        private int _id;

        private string _ordercode;

        private string _cardid;

        private string _cardname;

        private int _cardtype;

        private DateTime _marchtime;

        private int _state;

        private DateTime _outtime;

        private int _startid;

        private string _startname;

        private int _outid;

        private string _outname;

        private string _remark;

        private DateTime _createtime;

        /// <summary>
        /// Separate from _state. Both are plain ints with no enum or range check, so any value is
        /// accepted.
        /// </summary>
        private int _orderstate;

        private int _timeruleid;

        public int OrderState
        {
            get { return _orderstate; }
            set { _orderstate = value; }
        }

        public int TimeRuleID
        {
            get { return _timeruleid; }
            set { _timeruleid = value; }
        }

        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public string OrderCode
        {
            get
            {
                return this._ordercode;
            }
            set
            {
                this._ordercode = value;
            }
        }
        public string CardID
        {
            get
            {
                return this._cardid;
            }
            set
            {
                this._cardid = value;
            }
        }
        public string CardName
        {
            get
            {
                return this._cardname;
            }
            set
            {
                this._cardname = value;
            }
        }
        public int CardType
        {
            get
            {
                return this._cardtype;
            }
            set
            {
                this._cardtype = value;
            }
        }
        public DateTime MarchTime
        {
            get
            {
                return this._marchtime;
            }
            set
            {
                this._marchtime = value;
            }
        }
        public int State
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }
        public DateTime OutTime
        {
            get
            {
                return this._outtime;
            }
            set
            {
                this._outtime = value;
            }
        }
        public int StartID
        {
            get
            {
                return this._startid;
            }
            set
            {
                this._startid = value;
            }
        }
        public string StartName
        {
            get
            {
                return this._startname;
            }
            set
            {
                this._startname = value;
            }
        }
        public int OutID
        {
            get
            {
                return this._outid;
            }
            set
            {
                this._outid = value;
            }
        }
        public string OutName
        {
            get
            {
                return this._outname;
            }
            set
            {
                this._outname = value;
            }
        }
        public string Remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
        public DateTime CreateTime
        {
            get
            {
                return this._createtime;
            }
            set
            {
                this._createtime = value;
            }
        }

        /// <summary>
        /// Resets every field to its starting state: no ID, empty texts, zero codes and the
        /// current time.
        /// </summary>
        public void Clear()
        {
            _id = 0;
            // The chained assignment gives all six strings the same empty value, so code reading
            // them right after Clear needs no null check.
            _ordercode = _cardid = _cardname = _startname = _outname = _remark = "";
            _cardtype = _state = _startid = _outid = _orderstate = _timeruleid = 0;
            // DateTime.Now is read once and the same value goes to all three fields. Right after
            // Clear, OutTime therefore equals MarchTime, and a span computed as OutTime minus
            // MarchTime is zero until OutTime is set. The value is local time, not UTC.
            _marchtime = _outtime = _createtime = DateTime.Now;
        }
    }
}
