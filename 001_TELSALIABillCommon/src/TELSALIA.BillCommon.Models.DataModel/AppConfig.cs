/*
 * Carries one key/value configuration entry as two independent strings. Nothing here enforces a
 * unique key or a non-null value, so both start null and hold whatever is assigned.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// AppConfig：实体类(系统配置)
    /// </summary>
    public class AppConfig
    {

        #region Model
        private string _itemKey;
        private string _itemValue;
        /// <summary>
        /// 配置项键
        /// </summary>
        public string ItemKey
        {
            set { _itemKey = value; }
            get { return _itemKey; }
        }
        /// <summary>
        /// 配置项值
        /// </summary>
        public string ItemValue
        {
            set { _itemValue = value; }
            get { return _itemValue; }
        }
        #endregion Model

    }
}
