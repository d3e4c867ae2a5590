/*
 * Holds header and footer print settings, each made of content text, a font family name, a font
 * size and a font style. All of these are stored and returned unchanged by plain properties. Size
 * and style are ints with no range check, so a size of 0 or a negative style is accepted here.
 * Turning these values into a usable font is left to the reading code.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Printsetting。
    /// </summary>
    public class Printsetting
    {
        public Printsetting()
        { }
        #region Model
        /// <summary>
        /// The header and footer groups are independent; changing HeaderFontsize leaves
        /// FooterFontsize untouched.
        /// </summary>
        private string _headercontent;
        private string _headerfontfamily;
        private int _headerfontsize;
        private int _headerfontstyle;
        private string _footercontent;
        private string _footerfontfamily;
        private int _footerfontsize;
        private int _footerfontstyle;
        public string HeaderContent
        {
            set { _headercontent = value; }
            get { return _headercontent; }
        }
        public string HeaderFontfamily
        {
            set { _headerfontfamily = value; }
            get { return _headerfontfamily; }
        }
        public int HeaderFontsize
        {
            set { _headerfontsize = value; }
            get { return _headerfontsize; }
        }
        public int HeaderFontstyle
        {
            set { _headerfontstyle = value; }
            get { return _headerfontstyle; }
        }
        public string FooterContent
        {
            set { _footercontent = value; }
            get { return _footercontent; }
        }
        public string FooterFontfamily
        {
            set { _footerfontfamily = value; }
            get { return _footerfontfamily; }
        }
        public int FooterFontsize
        {
            set { _footerfontsize = value; }
            get { return _footerfontsize; }
        }
        public int FooterFontstyle
        {
            set { _footerfontstyle = value; }
            get { return _footerfontstyle; }
        }
        #endregion Model

    }
}
