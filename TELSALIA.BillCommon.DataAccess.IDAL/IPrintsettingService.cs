/*
 * Declares the data access contract for Printsetting. It covers add, update and delete by
 * condition, a check over header and footer settings, a single-value read, a model read with no
 * key, and a DataTable query. Every write method returns an int plus an out strReturn message.
 */
using System.Data;
using System.Text;
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 数据访问接口：PrintsettingService
    /// </summary>
    public interface IPrintsettingService
    {
        int Add(Printsetting model, out string strReturn);
        int Update(Printsetting model, out string strReturn);
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// Checks by eight values: content, font family, size and style, first for the header and
        /// then for the footer, in that order.
        /// </summary>
        bool Exists(string HeaderContent,string HeaderFontfamily,int HeaderFontsize,int HeaderFontstyle,string FooterContent,string FooterFontfamily,int FooterFontsize,int FooterFontstyle);
        object GetObject(string filedName, string condition);
        /// <summary>
        /// Takes no key at all, so the caller cannot choose which Printsetting row comes back.
        /// </summary>
        Printsetting GetModel();
        DataTable GetDataTable(string condition);
    }
}
