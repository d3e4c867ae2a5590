/*
 * Holds one number filter row: an integer id, a HeadNum string and two integer lengths, each
 * stored and returned unchanged by its property. The class performs no filtering and checks no
 * relation between HeadNum's length, NumLength and DelLength.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Numberfilter。
    /// </summary>
    public class Numberfilter
    {
        public Numberfilter()
        { }
        #region Model
        private int _numberfilterid;
        private string _headnum;
        private int _numlength;
        private int _dellength;
        public int NumberFilterID
        {
            set { _numberfilterid = value; }
            get { return _numberfilterid; }
        }
        public string HeadNum
        {
            set { _headnum = value; }
            get { return _headnum; }
        }
        public int NumLength
        {
            set { _numlength = value; }
            get { return _numlength; }
        }
        public int DelLength
        {
            set { _dellength = value; }
            get { return _dellength; }
        }
        #endregion Model

    }
}
