/*
 * Carries one record of identifiers, amounts and times as independent read-write properties, with
 * no checks between them. Only t_create_time is initialised, to the local construction time. Until
 * assigned, the strings are null, pk and i_status are 0, f_total_money is 0m and t_end_time is
 * DateTime.MinValue. The number fields v_dd_no, v_return_no, v_zf_no, v_out_trade_no,
 * v_channel_trade_no and v_channel_order_no are plain strings, so the class enforces no format or
 * uniqueness on them.
 */
using System;


namespace JaldaLio.CysaLix.Model
{
    //订单表
    [Serializable]
    public class zenraren_zf_dd 
    {
        public zenraren_zf_dd()
        {
            _t_create_time = DateTime.Now;
        }

        private int _pk;
        private int _i_status;
        private int _i_operator_pk;
        private string _v_operator_name;
        private string _v_dd_no;
        private string _v_return_no;
        private string _v_zf_no;
        /// <summary>
        /// _i_pay_type is typed as string, so it holds text, and any comparison against it is a
        /// string comparison, not a numeric one.
        /// </summary>
        private string _i_pay_type;
        private DateTime _t_create_time;
        private string _v_merchant_name;
        private string _v_merchant_no;
        private string _v_terminal_id;
        /// <summary>
        /// decimal keeps exact base-10 amounts: 0.10 plus 0.20 gives exactly 0.30, without the
        /// rounding error a double would introduce. No scale or sign limit is applied here.
        /// </summary>
        private decimal _f_total_money;
        /// <summary>
        /// _t_end_time is not initialised, so it reads DateTime.MinValue until assigned. Nothing
        /// here checks that it is later than t_create_time.
        /// </summary>
        private DateTime _t_end_time;
        private string _v_out_trade_no;
        private string _v_channel_trade_no;
        private string _v_channel_order_no;
        private string _v_user_id;

        public int pk
        {
            get { return _pk; }
            set { _pk = value; }
        }
        /// <summary>
        /// i_status is a bare int with no allowed range, so any value, including a negative one, is
        /// stored as given.
        /// </summary>
        public int i_status
        {
            get { return _i_status; }
            set { _i_status = value; }
        }
        public int i_operator_pk
        {
            get { return _i_operator_pk; }
            set { _i_operator_pk = value; }
        }
        public string v_operator_name
        {
            get { return _v_operator_name; }
            set { _v_operator_name = value; }
        }
        public string v_dd_no
        {
            get { return _v_dd_no; }
            set { _v_dd_no = value; }
        }
        public string v_return_no
        {
            get { return _v_return_no; }
            set { _v_return_no = value; }
        }
        public string v_zf_no
        {
            get { return _v_zf_no; }
            set { _v_zf_no = value; }
        }
        public string i_pay_type
        {
            get { return _i_pay_type; }
            set { _i_pay_type = value; }
        }
        public DateTime t_create_time
        {
            get { return _t_create_time; }
            set { _t_create_time = value; }
        }
        public string v_merchant_name
        {
            get { return _v_merchant_name; }
            set { _v_merchant_name = value; }
        }
        public string v_merchant_no
        {
            get { return _v_merchant_no; }
            set { _v_merchant_no = value; }
        }
        public string v_terminal_id
        {
            get { return _v_terminal_id; }
            set { _v_terminal_id = value; }
        }
        public decimal f_total_money
        {
            get { return _f_total_money; }
            set { _f_total_money = value; }
        }
        public DateTime t_end_time
        {
            get { return _t_end_time; }
            set { _t_end_time = value; }
        }
        public string v_out_trade_no
        {
            get { return _v_out_trade_no; }
            set { _v_out_trade_no = value; }
        }
        public string v_channel_trade_no
        {
            get { return _v_channel_trade_no; }
            set { _v_channel_trade_no = value; }
        }
        public string v_channel_order_no
        {
            get { return _v_channel_order_no; }
            set { _v_channel_order_no = value; }
        }
        public string v_user_id
        {
            get { return _v_user_id; }
            set { _v_user_id = value; }
        }
    }
}
