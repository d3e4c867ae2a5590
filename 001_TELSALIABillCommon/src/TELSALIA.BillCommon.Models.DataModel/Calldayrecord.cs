/*
 * Holds one day's call statistics for one employee and extension. For each call category it keeps
 * a count, a duration in seconds and a charge, followed by overall totals, a 400/800 group,
 * twenty-four hourly call counts, and the direction, upload state and Subfield/PBX labels. Every
 * member is a plain pass-through property. Nothing here adds, checks or derives values, so the
 * code that fills an instance must keep the totals, the hourly counts and the date parts
 * consistent with one another.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Calldayrecord：实体类(话务日统计)
    /// </summary>
    public class Calldayrecord
    {

        #region Model
        /// <summary>
        /// CallDayRecordID, like every int here, starts at 0, so 0 is what an unassigned row
        /// reports.
        /// </summary>
        private int _callDayRecordID;
        private int _employeeID;
        private int _departmentID;
        /// <summary>
        /// ExtensionNum is a string, so leading zeros survive and "0801" and "801" stay distinct
        /// values.
        /// </summary>
        private string _extensionNum;
        private string _employeeName;
        private string _departmentName;
        /// <summary>
        /// CarryPassword is stored and returned exactly as given; this class applies no
        /// transformation to it.
        /// </summary>
        private string _carryPassword;
        /// <summary>
        /// RecordDate, RecordYear and RecordMonth overlap. The year and month can be read from
        /// RecordDate.Year and RecordDate.Month, but setting RecordDate does not update the two
        /// ints, so all three have to be set together to agree. Until they are set, RecordDate is
        /// DateTime.MinValue (year 1, month 1) while both ints are 0, so they already disagree.
        /// </summary>
        private DateTime _recordDate;
        private int _recordYear;
        private int _recordMonth;
        /// <summary>
        /// Each category keeps a count, a duration in seconds and a charge, in that order. The
        /// triple repeats for local, domestic long distance, HMT, international, IP, local voice,
        /// local internet, other and inside calls, so adding a category means adding all three
        /// fields and their properties.
        /// </summary>
        private int _localCount;
        /// <summary>
        /// Durations are whole seconds in an int, which tops out at 2,147,483,647. That is far
        /// above the 86,400 seconds in one day, but a sum over many rows kept in an int can go past
        /// the limit.
        /// </summary>
        private int _localDuration;
        /// <summary>
        /// Charges are decimal, so amounts such as 0.10 stay exact when a day's calls are added
        /// together.
        /// </summary>
        private decimal _localCharge;
        private int _internalCount;
        private int _internalDuration;
        private decimal _internalCharge;
        private int _hMTCount;
        private int _hMTDuration;
        private decimal _hMTCharge;
        private int _internationalCount;
        private int _internationalDuration;
        private decimal _internationalCharge;
        private int _iPCount;
        private int _iPDuration;
        private decimal _iPCharge;
        private int _localVoiceCount;
        private int _localVoiceDuration;
        private decimal _localVoiceCharge;
        private int _localInternetCount;
        private int _localInternetDuration;
        private decimal _localInternetCharge;
        private int _otherCount;
        private int _otherDuration;
        private decimal _otherCharge;
        /// <summary>
        /// The Inside triple sits apart from the outside-line categories above. This class does not
        /// say whether TotalCount includes inside calls, so anyone reading the totals has to
        /// confirm that with the code that fills them.
        /// </summary>
        private int _insideCount;
        private int _insideDuration;
        private decimal _insideCharge;
        /// <summary>
        /// The totals are stored fields, not computed properties. With LocalCount 3, InternalCount
        /// 2 and every other count 0, TotalCount still reads 0 until something sets it, for example
        /// to 5.
        /// </summary>
        private int _totalCount;
        private int _totalDuration;
        private decimal _totalCharge;
        /// <summary>
        /// The 400/800 fields put the digits after the word because C# identifiers cannot start
        /// with a digit. This class does not say whether these calls are also counted in one of the
        /// category triples.
        /// </summary>
        private int _count400800;
        private int _duration400800;
        private decimal _charge400800;
        /// <summary>
        /// Twenty-four hourly buckets follow, named by ordinal rather than by hour. Per the
        /// summaries, One covers 0 to 1 o'clock, so a call in hour h goes into the bucket named h +
        /// 1: a call at 14:30 goes into Fifteen, and one at 00:20 goes into One.
        /// </summary>
        private int _one;
        private int _two;
        private int _three;
        private int _four;
        private int _five;
        private int _six;
        private int _seven;
        private int _eight;
        private int _nine;
        private int _ten;
        private int _eleven;
        /// <summary>
        /// Twelve covers 11 to 12 o'clock and Thirteen covers 12 to 13, so the noon hour goes into
        /// Thirteen. When indexing by DateTime.Hour, the one-hour offset is easy to miss.
        /// </summary>
        private int _twelve;
        private int _thirteen;
        private int _fourteen;
        private int _fifteen;
        private int _sixteen;
        private int _seventeen;
        private int _eighteen;
        private int _nineteen;
        private int _twenty;
        private int _twentyOne;
        private int _twentyTwo;
        private int _twentyThree;
        /// <summary>
        /// TwentyFour covers 23 to 24 o'clock. DateTime.Hour never goes above 23, so the h + 1
        /// mapping always lands in One through TwentyFour. Nothing ties the sum of the twenty-four
        /// buckets to TotalCount, and a mismatch is not detected here.
        /// </summary>
        private int _twentyFour;
        /// <summary>
        /// CallDirection stores the codes from its summary as a string, so comparisons must use
        /// "0", "1" and "2" as text; comparing against the integer 1 needs a conversion.
        /// </summary>
        private string _callDirection;
        /// <summary>
        /// UploadState is an int that defaults to 0, which its summary defines as not uploaded, so
        /// each new instance starts that way. Nothing rejects values other than 0 and 1.
        /// </summary>
        private int _uploadState;
        /// <summary>
        /// SubfieldID is a string, unlike the int EmployeeID and DepartmentID, so it is compared as
        /// text.
        /// </summary>
        private string _subfieldID;
        /// <summary>
        /// SubfieldName is stored next to SubfieldID with nothing keeping the two in step, just as
        /// EmployeeName and DepartmentName are not kept in step with their IDs.
        /// </summary>
        private string _subfieldName;
        /// <summary>
        /// The PBX brand and model are free-form strings stored as given; this class holds no list
        /// of allowed values.
        /// </summary>
        private string _pBXBrand;
        private string _pBXModel;
        public int CallDayRecordID
        {
            set { _callDayRecordID = value; }
            get { return _callDayRecordID; }
        }
        public int EmployeeID
        {
            set { _employeeID = value; }
            get { return _employeeID; }
        }
        public int DepartmentID
        {
            set { _departmentID = value; }
            get { return _departmentID; }
        }
        /// <summary>
        /// 分机号
        /// </summary>
        public string ExtensionNum
        {
            set { _extensionNum = value; }
            get { return _extensionNum; }
        }
        public string EmployeeName
        {
            set { _employeeName = value; }
            get { return _employeeName; }
        }
        public string DepartmentName
        {
            set { _departmentName = value; }
            get { return _departmentName; }
        }
        /// <summary>
        /// 随身密码
        /// </summary>
        public string CarryPassword
        {
            set { _carryPassword = value; }
            get { return _carryPassword; }
        }
        /// <summary>
        /// 统计日期
        /// </summary>
        public DateTime RecordDate
        {
            set { _recordDate = value; }
            get { return _recordDate; }
        }
        /// <summary>
        /// 统计年
        /// </summary>
        public int RecordYear
        {
            set { _recordYear = value; }
            get { return _recordYear; }
        }
        /// <summary>
        /// 统计月
        /// </summary>
        public int RecordMonth
        {
            set { _recordMonth = value; }
            get { return _recordMonth; }
        }
        /// <summary>
        /// 本地电话次数
        /// </summary>
        public int LocalCount
        {
            set { _localCount = value; }
            get { return _localCount; }
        }
        /// <summary>
        /// 本地电话时长(秒)
        /// </summary>
        public int LocalDuration
        {
            set { _localDuration = value; }
            get { return _localDuration; }
        }
        /// <summary>
        /// 本地电话话费
        /// </summary>
        public decimal LocalCharge
        {
            set { _localCharge = value; }
            get { return _localCharge; }
        }
        /// <summary>
        /// 国内长途次数
        /// </summary>
        public int InternalCount
        {
            set { _internalCount = value; }
            get { return _internalCount; }
        }
        /// <summary>
        /// 国内长途时长(秒)
        /// </summary>
        public int InternalDuration
        {
            set { _internalDuration = value; }
            get { return _internalDuration; }
        }
        /// <summary>
        /// 国内长途话费
        /// </summary>
        public decimal InternalCharge
        {
            set { _internalCharge = value; }
            get { return _internalCharge; }
        }
        /// <summary>
        /// 国内长途移动次数
        /// </summary>
        public int HMTCount
        {
            set { _hMTCount = value; }
            get { return _hMTCount; }
        }
        /// <summary>
        /// 国内长途移动时长(秒)
        /// </summary>
        public int HMTDuration
        {
            set { _hMTDuration = value; }
            get { return _hMTDuration; }
        }
        /// <summary>
        /// 国内长途移动话费
        /// </summary>
        public decimal HMTCharge
        {
            set { _hMTCharge = value; }
            get { return _hMTCharge; }
        }
        /// <summary>
        /// 国际长途次数
        /// </summary>
        public int InternationalCount
        {
            set { _internationalCount = value; }
            get { return _internationalCount; }
        }
        /// <summary>
        /// 国际长途时长(秒)
        /// </summary>
        public int InternationalDuration
        {
            set { _internationalDuration = value; }
            get { return _internationalDuration; }
        }
        /// <summary>
        /// 国际长途话费
        /// </summary>
        public decimal InternationalCharge
        {
            set { _internationalCharge = value; }
            get { return _internationalCharge; }
        }
        /// <summary>
        /// IP电话次数
        /// </summary>
        public int IPCount
        {
            set { _iPCount = value; }
            get { return _iPCount; }
        }
        /// <summary>
        /// IP电话时长(秒)
        /// </summary>
        public int IPDuration
        {
            set { _iPDuration = value; }
            get { return _iPDuration; }
        }
        /// <summary>
        /// IP电话话费
        /// </summary>
        public decimal IPCharge
        {
            set { _iPCharge = value; }
            get { return _iPCharge; }
        }
        /// <summary>
        /// 本地语音通讯次数
        /// </summary>
        public int LocalVoiceCount
        {
            set { _localVoiceCount = value; }
            get { return _localVoiceCount; }
        }
        /// <summary>
        /// 本地语音通讯时长(秒)
        /// </summary>
        public int LocalVoiceDuration
        {
            set { _localVoiceDuration = value; }
            get { return _localVoiceDuration; }
        }
        /// <summary>
        /// 本地语音通讯话费
        /// </summary>
        public decimal LocalVoiceCharge
        {
            set { _localVoiceCharge = value; }
            get { return _localVoiceCharge; }
        }
        /// <summary>
        /// 本地互联网通讯次数
        /// </summary>
        public int LocalInternetCount
        {
            set { _localInternetCount = value; }
            get { return _localInternetCount; }
        }
        /// <summary>
        /// 本地互联网通讯时长(秒)
        /// </summary>
        public int LocalInternetDuration
        {
            set { _localInternetDuration = value; }
            get { return _localInternetDuration; }
        }
        /// <summary>
        /// 本地互联网通讯话费
        /// </summary>
        public decimal LocalInternetCharge
        {
            set { _localInternetCharge = value; }
            get { return _localInternetCharge; }
        }
        /// <summary>
        /// 其他次数
        /// </summary>
        public int OtherCount
        {
            set { _otherCount = value; }
            get { return _otherCount; }
        }
        /// <summary>
        /// 其他时长(秒)
        /// </summary>
        public int OtherDuration
        {
            set { _otherDuration = value; }
            get { return _otherDuration; }
        }
        /// <summary>
        /// 其他话费
        /// </summary>
        public decimal OtherCharge
        {
            set { _otherCharge = value; }
            get { return _otherCharge; }
        }
        /// <summary>
        /// 内线次数
        /// </summary>
        public int InsideCount
        {
            set { _insideCount = value; }
            get { return _insideCount; }
        }
        /// <summary>
        /// 内线时长(秒)
        /// </summary>
        public int InsideDuration
        {
            set { _insideDuration = value; }
            get { return _insideDuration; }
        }
        /// <summary>
        /// 内线话费
        /// </summary>
        public decimal InsideCharge
        {
            set { _insideCharge = value; }
            get { return _insideCharge; }
        }
        /// <summary>
        /// 合计次数
        /// </summary>
        public int TotalCount
        {
            set { _totalCount = value; }
            get { return _totalCount; }
        }
        /// <summary>
        /// 合计时长(秒)
        /// </summary>
        public int TotalDuration
        {
            set { _totalDuration = value; }
            get { return _totalDuration; }
        }
        /// <summary>
        /// 合计话费
        /// </summary>
        public decimal TotalCharge
        {
            set { _totalCharge = value; }
            get { return _totalCharge; }
        }
        /// <summary>
        /// 400/800次数
        /// </summary>
        public int Count400800
        {
            set { _count400800 = value; }
            get { return _count400800; }
        }
        /// <summary>
        /// 400/800时长(秒)
        /// </summary>
        public int Duration400800
        {
            set { _duration400800 = value; }
            get { return _duration400800; }
        }
        /// <summary>
        /// 400/800话费
        /// </summary>
        public decimal Charge400800
        {
            set { _charge400800 = value; }
            get { return _charge400800; }
        }
        /// <summary>
        /// 0点至1点通话次数
        /// </summary>
        public int One
        {
            set { _one = value; }
            get { return _one; }
        }
        /// <summary>
        /// 1点至2点通话次数
        /// </summary>
        public int Two
        {
            set { _two = value; }
            get { return _two; }
        }
        /// <summary>
        /// 2点至3点通话次数
        /// </summary>
        public int Three
        {
            set { _three = value; }
            get { return _three; }
        }
        /// <summary>
        /// 3点至4点通话次数
        /// </summary>
        public int Four
        {
            set { _four = value; }
            get { return _four; }
        }
        /// <summary>
        /// 4点至5点通话次数
        /// </summary>
        public int Five
        {
            set { _five = value; }
            get { return _five; }
        }
        /// <summary>
        /// 5点至6点通话次数
        /// </summary>
        public int Six
        {
            set { _six = value; }
            get { return _six; }
        }
        /// <summary>
        /// 6点至7点通话次数
        /// </summary>
        public int Seven
        {
            set { _seven = value; }
            get { return _seven; }
        }
        /// <summary>
        /// 7点至8点通话次数
        /// </summary>
        public int Eight
        {
            set { _eight = value; }
            get { return _eight; }
        }
        /// <summary>
        /// 8点至9点通话次数
        /// </summary>
        public int Nine
        {
            set { _nine = value; }
            get { return _nine; }
        }
        /// <summary>
        /// 9点至10点通话次数
        /// </summary>
        public int Ten
        {
            set { _ten = value; }
            get { return _ten; }
        }
        /// <summary>
        /// 10点至11点通话次数
        /// </summary>
        public int Eleven
        {
            set { _eleven = value; }
            get { return _eleven; }
        }
        /// <summary>
        /// 11点至12点通话次数
        /// </summary>
        public int Twelve
        {
            set { _twelve = value; }
            get { return _twelve; }
        }
        /// <summary>
        /// 12点至13点通话次数
        /// </summary>
        public int Thirteen
        {
            set { _thirteen = value; }
            get { return _thirteen; }
        }
        /// <summary>
        /// 13点至14点通话次数
        /// </summary>
        public int Fourteen
        {
            set { _fourteen = value; }
            get { return _fourteen; }
        }
        /// <summary>
        /// 14点至15点通话次数
        /// </summary>
        public int Fifteen
        {
            set { _fifteen = value; }
            get { return _fifteen; }
        }
        /// <summary>
        /// 15点至16点通话次数
        /// </summary>
        public int Sixteen
        {
            set { _sixteen = value; }
            get { return _sixteen; }
        }
        /// <summary>
        /// 16点至17点通话次数
        /// </summary>
        public int Seventeen
        {
            set { _seventeen = value; }
            get { return _seventeen; }
        }
        /// <summary>
        /// 17点至18点通话次数
        /// </summary>
        public int Eighteen
        {
            set { _eighteen = value; }
            get { return _eighteen; }
        }
        /// <summary>
        /// 18点至19点通话次数
        /// </summary>
        public int Nineteen
        {
            set { _nineteen = value; }
            get { return _nineteen; }
        }
        /// <summary>
        /// 19点至20点通话次数
        /// </summary>
        public int Twenty
        {
            set { _twenty = value; }
            get { return _twenty; }
        }
        /// <summary>
        /// 20点至21点通话次数
        /// </summary>
        public int TwentyOne
        {
            set { _twentyOne = value; }
            get { return _twentyOne; }
        }
        /// <summary>
        /// 21点至22点通话次数
        /// </summary>
        public int TwentyTwo
        {
            set { _twentyTwo = value; }
            get { return _twentyTwo; }
        }
        /// <summary>
        /// 22点至23点通话次数
        /// </summary>
        public int TwentyThree
        {
            set { _twentyThree = value; }
            get { return _twentyThree; }
        }
        /// <summary>
        /// 23点至24点通话次数
        /// </summary>
        public int TwentyFour
        {
            set { _twentyFour = value; }
            get { return _twentyFour; }
        }
        /// <summary>
        /// 呼叫方向 0:来电 1:去电 2:内线
        /// </summary>
        public string CallDirection
        {
            set { _callDirection = value; }
            get { return _callDirection; }
        }
        /// <summary>
        /// 数据上传状态 0:未上传 1:已上传
        /// </summary>
        public int UploadState
        {
            set { _uploadState = value; }
            get { return _uploadState; }
        }
        /// <summary>
        /// 分公司ID
        /// </summary>
        public string SubfieldID
        {
            set { _subfieldID = value; }
            get { return _subfieldID; }
        }
        /// <summary>
        /// 分公司名称
        /// </summary>
        public string SubfieldName
        {
            set { _subfieldName = value; }
            get { return _subfieldName; }
        }
        /// <summary>
        /// PBX品牌
        /// </summary>
        public string PBXBrand
        {
            set { _pBXBrand = value; }
            get { return _pBXBrand; }
        }
        /// <summary>
        /// PBX型号
        /// </summary>
        public string PBXModel
        {
            set { _pBXModel = value; }
            get { return _pBXModel; }
        }
        #endregion Model

    }
}
