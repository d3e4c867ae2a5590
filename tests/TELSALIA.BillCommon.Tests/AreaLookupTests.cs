/*
 * Exercises the fixed-line and mobile area managers against the database. Each test adds records,
 * resolves call numbers to areas by their leading code, and checks that the in-memory dictionaries
 * follow Add, Update and Delete. Each test removes its rows at the end. The fixed-line test also
 * holds the static dictionary's lock to show that a reload waits until that lock is released.
 */
using System.Threading;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>Area lookup of fixed-line and mobile numbers through TelephoneareaManager and MobilareaManager.</summary>
    [Collection("db")]
    public class AreaLookupTests
    {
        /// <summary>
        /// Add returns 0 on success, and the two codes are then resolved from numbers that begin
        /// with them.
        /// </summary>
        [Fact]
        public void FixedLineAreaByCodeAndNumber()
        {
            TelephoneareaManager mgr = new TelephoneareaManager();
            string err;
            Assert.Equal(0, mgr.Add(new Telephonearea { AreaCode = "0738", Area = "湖南", AreaName = "娄底" }, out err));
            Assert.Equal(0, mgr.Add(new Telephonearea { AreaCode = "0943", Area = "甘肃", AreaName = "白银" }, out err));

            Assert.Equal("娄底", mgr.GetModelByCallNum("073812345678").AreaName);
            Assert.Equal("甘肃", mgr.GetModelByAreaCode("0943").Area);
            // A number whose prefix matches no stored code gives null rather than throwing, and so
            // does an eight-digit number with no code at all.
            Assert.Null(mgr.GetModelByCallNum("099912345678"));
            Assert.Null(mgr.GetModelByCallNum("12345678"));

            // a reload waits while a lookup holds the cache, and only then empties it
            Thread reload;
            // Taking the static dictionary's monitor here plays the part of a lookup in progress,
            // and the reload thread is expected to block on the same lock.
            lock (TelephoneareaManager.telphoneDic)
            {
                reload = new Thread(mgr.GetTelphoneDic);
                reload.Start();
                // Polls at most 200 times at 10 ms, about two seconds, until the thread is
                // blocked; if it never blocks, the loop just ends and the ContainsKey check still
                // runs.
                for (int i = 0; i < 200 && (reload.ThreadState & ThreadState.WaitSleepJoin) == 0; i++)
                    Thread.Sleep(10);
                Assert.True(TelephoneareaManager.telphoneDic.ContainsKey("0738"));
            }
            // Join only after leaving the lock, otherwise the reload could never proceed and the
            // test would hang.
            reload.Join();

            string where = "AreaCode in ('0738','0943')";
            Assert.Equal(2, mgr.SelectCount(where));
            // With paging arguments 2 and 1, the first row of the returned page is expected to be
            // 0943 rather than 0738.
            Assert.Equal("0943", mgr.PageSelect(2, 1, where).Rows[0]["AreaCode"]);
            Telephonearea loudi = Assert.Single(mgr.GetModelList("AreaCode='0738'"));
            loudi.AreaName = "娄底市";
            Assert.Equal(0, mgr.Update(loudi, out err));
            // The lookup sees the renamed area at once, so Update refreshes the cache as well as
            // the table.
            Assert.Equal("娄底市", mgr.GetModelByCallNum("07387654321").AreaName);
            Assert.Equal(0, mgr.Delete(where, out err));
            Assert.Null(mgr.GetModelByCallNum("073812345678"));
        }

        /// <summary>
        /// Mobile numbers resolve by a seven-digit head code taken from the start of an
        /// eleven-digit number.
        /// </summary>
        [Fact]
        public void MobileAreaByPrefix()
        {
            MobilareaManager mgr = new MobilareaManager();
            string err;
            Assert.Equal(0, mgr.Add(new Mobilarea { HeadCode = "1397381", Area = "湖南", AreaName = "娄底市", ISP = "移动" }, out err));
            // With the static cache emptied, a lookup must still find the row just added.
            MobilareaManager.mobileDic.Clear();
            Assert.Equal("娄底市", mgr.GetModelByCallNum("13973810000").AreaName);
            // GetMobileDic reloads the cache before the second Add, so the later lookup of 1397382
            // checks that Add also updates a loaded cache.
            mgr.GetMobileDic();
            Assert.Equal(0, mgr.Add(new Mobilarea { HeadCode = "1397382", Area = "湖南", AreaName = "邵阳", ISP = "移动" }, out err));

            Assert.Equal("娄底", mgr.GetModelByCallNum("13973810000").AreaName);
            Assert.Equal("邵阳", mgr.GetModelByCallNum("13973829999").AreaName);
            Assert.Null(mgr.GetModelByCallNum("19900000000"));
            Assert.True(mgr.Exists("1397381"));
            Assert.Equal("邵阳", mgr.GetModel("1397382").AreaName);

            string where = "HeadCode like '139738%'";
            Assert.Equal(2, mgr.SelectCount(where));
            // Of the two rows matched by the like pattern, the first row of page (2, 1) is
            // expected to be 1397382.
            Assert.Equal("1397382", mgr.PageSelect(2, 1, where).Rows[0]["HeadCode"]);
            Mobilarea shaoyang = Assert.Single(mgr.GetModelList("HeadCode='1397382'"));
            shaoyang.ISP = "联通";
            Assert.Equal(0, mgr.Update(shaoyang, out err));
            Assert.Equal("联通", mgr.GetModelByCallNum("13973829999").ISP);
            // Delete with the same filter removes both rows, so neither the cache lookup nor the
            // count finds them afterwards.
            Assert.Equal(0, mgr.Delete(where, out err));
            Assert.Null(mgr.GetModelByCallNum("13973810000"));
            Assert.Equal(0, mgr.SelectCount(where));
        }
    }
}
