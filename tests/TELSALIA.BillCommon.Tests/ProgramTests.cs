/*
 * Runs the service program's real entry point without a licence, and exercises the licence code
 * check directly. The start test calls Main by reflection on its own STA thread. An
 * Application.Idle handler waits for the Services window, records its State and IsRunning, then
 * closes it so Main can return. The licence test builds a code for another machine with the
 * class's own private Encrypt and key.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SIPRecordingService;
using Xunit;

namespace TELSALIA.BillCommon.Tests
{
    /// <summary>The start and the licence code check: the licence stays in force, the tests begin behind it.</summary>
    [Collection("db")]
    public class ProgramTests
    {
        [Fact]
        public void StartWithoutLicenceSaysSoAndStartsNothing()
        {
            string state = null;
            bool running = true;
            Exception error = null;
            // WinForms needs an STA thread. Main blocks in its message loop until the window
            // closes, so it runs off the test thread.
            Thread thread = new Thread(() =>
            {
                EventHandler idle = null;
                // Idle fires repeatedly. The handler returns until the Services form exists, then
                // detaches so it acts only once. It reads the state before Close, which ends the
                // loop.
                idle = (s, e) =>
                {
                    Services window = Application.OpenForms.OfType<Services>().FirstOrDefault();
                    if (window == null) return;
                    Application.Idle -= idle;
                    state = window.State;
                    running = window.IsRunning;
                    window.Close();
                };
                Application.Idle += idle;
                try
                {
                    // Main is private and static and takes no arguments, hence the binding flags
                    // and Invoke(null, null). An exception from Main is caught and asserted null
                    // below.
                    typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // If the window never appears, the thread never ends. Join's 60-second limit turns
            // that into a failure instead of a hang.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the window did not close");
            Assert.Null(error);
            Assert.False(Program.isAuthorization);
            // Without a licence, the window's State text contains "未授权" and nothing is running.
            Assert.Contains("未授权", state);
            Assert.False(running);
        }

        [Fact]
        public void LicenceCodeThatDoesNotDecryptOrIsForAnotherMachineIsRefused()
        {
            string code, date;
            // A code that does not decrypt is refused by CheckLicenseCode, and CheckLicenseInfo
            // returns an empty string for it.
            Assert.False(new GetCommonInfo("MACHINE-A", "not a licence").CheckLicenseCode(out code, out date));
            Assert.Equal("", GetCommonInfo.CheckLicenseInfo("not a licence"));

            MethodInfo encrypt = typeof(GetCommonInfo).GetMethod("Encrypt", BindingFlags.Static | BindingFlags.NonPublic);
            // The plain text is comma-separated, with the machine name first and a date last.
            string otherMachine = (string)encrypt.Invoke(null, new object[] { GetCommonInfo.key, "MACHINE-B,样例网络集团,SIP录音管理系统,1,1,1,1,2099-12-31" });
            // CheckLicenseInfo only decrypts; it does not compare machines, so the other machine's
            // text comes back starting with "MACHINE-B,".
            Assert.StartsWith("MACHINE-B,", GetCommonInfo.CheckLicenseInfo(otherMachine));
            Assert.False(new GetCommonInfo("MACHINE-A", otherMachine).CheckLicenseCode(out code, out date));
            // The code is refused for MACHINE-A, yet the out date still carries the licence's last
            // field, "2099-12-31".
            Assert.Equal("2099-12-31", date);
        }
    }
}
