/*
 * Shows in a Windows Forms window whether the SIP recording service may run, and owns that
 * service's lifetime. The constructor reads the authorization flag and expiry dates from Program.
 * It starts a RecordingService only when the software is authorized and not expired, and writes
 * the outcome into a label that fills the window. IsRunning and State expose that outcome, and
 * closing the window stops the service if one was started.
 */
using System;
using System.Windows.Forms;

namespace SIPRecordingService
{
    /// <summary>
    /// 主窗口：显示授权状态，授权有效时启动录音服务，关闭窗口时停止
    /// </summary>
    public class Services : Form
    {
        private readonly Label lblState = new Label();
        private RecordingService recordingService;

        /// <summary>
        /// 录音服务是否已启动
        /// </summary>
        public bool IsRunning
        {
            // The field is assigned only in the constructor and is never cleared, so this stays
            // true after OnFormClosed has stopped the service.
            get { return recordingService != null; }
        }

        public Services()
        {
            Text = "SIP录音服务";
            Width = 420;
            Height = 160;
            lblState.Dock = DockStyle.Fill;
            lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(lblState);

            if (!Program.isAuthorization)
            {
                lblState.Text = "软件未授权，录音服务未启动";
            }
            else if (Program.dtMaturity < DateTime.Now || Program.dtMaturity < Program.dtNowMaturity)
            {
                // Expiry is detected two ways: dtMaturity is earlier than the local clock, or
                // earlier than Program.dtNowMaturity. Either one blocks the start.
                lblState.Text = string.Format("授权已于{0:yyyy-MM-dd}到期，录音服务未启动", Program.dtMaturity);
            }
            else
            {
                recordingService = new RecordingService();
                recordingService.StartService();
                lblState.Text = string.Format("录音服务已启动，授权到期日期：{0:yyyy-MM-dd}", Program.dtMaturity);
            }
        }

        /// <summary>
        /// 显示的授权状态
        /// </summary>
        public string State
        {
            get { return lblState.Text; }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The field is null when authorization or expiry blocked the start, so there is
            // nothing to stop.
            if (recordingService != null)
            {
                recordingService.StopService();
            }
            base.OnFormClosed(e);
        }
    }
}
