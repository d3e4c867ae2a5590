/*
 * DAL services are created by class name through FactoryClass, and the test checks how the shared
 * database helper reports success and failure.
 */
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>The data access factory, and the database helper through a DAL class it creates.</summary>
    [Collection("db")]
    public class FactoryTests
    {
        [Fact]
        public void CreatesDataAccessByClassName()
        {
            // CreateDataAccess builds the service from its class-name string.
            Assert.IsAssignableFrom<IAppConfigService>(FactoryClass.CreateDataAccess("AppConfigService"));
            object cached = FactoryClass.CreateDataAccessCache("DepartmentService");
            Assert.IsAssignableFrom<IDepartmentService>(cached);
            // The cached version gives back the same instance on the second call.
            Assert.Same(cached, FactoryClass.CreateDataAccessCache("DepartmentService"));
            // An unknown class name gives null rather than an exception.
            Assert.Null(FactoryClass.CreateDataAccess("NoSuchService"));
        }

        [Fact]
        public void FailedStatementGivesNonZeroAndServerMessage()
        {
            IAppConfigService dal = (IAppConfigService)FactoryClass.CreateDataAccess("AppConfigService");
            string strReturn;
            // A failing statement gives a non-zero return, and the server's error text is put in
            // strReturn.
            Assert.NotEqual(0, dal.Update("update s_NoSuchTable set ItemValue='1'", out strReturn));
            Assert.Contains("doesn't exist", strReturn);
            // A statement that changes no rows still returns 0 with an empty message, so 0 means
            // no error, not a count of rows.
            Assert.Equal(0, dal.Update("update s_AppConfig set ItemValue='1' where 1=0", out strReturn));
            Assert.Equal("", strReturn);
        }
    }
}
