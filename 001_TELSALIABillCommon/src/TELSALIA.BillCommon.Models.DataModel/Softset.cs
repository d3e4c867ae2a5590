/*
 * Holds a login name together with a LoginPath byte array. The setter keeps the array reference it
 * is given rather than a copy, so later changes to that array show through LoginPath.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Softset。
    /// </summary>
    public class Softset
    {
        public Softset()
        { }
        private string _loginname;
        private byte[] _loginpath;
        public string LoginName
        {
            set { _loginname = value; }
            get { return _loginname; }
        }
        public byte[] LoginPath
        {
            set { _loginpath = value; }
            get { return _loginpath; }
        }


    }
}
