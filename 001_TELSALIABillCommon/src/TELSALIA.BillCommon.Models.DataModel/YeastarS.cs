/*
 * YeastarS ties a call ID to an extension ID, two channel IDs, a call number and a call type.
 * YeastarNum pairs an extension with its channel ID. Both classes use plain get/set properties
 * over private fields and never validate them.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public class YeastarS
    {
        private string _callid;

        public string callid
        {
            get { return _callid; }
            set { _callid = value; }
        }
        private string _extid;

        public string extid
        {
            get { return _extid; }
            set { _extid = value; }
        }
        private string _extChannelid;

        public string extChannelid
        {
            get { return _extChannelid; }
            set { _extChannelid = value; }
        }
        private string _callChannelid;

        public string callChannelid
        {
            get { return _callChannelid; }
            set { _callChannelid = value; }
        }

        private string _callnumber;

        public string callnumber
        {
            get { return _callnumber; }
            set { _callnumber = value; }
        }
        /// <summary>
        /// Stored as a free string rather than CallTypeENUM, so no value is checked against that
        /// enum here.
        /// </summary>
        private string _calltype;

        public string calltype
        {
            get { return _calltype; }
            set { _calltype = value; }
        }
    }
    /// <summary>
    /// Its property names are PascalCase, while YeastarS uses lowercase names for similar values.
    /// </summary>
    public class YeastarNum
    {
        private string _ext;

        public string Ext
        {
            get { return _ext; }
            set { _ext = value; }
        }
        private string _extChannelid;

        public string ExtChannelid
        {
            get { return _extChannelid; }
            set { _extChannelid = value; }
        }
    }
}
