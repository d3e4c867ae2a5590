/*
 * Builds data-access objects by reflection for whichever database the DataType app setting names.
 * Both creation methods first call GetNameSpace, which picks the assembly and namespace and also
 * rebuilds the shared connection string from app settings. The object is then created from the
 * assembly of that same name, with the connection string as its only constructor argument.
 * CreateDataAccessCache keeps one instance per class name in a shared table, while
 * CreateDataAccess builds a new one on every call. Failures are logged and give null.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Reflection;
using static TELSALIA.LogLib.LogWriter;

namespace TELSALIA.BillCommon.DataAccess.DALFactory
{
    /// <summary>
    /// 工厂类，用来动态产生各种数据库的访问类
    /// </summary>
    public sealed class FactoryClass
    {
        /// <summary>
        /// 数据库类型
        /// </summary>
        private static readonly string _dataType = ConfigurationManager.AppSettings["DataType"];

        /// <summary>
        /// 连接字符串
        /// </summary>
        private static string connStr = string.Empty;

        /// <summary>
        /// DAL对象缓存
        /// </summary>
        public static Hashtable _hashtable = new Hashtable();

        /// <summary>
        /// 工厂依赖程序集加载
        /// </summary>
        /// <param name="ClassName">类名称</param>
        /// <returns></returns>
        public static object CreateDataAccess(string ClassName)
        {
            object returnObj = null;
            try
            {
                string nameSpace = GetNameSpace();
                Assembly assembly = Assembly.Load(nameSpace);
                // GetNameSpace must run before connStr is read here, because it is what sets
                // connStr. Class name matching ignores case. For example, with DataType MySqlData
                // and ClassName User, this creates TELSALIA.BillCommon.DataAccess.MySQLDAL.User.
                returnObj = assembly.CreateInstance(nameSpace + "." + ClassName, true, BindingFlags.Default, null, new object[] { connStr }, null, null);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex, LogType.Error);
            }

            return returnObj;
        }

        /// <summary>
        /// 加入缓存的DAL实例
        /// </summary>
        /// <param name="ClassName">类名称</param>
        /// <returns></returns>
        public static object CreateDataAccessCache(string ClassName)
        {
            // The cache key is the name exactly as given, so names differing only in case get
            // separate instances even though the type lookup ignores case.
            object returnObj = _hashtable[ClassName];
            try
            {
                if (returnObj == null)
                {
                    string nameSpace = GetNameSpace();
                    Assembly assembly = Assembly.Load(nameSpace);
                    returnObj = assembly.CreateInstance(nameSpace + "." + ClassName, true, BindingFlags.Default, null, new object[] { connStr }, null, null);
                    _hashtable.Add(ClassName, returnObj);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex, LogType.Error);
            }
            return returnObj;
        }

        /// <summary>
        /// 获取命名空间名称
        /// </summary>
        /// <returns>返回命名空间名称</returns>
        private static string GetNameSpace()
        {
            string nameSpace = "";

            // Any other DataType leaves the namespace empty and connStr unchanged. Loading the
            // empty assembly name then throws, and the callers log that and return null.
            switch (_dataType)
            {
                case "MySqlData":
                    nameSpace = "TELSALIA.BillCommon.DataAccess.MySQLDAL";
                    connStr = string.Format("host={0};port={1};database={2};uid={3};pwd={4};charset=utf8;pooling=false;", ConfigurationManager.AppSettings["DataBaseIP"], ConfigurationManager.AppSettings["Port"], ConfigurationManager.AppSettings["DataBaseName"], ConfigurationManager.AppSettings["DataBaseUser"], ConfigurationManager.AppSettings["DataBasePassword"]);
                    break;
                case "SqlServerData":
                    nameSpace = "TELSALIA.BillCommon.DataAccess.SQLServerDAL";
                    connStr = string.Format("server={0};database={1};uid={2};pwd={3};pooling=false;", ConfigurationManager.AppSettings["DataBaseIP"], ConfigurationManager.AppSettings["DataBaseName"], ConfigurationManager.AppSettings["DataBaseUser"], ConfigurationManager.AppSettings["DataBasePassword"]);
                    break;
            }
            return nameSpace;
        }
    }
}
