/*
 * Holds one keyword pair, the text expected before and after a verification code, together with an
 * id. It is marked Serializable so that it can be stored inside the settings model.
 */
using System;

namespace SmsPlatClient.Model
{
    /// <summary>
    /// 短信关键字搜索模型
    /// </summary>
    [Serializable]
    class SmsKeywordModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        private string _id;
        public string Id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 验证码上面的关键字
        /// </summary>
        private string _keywordBeforeCode;
        public string KeywordBeforeCode
        {
            get { return _keywordBeforeCode; }
            set { _keywordBeforeCode = value; }
        }

        /// <summary>
        /// 验证码后面的关键字
        /// </summary>
        private string _keywordAfterCode;
        public string KeywordAfterCode
        {
            get { return _keywordAfterCode; }
            set { _keywordAfterCode = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="kwordCodeBefore"></param>
        /// <param name="kwordCodeAfter"></param>
        public SmsKeywordModel(string id, string kwordCodeBefore, string kwordCodeAfter)
        {
            // All three values are stored as given, and null is allowed.
            Id = id;
            KeywordBeforeCode = kwordCodeBefore;
            KeywordAfterCode = kwordCodeAfter;
        }

        /// <summary>
        /// Leaves Id and both keywords null, for code that fills the properties after construction.
        /// </summary>
        public SmsKeywordModel() { }
    }
}
