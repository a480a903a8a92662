/*
 * Holds one payment record as four strings (amount, date, trade number and payment method), filled
 * through the constructor. Each property stays writable afterwards.
 */
namespace SmsPlatClient.Model
{
    class PayRecordModel
    {
        private string _money;//金额
        private string _date;//日期
        private string _tradeNo;//交易单号
        private string _payType;//支付方式

        public string Money
        {
            get { return _money; }
            set { _money = value; }
        }
        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public string TradeNo
        {
            get { return _tradeNo; }
            set { _tradeNo = value; }
        }
        public string PayType
        {
            get { return _payType; }
            set { _payType = value; }
        }

        /// <summary>
        /// Arguments are taken in the order amount, date, trade number, payment method. Nothing is
        /// parsed or checked, so values, nulls included, are stored exactly as given.
        /// </summary>
        public PayRecordModel(string money, string date, string tradeno, string paytype)
        {
            this.Money = money;
            this.Date = date;
            this.TradeNo = tradeno;
            this.PayType = paytype;
        }
    }
}
