/*
 * Records one user operation: the date and time it happened, its type, the acting user's login and
 * real name, and free-text content. These are followed by the upload state, branch and PBX fields,
 * which have the same form as in the warning and resource logs here. No property validates or
 * converts its value.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Operaterecordlog：实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Operaterecordlog
    {

        #region Model
        private int _operaterecordid;
        /// <summary>
        /// OperateDate and OperateTime are separate strings rather than one DateTime, so their
        /// format is whatever the writer supplies, and sorting them as strings orders them by text,
        /// which matches time order only if the format is fixed-width.
        /// </summary>
        private string _operatedate;
        private string _operatetime;
        /// <summary>
        /// OperateType is also a string, so any type label can be stored; there is no fixed set
        /// here.
        /// </summary>
        private string _operateType;
        private string _username;
        private string _realname;
        private string _content;
        /// <summary>
        /// A new instance starts with uploadState 0, the not-uploaded code.
        /// </summary>
        private int uploadState;
        private string subfieldID;
        private string subfieldName;
        private string pbxBrand;
        private string pbxModel;
        public int OperateRecordID
        {
            set { _operaterecordid = value; }
            get { return _operaterecordid; }
        }
        public string OperateDate
        {
            set { _operatedate = value; }
            get { return _operatedate; }
        }
        public string OperateTime
        {
            set { _operatetime = value; }
            get { return _operatetime; }
        }
        public string OperateType
        {
            set { _operateType = value; }
            get { return _operateType; }
        }
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        public string RealName
        {
            set { _realname = value; }
            get { return _realname; }
        }
        public string Content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// 数据上传状态 0:未上传 1:已上传
        /// </summary>
        public int UploadState
        {
            get { return uploadState; }
            set { uploadState = value; }
        }
        /// <summary>
        /// 分公司ID
        /// </summary>
        public string SubfieldID
        {
            get { return subfieldID; }
            set { subfieldID = value; }
        }
        /// <summary>
        /// 分公司名称
        /// </summary>
        public string SubfieldName
        {
            get { return subfieldName; }
            set { subfieldName = value; }
        }
        /// <summary>
        /// PBX品牌
        /// </summary>
        public string PBXBrand
        {
            get { return pbxBrand; }
            set { pbxBrand = value; }
        }
        /// <summary>
        /// PBX型号
        /// </summary>
        public string PBXModel
        {
            get { return pbxModel; }
            set { pbxModel = value; }
        }
        #endregion Model

    }
}
