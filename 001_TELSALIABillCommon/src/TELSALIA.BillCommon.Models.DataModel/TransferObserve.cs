/*
 * Holds five strings about a call transfer: call ID, device ID, original and destination numbers,
 * and call type. Properties pass values through to the fields with no checks. Three keep lowercase
 * snake_case names, so any name-based mapping sees call_id, device_id and call_type exactly as
 * written.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public class TransferObserve
    {
        private string _call_id;

        private string _device_id;

        private string _originalNum;


        private string _destinationNum;

        private string _call_type;

        public string call_id
        {
            get => _call_id;
            set => _call_id = value;
        }

        public string device_id
        {
            get => _device_id;
            set => _device_id = value;
        }

        public string OriginalNum
        {
            get => _originalNum;
            set => _originalNum = value;
        }


        public string DestinationNum
        {
            get => _destinationNum;
            set => _destinationNum = value;
        }

        public string call_type
        {
            get => _call_type;
            set => _call_type = value;
        }
    }
}
