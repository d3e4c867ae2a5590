/*
 * Holds one sensitive-word entry with its id and a spare text field, each a bare wrapper around a
 * private field.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    public class SensitiveWords
    {
        private int id;
        /// <summary>
        /// 自增主键
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Free text; the class does not trim, split or deduplicate it.
        /// </summary>
        private string words;
        /// <summary>
        /// 敏感词
        /// </summary>
        public string Words
        {
            get { return words; }
            set { words = value; }
        }
        private string reservedFile;
        /// <summary>
        /// 保留字段
        /// </summary>
        public string ReservedFile
        {
            get { return reservedFile; }
            set { reservedFile = value; }
        }
    }
}
