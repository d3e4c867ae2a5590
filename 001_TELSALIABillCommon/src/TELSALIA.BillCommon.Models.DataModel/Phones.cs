/*
 * Holds four strings for a phone entry: URL, state, remote party and call ID. The
 * expression-bodied accessors behave like ordinary get and set, so each returns or stores one
 * field, is null until assigned, and applies no checks.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public class Phones
    {

        #region 成员变量

        private string _url;

        private string _state;

        private string _remote;

        private string _call_id;

        #endregion

        public string Url
        {
            get => _url;
            set => _url = value;
        }

        public string State
        {
            get => _state;
            set => _state = value;
        }

        public string Remote
        {
            get => _remote;
            set => _remote = value;
        }

        public string Call_id
        {
            get => _call_id;
            set => _call_id = value;
        }
    }
}
