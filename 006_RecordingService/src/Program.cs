/*
 * Starts the recording service's Windows Forms application, but only if no other copy of the same
 * executable is already running from the same folder. It reads license expiry parts from three
 * values under HKLM into the public static fields, and may replace the actual expiry date from a
 * fourth value. It then runs the Services form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using TELSALIA.BillCommon.BusinessLogic.Common;    //注册权限管理类

namespace SIPRecordingService
{
    static class Program
    {
        /// <summary>
        /// 授权到期日期
        /// </summary>
        public static DateTime dtMaturity;
        /// <summary>
        /// 实际到期日期
        /// </summary>
        public static DateTime dtNowMaturity = DateTime.Now;
        /// <summary>
        /// 判断是否授权
        /// </summary>
        public static bool isAuthorization = false;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process p = Process.GetCurrentProcess();
            // Removing the exe name (including the vshost debug host name) leaves only the
            // directory, so instances are compared by folder.
            string exePath = System.Windows.Forms.Application.ExecutablePath.Replace("SIPRecordingService.vshost.exe", "").Replace("SIPRecordingService.exe", "");
            Process[] pp = Process.GetProcessesByName("SIPRecordingService");

            foreach (Process tp in pp)
            {
                string tpFileName;
                // MainModule throws for processes that can't be accessed or have already exited,
                // and those are skipped rather than counted as duplicates.
                try
                {
                    tpFileName = tp.MainModule.FileName;
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    continue;
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                // Only a different process Id running from the same directory blocks startup, so
                // copies installed in other folders can run side by side.
                if (tp.Id != p.Id && exePath == tpFileName.Replace("SIPRecordingService.vshost.exe", "").Replace("SIPRecordingService.exe", ""))
                {
                    MessageBox.Show("系统中已经运行SIP录音服务");
                    return;
                }

            }

            RegistryHelper objRegisterAccess = new RegistryHelper();
            // All three values must exist, or isAuthorization stays false and dtMaturity keeps its
            // default value.
            if (objRegisterAccess.IsRegistryExist(Registry.LocalMachine, "SOFTWARE\\YearReceiver\\Params\\YearValue", "SIPValue")
                && objRegisterAccess.IsRegistryExist(Registry.LocalMachine, "SOFTWARE\\MonthReceiver\\Params\\MonthValue", "SIPValue")
                && objRegisterAccess.IsRegistryExist(Registry.LocalMachine, "SOFTWARE\\DayReceiver\\Params\\DayValue", "SIPValue")
                )
            {
                string strYear = objRegisterAccess.GetRegistryData(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\YearReceiver\\Params\\YearValue", "SIPValue");
                string strMonth = objRegisterAccess.GetRegistryData(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\MonthReceiver\\Params\\MonthValue", "SIPValue");
                string strDay = objRegisterAccess.GetRegistryData(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\DayReceiver\\Params\\DayValue", "SIPValue");
                // The parts are joined with hyphens and given a midnight time, and an invalid
                // combination makes Convert.ToDateTime throw before the form starts.
                dtMaturity = Convert.ToDateTime(strYear + "-" + strMonth + "-" + strDay + " 00:00:00");
                isAuthorization = true;
            }
            else
            {
                isAuthorization = false;
            }
            if (objRegisterAccess.IsRegistryExist(Registry.LocalMachine, "SOFTWARE\\SoftReceiver\\Params\\SoftValue", "SIPValue"))
            {
                // If parsing fails, TryParse sets dtNowMaturity to DateTime.MinValue, overwriting
                // its DateTime.Now initializer; without the key, it stays DateTime.Now.
                DateTime.TryParse(objRegisterAccess.GetRegistryData(Registry.LocalMachine, "SOFTWARE\\SoftReceiver\\Params\\SoftValue", "SIPValue"), out dtNowMaturity);

            }

            
            // These calls must come before any form is created, and Run blocks until the Services
            // form closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Services());
        }
    }
}
