/*
 * Reaches operators and their favourable rates through the data-access interfaces rather than the
 * business managers. FactoryClass builds each service from a name string, and the result is cast
 * to its interface. The operator's new ID links the favourable row to it.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Operators and their favourable rates, through the DAL classes FactoryClass creates.</summary>
    [Collection("db")]
    public class OperatorTests
    {
        [Fact]
        public void OperatorAndFavourableReadBack()
        {
            // CreateDataAccess takes the service name as a string, and the result has to be cast.
            // A name that does not match its interface fails at the cast.
            IOperatorService operators = (IOperatorService)FactoryClass.CreateDataAccess("OperatorService");
            string msg;
            // This Add returns the new operator's ID, so success is id > 0 and not 0 as in most
            // other Adds.
            int id = operators.Add(new Operator { OperatorName = "Op14", AreaCode = "0714", IsDefault = 0, CallOutStartDuration = 180,
                CallOutStartRate = 0.22m, MobileCallOutStartRate = 0.15m, IsMobileCallIn = 1 }, out msg);
            Assert.True(id > 0, msg);
            Operator op = operators.GetModel(id);
            Assert.Equal("Op14", op.OperatorName);
            Assert.Equal("0714", op.AreaCode);
            Assert.Equal(180, op.CallOutStartDuration);
            Assert.Equal(0.22m, op.CallOutStartRate);
            Assert.Equal(0.15m, op.MobileCallOutStartRate);
            Assert.Equal(1, op.IsMobileCallIn);

            IOperatorfavorableService favourables = (IOperatorfavorableService)FactoryClass.CreateDataAccess("OperatorfavorableService");
            // The favourable Add returns 0 on success. It is tied to the operator only through
            // OperatorID.
            Assert.Equal(0, favourables.Add(new Operatorfavorable { OperatorID = id, FavorableType = 2, StartDate = new DateTime(2024, 3, 1),
                EndDate = new DateTime(2024, 3, 31), CallOutStartRate = 0.05m, IsCallIn = 1 }, out msg));
            // The condition is built by concatenating the integer ID, for example "OperatorID=57".
            DataTable dt = favourables.GetDataTable("OperatorID=" + id);
            // Exactly one row is expected because the operator was just created and has only this
            // favourable.
            Assert.Single(dt.Rows);
            // GetDataTable yields raw rows. The key column OperatorFavorableID is converted and
            // passed to GetModel to get the typed model.
            Operatorfavorable fav = favourables.GetModel(Convert.ToInt32(dt.Rows[0]["OperatorFavorableID"]));
            Assert.Equal(new DateTime(2024, 3, 31), fav.EndDate);
            Assert.Equal(0.05m, fav.CallOutStartRate);
            Assert.Equal(2, fav.FavorableType);
        }
    }
}
