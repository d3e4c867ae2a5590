/*
 * Holds the settings for sending warnings through a server, with optional proxy details: server
 * address and port, credentials, an IsProxy switch, a proxy type, and the proxy's own address,
 * port and credentials. Every property stores and returns its field unchanged, and no field
 * depends on another. The proxy values therefore keep whatever was last assigned even when IsProxy
 * is 0.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Warningsendset。
    /// </summary>
    public class Warningsendset
    {
        public Warningsendset()
        { }
        #region Model
        private string _serveraddress;
        private int _port;
        private string _username;
        private string _password;
        /// <summary>
        /// IsProxy and ProxyType are ints with no range check, and Port and ProxyPort are not
        /// checked against the valid port range. An unset instance reads 0 for all four.
        /// </summary>
        private int _isproxy;
        private int _proxytype;
        private string _proxyserveraddress;
        private int _proxyport;
        private string _proxyname;
        private string _proxypassword;
        public string ServerAddress
        {
            set { _serveraddress = value; }
            get { return _serveraddress; }
        }
        public int Port
        {
            set { _port = value; }
            get { return _port; }
        }
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        public string PassWord
        {
            set { _password = value; }
            get { return _password; }
        }
        public int IsProxy
        {
            set { _isproxy = value; }
            get { return _isproxy; }
        }
        public int ProxyType
        {
            set { _proxytype = value; }
            get { return _proxytype; }
        }
        public string ProxyServerAddress
        {
            set { _proxyserveraddress = value; }
            get { return _proxyserveraddress; }
        }
        public int ProxyPort
        {
            set { _proxyport = value; }
            get { return _proxyport; }
        }
        public string ProxyName
        {
            set { _proxyname = value; }
            get { return _proxyname; }
        }
        public string ProxyPassWord
        {
            set { _proxypassword = value; }
            get { return _proxypassword; }
        }
        #endregion Model

    }
}
