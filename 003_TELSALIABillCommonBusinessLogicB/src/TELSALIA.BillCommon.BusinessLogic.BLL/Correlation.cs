/*
 * Plain holder pairing a record ID with a PBX ID, both strings; each property simply reads or
 * writes its backing field.
 */
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class Correlation
    {
        public Correlation() { }
 
        private string _recordID;
        private string _usingPbxID;
        
        public string RecordID
        {
            get { return _recordID; }
            set { _recordID = value; }
        }

        public string UsingPbxID
        {
            get { return _usingPbxID; }
            set { _usingPbxID = value; }
        }
    }
}
