/*
 * Plain string holder for a record ID, extension number, call number and carried password. Each
 * property reads or writes its private field with no checks or conversion.
 */
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class STARNET_R
    {
        /// <summary>
        /// Every property starts out null until it is set.
        /// </summary>
        public STARNET_R() { }

        private string _recordID;
        private string _extensionNum;
        private string _callNumber;
        private string _carryPassword;

        public string RecordID
        {
            get { return _recordID; }
            set { _recordID = value; }
        }

        public string ExtensionNum
        {
            get { return _extensionNum; }
            set { _extensionNum = value; }
        }
        
        public string CallNumber
        {
            get { return _callNumber; }
            set { _callNumber = value; }
        }

        public string CarryPassword
        {
            get { return _carryPassword; }
            set { _carryPassword = value; }
        }
    }
}
