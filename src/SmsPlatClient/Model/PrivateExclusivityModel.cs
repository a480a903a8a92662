/*
 * Carries one channel row as eight strings: channel code, platform name, reply and send prices,
 * sign-up server address, state, docking state and remark. Nothing is parsed or validated, so
 * prices stay text and callers must convert them themselves.
 */
namespace SmsPlatClient.Model
{
    public class PrivateExclusivityModel
    {
         /// <summary>
         /// Backing fields hold the raw strings, and the properties below add no logic of their
         /// own.
         /// </summary>
         private string _dockingCode;//通道编码
        private string _itemName;//操作平台名称
        private string _recvPrice;//回复价格
        private string _sendPrice;//下发价格
        private string _shareState;//报名方式服务器地址
        private string _state;//状态
        private string _dockingState;//对接状态
        private string _remark;//备注
    
                public string DockingCode
                {
                    get { return _dockingCode; }
                    set { _dockingCode = value; }
                }
                public string ItemName
                {
                    get { return _itemName; }
                    set { _itemName = value; }
                }
                public string RecvPrice
                {
                    get { return _recvPrice; }
                    set { _recvPrice = value; }
                }
                public string SendPrice
                {
                    get { return _sendPrice; }
                    set { _sendPrice = value; }
                }
                public string ShareState
                {
                    get { return _shareState; }
                    set { _shareState = value; }
                }
                public string State
                {
                    get { return _state; }
                    set { _state = value; }
                }
                 public string DockingState
                {
                    get { return _dockingState; }
                    set { _dockingState = value; }
                }
                public string Remark
                {
                    get { return _remark; }
                    set { _remark = value; }
                }

            /// <summary>
            /// The parameterless constructor leaves every field null, to be filled later through
            /// the property setters.
            /// </summary>
            public PrivateExclusivityModel()
            {
                ;
            }
      
            //通道编码,操作平台名称,回复价格,下发价格,报名方式服务器地址,状态,备注
            public PrivateExclusivityModel(string dockingcode, string itemname, string recvprice,string sendprice, string sharestate, string state,string dockingstate,string remark)
            {
                // Parameters map to properties by position, and dockingstate sits between state
                // and remark, so callers must pass all eight values in exactly that order.
                this.DockingCode = dockingcode;
                this.ItemName = itemname;
                this.RecvPrice = recvprice;
                this.SendPrice = sendprice;
                // ShareState receives the value that its field comment describes as the sign-up
                // server address.
                this.ShareState = sharestate;
                this.State = state;
                this.DockingState = dockingstate;
                this.Remark = remark;
                
            }

    }
}
