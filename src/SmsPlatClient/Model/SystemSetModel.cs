/*
 * Holds the client's user settings: login name and password, the remember and auto-login flags,
 * copy, sound and top-most switches, fetch interval and timeout, the analysis mode, the keyword
 * list and a version string. It is marked Serializable, and its keyword list holds
 * SmsKeywordModel, which is also Serializable, so the whole object graph can be written and read
 * back as one unit. The constructor fills in the defaults that any newly created instance starts
 * from.
 */
using System;
using System.Collections.Generic;

namespace SmsPlatClient.Model
{
    /// <summary>
    /// 与界面相关的部分
    /// </summary>
    [Serializable]
    class SystemSetModel
    {
        /// <summary>
        /// 用户名
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 登录密码
        /// </summary>
        private string _pwd;
        /// <summary>
        /// The password is kept as the plain string it was set to; nothing here transforms it.
        /// </summary>
        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        /// <summary>
        /// 记住密码
        /// </summary>
        private bool _remindPwd;
        public bool RemindPwd
        {
            get { return _remindPwd; }
            set { _remindPwd = value; }
        }

        /// <summary>
        /// 自动登录
        /// </summary>
        private bool _autoLogin;
        public bool AutoLogin
        {
            get { return _autoLogin; }
            set { _autoLogin = value; }
        }

        /// <summary>
        /// 手机号码自动复制
        /// </summary>
        private bool _autoCopyPhone;
        public bool AutoCopyPhone
        {
            get { return _autoCopyPhone; }
            set { _autoCopyPhone = value; }
        }

        /// <summary>
        /// 号码列表框中项双击时复制项的值
        /// </summary>
        private bool _phoneListClickCopy;
        public bool PhoneListClickCopy {
            get { return _phoneListClickCopy; }
            set { _phoneListClickCopy = value; }
        }
        
        /// <summary>
        /// 短信自动复制
        /// </summary>
        private bool _autoCopySms;
        public bool AutoCopySms
        {
            get { return _autoCopySms; }
            set { _autoCopySms = value; }
        }

        /// <summary>
        /// 验证码部分自动复制
        /// </summary>
        private bool _autoCopyAfterSmsCode;
        public bool AutoCopyAfterSmsCode {
            get { return _autoCopyAfterSmsCode; }
            set { _autoCopyAfterSmsCode = value; }
        }

        /// <summary>
        /// 短信提醒
        /// </summary>
        private bool _playSoundAfterSms;
        public bool PlaySoundAfterSms
        {
            get { return _playSoundAfterSms; }
            set { _playSoundAfterSms = value; }
        }

        /// <summary>
        /// 主窗体置顶
        /// </summary>
        private bool _topMost;
        public bool TopMost
        {
            get { return _topMost; }
            set { _topMost = value; }
        }

        /// <summary>
        /// 自动获取信息的时间间隔
        /// </summary>
        private int _smsInterval;
        /// <summary>
        /// Defaults to 2 in the constructor; no unit is fixed by this code.
        /// </summary>
        public int SmsInterval {
            get { return _smsInterval; }
            set { _smsInterval = value; }
        }

        /// <summary>
        /// 短信获取超时 
        /// </summary>
        private int _smsTimeOut;
        /// <summary>
        /// Defaults to 0 in the constructor.
        /// </summary>
        public int SmsTimeOut {
            get { return _smsTimeOut; }
            set { _smsTimeOut = value; }
        }

        /// <summary>
        /// 验证码分析方式
        /// 取值范围:0-系统分析;1-自动按规则分析;2-手动分析
        /// </summary> 
        private int _analysisType;
        /// <summary>
        /// The setter accepts any int; nothing here limits it to the documented range of 0 to 2.
        /// </summary>
        public int AnalysisType {
            get { return _analysisType; }
            set { _analysisType = value; }
        }

        /// <summary>
        /// 关键字信息列表
        /// </summary>
        private List<SmsKeywordModel> _keywordList;
        /// <summary>
        /// It starts as an empty list rather than null, so callers can add to it at once; the
        /// setter still accepts null.
        /// </summary>
        internal List<SmsKeywordModel> KeywordList {
            get { return _keywordList; }
            set { _keywordList = value; }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        private string _version;
         public string Version {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// 构造函数，初始方法内容
        /// </summary>
        public SystemSetModel()
        {
            // These defaults apply only to instances created through this constructor.
            _smsInterval = 2;
            _smsTimeOut = 0;
            _analysisType = 0;
            _keywordList = new List<SmsKeywordModel>();
            _version = "1.0.0";
        }
    }

}
