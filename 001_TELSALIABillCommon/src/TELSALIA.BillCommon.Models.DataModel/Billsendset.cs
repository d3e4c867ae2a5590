/*
 * Carries the outgoing mail account: SMTP server and port, login name and password, and an
 * optional proxy with its own address, port, type and credentials. Each property is a plain field
 * wrapper with no validation and no defaults beyond the language's, so a new instance has null
 * strings and zero numbers until a caller fills it.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// 邮件发送账户设置
    /// </summary>
    public class Billsendset
    {
        private string _serveraddress;
        /// <summary>
        /// 发件人smtp地址
        /// </summary>
        public string ServerAddress
        {
            get { return _serveraddress; }
            set { _serveraddress = value; }
        }
        /// <summary>
        /// Left unset this is 0, not a usable port, and nothing here supplies a standard SMTP port.
        /// </summary>
        private int _port;
        /// <summary>
        /// 发件人smtp端口
        /// </summary>
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
        private string _username;
        /// <summary>
        /// 发件人名
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _password;
        /// <summary>
        /// 发件人登录密码
        /// </summary>
        public string PassWord
        {
            get { return _password; }
            set { _password = value; }
        }
        /// <summary>
        /// Stored as an int rather than a bool. The class does not tie the proxy fields below to
        /// this switch, so they may hold values while it is 0.
        /// </summary>
        private int _isproxy;
        /// <summary>
        /// 是否启用代理
        /// </summary>
        public int IsProxy
        {
            get { return _isproxy; }
            set { _isproxy = value; }
        }
        /// <summary>
        /// No set of allowed codes is defined here, and any int is accepted.
        /// </summary>
        private int _proxytype;
        /// <summary>
        /// 代理类型
        /// </summary>
        public int ProxyType
        {
            get { return _proxytype; }
            set { _proxytype = value; }
        }
        private string _proxyserveraddress;
        /// <summary>
        /// smtp代理地址
        /// </summary>
        public string ProxyServerAddress
        {
            get { return _proxyserveraddress; }
            set { _proxyserveraddress = value; }
        }
        private int _proxyport;
        /// <summary>
        /// smtp代理端口
        /// </summary>
        public int ProxyPort
        {
            get { return _proxyport; }
            set { _proxyport = value; }
        }
        private string _proxyname;
        /// <summary>
        /// smtp代理名
        /// </summary>
        public string ProxyName
        {
            get { return _proxyname; }
            set { _proxyname = value; }
        }
        private string _proxypassword;
        /// <summary>
        /// smtp代理密码
        /// </summary>
        public string ProxyPassWord
        {
            get { return _proxypassword; }
            set { _proxypassword = value; }
        }
    }
}
