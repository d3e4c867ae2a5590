/*
 * Holds a set of integer settings, one per call category (local, domestic long distance,
 * international, IP and others), plus a separate BillType value. Every property is an int
 * pass-through that defaults to 0. The class does not define what any number means, so the meaning
 * of a stored value is set only by the code that writes and reads these settings.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Billtype：实体类(话单类型设置)
    /// </summary>
    public class Billtype
    {

        #region Model
        /// <summary>
        /// Every field is an int that defaults to 0, so a new instance has every category at 0.
        /// That looks the same as an instance where 0 was stored on purpose.
        /// </summary>
        private int _localCalls;
        private int _internalLong;
        private int _hMTLong;
        private int _internationalLong;
        private int _iPLong;
        private int _localVoice;
        private int _localInternet;
        private int _other;
        /// <summary>
        /// _billType has the same type as the per-category fields but is independent of them;
        /// nothing here derives it from them or ties it to them.
        /// </summary>
        private int _billType;
        /// <summary>
        /// _localCallIn is declared after _billType but is another independent category setting;
        /// the order of declaration has no effect on how the properties behave.
        /// </summary>
        private int _localCallIn;
        /// <summary>
        /// 本地电话
        /// </summary>
        public int LocalCalls
        {
            set { _localCalls = value; }
            get { return _localCalls; }
        }
        /// <summary>
        /// 国内长途
        /// </summary>
        public int InternalLong
        {
            set { _internalLong = value; }
            get { return _internalLong; }
        }
        /// <summary>
        /// 国内长途移动
        /// </summary>
        public int HMTLong
        {
            set { _hMTLong = value; }
            get { return _hMTLong; }
        }
        /// <summary>
        /// 国际长途
        /// </summary>
        public int InternationalLong
        {
            set { _internationalLong = value; }
            get { return _internationalLong; }
        }
        /// <summary>
        /// IP电话
        /// </summary>
        public int IPLong
        {
            set { _iPLong = value; }
            get { return _iPLong; }
        }
        /// <summary>
        /// 本地语音通讯
        /// </summary>
        public int LocalVoice
        {
            set { _localVoice = value; }
            get { return _localVoice; }
        }
        /// <summary>
        /// 本地互联网通讯
        /// </summary>
        public int LocalInternet
        {
            set { _localInternet = value; }
            get { return _localInternet; }
        }
        /// <summary>
        /// 其他
        /// </summary>
        public int Other
        {
            set { _other = value; }
            get { return _other; }
        }
        /// <summary>
        /// 话单类型
        /// </summary>
        public int BillType
        {
            set { _billType = value; }
            get { return _billType; }
        }
        /// <summary>
        /// 本地来电
        /// </summary>
        public int LocalCallIn
        {
            set { _localCallIn = value; }
            get { return _localCallIn; }
        }
        #endregion Model

    }
}
