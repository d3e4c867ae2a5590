/*
 * Carries two strings, Path and Zhi, as plain settable values with no checks.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public  class ThreadModel
    {
        private string path;

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        private  string zhi;

        public  string Zhi
        {
            get { return zhi; }
            set { zhi = value; }
        }

    }
}
