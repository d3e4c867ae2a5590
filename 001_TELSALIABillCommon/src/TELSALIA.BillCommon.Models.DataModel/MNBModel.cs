namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Groups an ID with several string values named by short codes, an info text and its length, a
    /// password and a num value, with no logic of its own.
    /// </summary>
    public class MNBModel
    {
        private int _id;
        private string _ygbh;
        private string _fjhm;
        private string _fthm;
        private string _spbh;
        private string _spsl;
        private string _info;
        /// <summary>
        /// _infoLength and _num are public fields as well as backing the InfoLength and num
        /// properties, so writes through either the field or the property land in the same storage.
        /// </summary>
        public int _infoLength;
        private string _password;
        public string _num;

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string YGBH
        {
            set { _ygbh = value; }
            get { return _ygbh; }
        }
        public string FJHN
        {
            set { _fjhm = value; }
            get { return _fjhm; }
        }
        public string FTHN
        {
            set { _fthm = value; }
            get { return _fthm; }
        }
        public string SPBH
        {
            set { _spbh = value; }
            get { return _spbh; }
        }
        public string SPSL
        {
            set { _spsl = value; }
            get { return _spsl; }
        }
        public string Info
        {
            set { _info = value; }
            get { return _info; }
        }
        /// <summary>
        /// InfoLength is not derived from Info; setting Info leaves InfoLength unchanged.
        /// </summary>
        public int InfoLength
        {
            set { _infoLength = value; }
            get { return _infoLength; }
        }
        public string PassWord
        {
            set { _password = value; }
            get { return _password; }
        }
        public string num
        {
            set { _num = value; }
            get { return _num; }
        }
    }
}
