/*
 * A data holder for one row of six string fields. Prices and state are kept as text, just as they
 * are given. It can be filled in one of two ways: through the parameterless constructor followed
 * by property setters, or through the six-argument constructor.
 */
namespace SmsPlatClient.Model
{
    class PublicExclusivityModel
    {
        private string _dockingCode;
        /// <summary>
        /// 对接号
        /// </summary>
        public string DockingCode
        {
            get { return _dockingCode; }
            set { _dockingCode = value; }
        }
        private string _itemName;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }
        private string _recvPrice;
        /// <summary>
        /// 进价
        /// </summary>
        public string RecvPrice
        {
            get { return _recvPrice; }
            set { _recvPrice = value; }
        }
        private string _sendPrice;
        /// <summary>
        /// 出价
        /// </summary>
        public string SendPrice
        {
            get { return _sendPrice; }
            set { _sendPrice = value; }
        }
        private string _cardState;
        /// <summary>
        /// 状态
        /// </summary>
        public string CardState
        {
            get { return _cardState; }
            set { _cardState = value; }
        }
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        public PublicExclusivityModel() { }
        /// <summary>
        /// Each argument is copied to the property with the same position and name. None is checked
        /// or converted, so null or empty strings are kept as they are, and the order matters
        /// because every argument is a string and the compiler cannot catch two of them being
        /// swapped.
        /// </summary>
        public PublicExclusivityModel(string dockingcode, string itemname, string recvprice, string sendprice, string cardstate, string remark)
        {
            DockingCode = dockingcode;
            ItemName = itemname;
            RecvPrice = recvprice;
            SendPrice = sendprice;
            CardState = cardstate;
            Remark = remark;
        }
    }
}
