/*
 * A Windows service that, every 30 seconds, reads recording rows (OrkTape) not yet marked "ls" and
 * turns each into a CallRecord with employee, department and area data. It saves that record and
 * its statistics, marks the source row "ls", and converts the row's audio file to MP3 with a
 * Recordlog entry. OnStart arms the timer, and each tick runs ThreadAction, which a running flag
 * keeps from overlapping itself. ThreadAction calls BelongingTo to classify the number as local,
 * domestic or international. The manager instances and the local-area row telephonearea are shared
 * fields; telephonearea is reloaded on every tick before BelongingTo reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;

using TELSALIA.BillCommon.BusinessLogic.Common;
using NAudio.Wave;
using NAudio.MediaFoundation;

namespace SIPRecordingService
{
    /// <summary>
    /// 电话计费服务
    /// </summary>
    class RecordingService : ServiceBase
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on pool threads, so a slow tick can still be running
        /// when the next one fires; the running field guards against that.
        /// </summary>
        private System.Timers.Timer timer = new System.Timers.Timer();
        private TelephoneareaManager telephoneareaManager = new TelephoneareaManager();
        private MobilareaManager mobilareaManager = new MobilareaManager();
        /// <summary>
        /// Local-area row, replaced on every tick from the configured area code; BelongingTo uses
        /// it for short landline numbers and for the final local-versus-long-distance check.
        /// </summary>
        private Telephonearea telephonearea = new Telephonearea();
        private EmployeeManager employeeManager = new EmployeeManager();
        private DepartmentManager departmentManager = new DepartmentManager();
        private CallrecordManager callrecordManager = new CallrecordManager();
        private AppConfigManager appConfigManager = new AppConfigManager();
        /// <summary>
        /// 0 means idle and 1 means a tick is processing; it is changed only through Interlocked so
        /// two pool threads cannot both claim it.
        /// </summary>
        private int running = 0;
        public RecordingService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                LogWriter.Log.Error("服务已启动");
                timer.Interval = 30000; //间隔时间为30秒   
                // Removing before adding leaves exactly one handler when OnStart runs again, for
                // example through StartService, so ThreadAction is not raised twice per tick;
                // removing a handler that is not attached does nothing.
                timer.Elapsed -= new ElapsedEventHandler(ThreadAction);
                timer.Elapsed += new ElapsedEventHandler(ThreadAction); //添加事件到timer
                timer.Start();  //启动timer
            }
            catch (Exception ex)
            {
                LogWriter.Log.Error("onstart中的错误-------" + ex.Message);
                // Stop ends the service through the service controller when timer setup throws.
                this.Stop();  ///如果发生错，则停止服务

            }
        }

        protected override void OnStop()
        {
            // Only future ticks are stopped; a tick already inside ThreadAction runs to its end.
            timer.Stop();   //停止
        }

        /// <summary>
        /// 由主窗口启动、停止服务
        /// </summary>
        internal void StartService() { OnStart(null); }
        /// <summary>
        /// StartService passes null arguments, which OnStart never reads.
        /// </summary>
        internal void StopService() { OnStop(); }

        private void ThreadAction(object sender, ElapsedEventArgs e)
        {
            //线程要执行的代码
            if (System.Threading.Interlocked.CompareExchange(ref running, 1, 0) != 0)
            {
                // CompareExchange sets running to 1 only if it was 0; any other value means a tick
                // is busy, so this one is dropped rather than queued.
                return;
            }
            try
            {

                #region 加载固话，手机缓存数据
                // The mobile and landline caches are loaded together, but only when the landline
                // dictionary is null or empty, so a filled landline cache skips both loads.
                if (TelephoneareaManager.telphoneDic == null || TelephoneareaManager.telphoneDic.Count <= 0)
                {
                    mobilareaManager.GetMobileDic();
                    LogWriter.Log.Error("手机信息库正常");

                    telephoneareaManager.GetTelphoneDic();
                    LogWriter.Log.Error("固话信息库正常");
                   
                }
                #endregion
                //电话分析
                //查询员工
                List<Employee> ListEmployee = employeeManager.GetModelList("");
                Employee employee = new Employee();
                string localextension = "";
                // Configured local area code, passed to BelongingTo and used to fetch the
                // local-area row.
                string localAreaNum = appConfigManager.GetModel("LocalAreaNum");
                telephonearea = telephoneareaManager.GetModelByAreaCode(localAreaNum);

                // "ls" marks rows already handled (set at the two Update_OrkTape calls), so each
                // tick fetches only pending rows other than direction 3, oldest id first.
                List<OrkTape> orkTapes = callrecordManager.GetListOrkTape(string.Format("localEntryPoint!='ls' AND direction!=3 order by id"));
                List<Department> ListDepartment = departmentManager.GetModelList("");
                Department depModel;
                #region
                foreach (var item in orkTapes)
                {
                    var callRecord = new CallRecord();
                    // Reset for every row because only the outgoing branch sets it, and a stale
                    // value would misroute the next row.
                    localextension = "";
                    if (item.Direction == (int)DirectionEnum.呼出)
                    {
                        callRecord.ExtensionNum = item.LocalParty;
                        callRecord.CallNumber = item.RemoteParty;
                        callRecord.CallDirection = "去电";
                        // Checks whether the local party of an outgoing call is a known employee
                        // extension; the result decides the direction below.
                        employee = ListEmployee.Find(em => em.ExtensionNum == callRecord.ExtensionNum);
                        if (employee != null)
                        {
                            localextension = employee.ExtensionNum;
                        }
                        
                    }
                    else if (item.Direction == (int)DirectionEnum.呼入)
                    {
                        callRecord.ExtensionNum = item.RemoteParty;
                        callRecord.CallNumber = item.LocalParty;
                        callRecord.CallDirection = "来电";
                    }
                    
                    // A row whose direction is neither value leaves CallNumber empty, so it is
                    // neither saved nor marked and is fetched again on the next tick.
                    if (!string.IsNullOrEmpty(callRecord.CallNumber))
                    {
                        //要先判断系统的分机号是通话的哪一方
                        
                        if (!string.IsNullOrEmpty(localextension))
                        {
                            callRecord.ExtensionNum = item.LocalParty;
                            callRecord.CallNumber = item.RemoteParty;
                            callRecord.CallDirection = "去电";
                        }
                        else
                        {
                            // The direction is decided again here: only an outgoing row whose
                            // local party matched an employee stays outgoing. Every other row is
                            // treated as incoming, with the remote party as extension; for
                            // example, outgoing LocalParty "8001" with no employee makes
                            // RemoteParty the extension.
                            callRecord.ExtensionNum = item.RemoteParty;
                            callRecord.CallNumber = item.LocalParty;
                            callRecord.CallDirection = "来电";
                        }
                        // Second lookup on the final extension; with no employee, no CallRecord is
                        // written and the row is only marked "ls".
                        employee = ListEmployee.Find(em => em.ExtensionNum == callRecord.ExtensionNum);
                        if (employee != null)
                        {

                            callRecord.DepartmentID = employee.DepartmentID;
                            callRecord.EmployeeID = employee.EmployeeID;
                            callRecord.EmployeeName = employee.EmployeeName;
                            depModel = ListDepartment.Find(d => d.DepartmentID == employee.DepartmentID);
                            if (depModel != null)
                            {
                                callRecord.DepartmentName = depModel.DepartmentName;
                            }

                            // Area and traffic type must be filled before Add stores the record.
                            BelongingTo(callRecord, localAreaNum);

                            callRecord.CallDate = item.Timestamp;
                            callRecord.StartTime = item.Timestamp.ToString("HH:mm:ss");
                            callRecord.EndTime = item.ExpiryTimestamp.ToString("HH:mm:ss");
                            // Duration is converted to whole seconds as an int before
                            // CommMethod.GetTime formats it.
                            callRecord.CallDuration = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetTime(Convert.ToInt32(item.Duration));
                            callRecord.CallType = "普通";
                            callRecord.Charge = 0;
                            string errorInfo = "";
                            // The returned row value becomes the Recordlog's CallRecordID below;
                            // an empty errorInfo is taken as success.
                            int row = callrecordManager.Add(callRecord, ListDepartment, out errorInfo);
                            // Only a successful Add marks the source row, so a failed insert is
                            // retried on the next tick.
                            if (errorInfo.Length <= 0)
                            {
                                item.LocalEntryPoint = "ls";
                                callrecordManager.Update_OrkTape(item, out errorInfo);

                                //添加统计
                                callrecordManager.Add_Count(callRecord,ListDepartment, out errorInfo);
                                if (errorInfo.Length > 0)
                                {
                                    LogWriter.Log.Error(string.Format("添加统计失败:{0}", errorInfo));
                                }
                                // Audio handling needs a positive row value and a file name;
                                // otherwise the call record stands without a recording log.
                                if (row > 0 && !string.IsNullOrEmpty(item.Filename))
                                {
                                    string path = Application.StartupPath;
                                    Recordlog log = new Recordlog();
                                    log.CallRecordID = row;
                                    // The folder is the startup path with "SIPRecordingService"
                                    // removed, plus OrkAudio\Audio and the directory part of
                                    // Filename with slashes turned to backslashes; "a/b/c.wav"
                                    // gives ...OrkAudio\Audio\a\b and file name "c.wav".
                                    log.SavePath = path.Replace("SIPRecordingService", "") + "OrkAudio\\Audio\\" + item.Filename.Substring(0, item.Filename.LastIndexOf('/')).Replace("/", "\\");
                                    log.FileName = item.Filename.Substring(item.Filename.LastIndexOf('/'), item.Filename.Length - item.Filename.LastIndexOf('/')).Replace("/", "").Replace("\\", "");
                                    string inputFileName = log.SavePath + "\\" + log.FileName;
                                    LogWriter.Log.Error("inputFileName："+ inputFileName);
                                    // The last three characters are replaced, so "c.wav" becomes
                                    // "c.mp3"; the name is assumed to end in a three-letter
                                    // extension.
                                    string outputFileName = inputFileName.Substring(0, inputFileName.Length - 3) + "mp3";
                                    LogWriter.Log.Error("outputFileName：" + outputFileName);
                                    // MP3 at 44100 Hz mono is requested; this runs before the
                                    // inner try, so an exception here reaches only the outer
                                    // handler and ends the whole tick.
                                    var mediaType = MediaFoundationEncoder.SelectMediaType(
                                        AudioSubtypes.MFAudioFormat_MP3,
                                        new WaveFormat(44100, 1),
                                        0);
                                    // A failed conversion is only logged; the Recordlog is still
                                    // added, keeping the original file name.
                                    try
                                    {
                                        using (var reader = new MediaFoundationReader(inputFileName))
                                        using (var encoder = new MediaFoundationEncoder(mediaType))
                                            encoder.Encode(outputFileName, reader);
                                        // Runs only after Encode returns, so the log names the MP3
                                        // only when it was written; names not ending in ".wav" are
                                        // left unchanged.
                                        log.FileName = log.FileName.Replace(".wav", ".mp3");
                                    }
                                    catch (Exception convEx)
                                    {
                                        LogWriter.Log.Error("录音转换出错：" + inputFileName + "，" + convEx.Message);
                                    }
                                    // New recordings start with UploadState 0.
                                    log.UploadState = 0;
                                    RecordlogManager recordlogManager = new RecordlogManager();
                                    int rowrecord = recordlogManager.Add(log, out errorInfo);
                                    // A zero result from Add is treated as failure and logged with
                                    // errorInfo.
                                    if (rowrecord == 0)
                                    {
                                        LogWriter.Log.Error("添加录音记录出错：" + errorInfo);
                                    }
                                    else
                                    {
                                        LogWriter.Log.Error("录音文件："+ log.SavePath);
                                    }
                                }
                            }

                        }
                        else
                        {
                            string errorInfo1 ="";
                            item.LocalEntryPoint = "ls";
                            callrecordManager.Update_OrkTape(item, out errorInfo1);
                        }
                    }

                }
                #endregion
                   

            }
            catch (Exception ex)
            {

                // Any exception abandons the rest of the batch; rows already marked "ls" stay done
                // and the rest are fetched again next tick.
                StringBuilder st = new StringBuilder();
                st.AppendLine(string.Format("{0}-服务发生异常:{1}", DateTime.Now, ex.Message));
                st.AppendLine("异常种类" + ex.GetType().Name);
                st.AppendLine("系统信息" + ex.Message.ToString());
                st.AppendLine("系统调用信息" + ex.StackTrace);
                st.AppendLine("异常对象或者程序名称" + ex.Source);
                st.AppendLine("异常方法名称" + ex.TargetSite);
                LogWriter.Log.Error(st.ToString());
            }
            finally
            {
                // Clearing the flag in finally lets later ticks run even after an exception.
                System.Threading.Interlocked.Exchange(ref running, 0);
            }


        }

        /// <summary>
        /// 同步计算归属地
        /// </summary>
        private void BelongingTo(CallRecord callRecord, string LocalAreaNum)
        {
            // BelongingTo fills TelephoneAreaID, Area, AreaName and TelephoneTrafficType on the
            // record in place. It tries the landline table first, then a length and prefix rule,
            // then the mobile table. Any traffic type still empty at the end is settled by
            // comparing the record's area with the local area.
            try
            {
                // Starts at 0 so that a number matched only in the mobile table, or not at all,
                // keeps ID 0.
                callRecord.TelephoneAreaID = 0;
                Telephonearea callnumTelephonearea = telephoneareaManager.GetModelByCallNum(callRecord.CallNumber);
                if (callnumTelephonearea != null)
                {
                    callRecord.TelephoneAreaID = callnumTelephonearea.TelephoneAreaID;
                    callRecord.Area = callnumTelephonearea.Area;
                    callRecord.AreaName = callnumTelephonearea.AreaName;

                    // For a landline match, the same area code gives 市话, a "00" prefix gives 国际长途,
                    // and a leading "0" gives 国内长途; for example "0201234567" outside the local
                    // code gives 国内长途. Other numbers are left for the final check.
                    if (LocalAreaNum.Equals(callnumTelephonearea.AreaCode))
                    {
                        callRecord.TelephoneTrafficType = "市话";
                    }
                    else if (callRecord.CallNumber.Length > 2 && "00".Equals(callRecord.CallNumber.Substring(0, 2)))
                    {
                        callRecord.TelephoneTrafficType = "国际长途";
                    }
                    else if (callRecord.CallNumber.Length > 1 && "0".Equals(callRecord.CallNumber.Substring(0, 1)))
                    {
                        callRecord.TelephoneTrafficType = "国内长途";
                    }
                }
                else
                {
                    // With no landline match, a number of 2 to 10 digits not starting with "1"
                    // counts as a local landline; "87654321" gets the local area and 市话.
                    if (callRecord.CallNumber.Length > 1 && callRecord.CallNumber.Substring(0, 1) != "1" && callRecord.CallNumber.Length < 11)//固话
                    {
                       
                        
                        if (telephonearea != null)
                        {
                            callRecord.TelephoneAreaID = telephonearea.TelephoneAreaID;
                            callRecord.Area = telephonearea.Area;
                            callRecord.AreaName = telephonearea.AreaName;
                            callRecord.TelephoneTrafficType = "市话";

                        }
                    }
                    else if (callRecord.CallNumber.Length >= 11 && callRecord.CallNumber.Substring(0, 1) == "0")//手机
                    {
                        // A number of 11 or more digits starting with "0" loses that zero before
                        // the mobile lookup, so "013800000000" is looked up as "13800000000".
                        Mobilarea modelMobilarea = mobilareaManager.GetModelByCallNum(callRecord.CallNumber.Substring(1));
                        if (modelMobilarea == null)
                        {
                            LogWriter.Log.Error("没有归属地，电话号码为：" + callRecord.CallNumber + "，通话方向为：" + callRecord.CallDirection);
                        }
                        else
                        {
                            callRecord.Area = modelMobilarea.Area;
                            callRecord.AreaName = modelMobilarea.AreaName;
                        }
                    }
                    else
                    {
                        // All remaining numbers are looked up unchanged: those starting with "1",
                        // single characters, and 11-plus digits not starting with "0". Mobile
                        // matches set Area and AreaName but leave TelephoneAreaID at 0.
                        Mobilarea modelMobilarea = mobilareaManager.GetModelByCallNum(callRecord.CallNumber);
                        if (modelMobilarea == null)
                        {
                            LogWriter.Log.Error("没有归属地，电话号码为：" + callRecord.CallNumber + "，通话方向为：" + callRecord.CallDirection);
                        }
                        else
                        {
                            callRecord.Area = modelMobilarea.Area;
                            callRecord.AreaName = modelMobilarea.AreaName;
                        }
                    }
                }

                // A record with an empty type is 市话 only when Area equals the local Area and the
                // local AreaName contains its AreaName; everything else, including no area found,
                // becomes 国内长途.
                if (string.IsNullOrEmpty(callRecord.TelephoneTrafficType))
                {
                    if (telephonearea != null && telephonearea.Area.Equals(callRecord.Area) && callRecord.AreaName != null && telephonearea.AreaName.Contains(callRecord.AreaName))
                    {
                        callRecord.TelephoneTrafficType = "市话";
                    }
                    else
                    {
                        callRecord.TelephoneTrafficType = "国内长途";
                    }

                }
            }
            catch (Exception ex)
            {

                // Exceptions go back to ThreadAction, whose handler logs them and ends the tick.
                throw ex;
            }
           
        }

        /// <summary>
        /// 同步获取部门信息
        /// </summary>
        /// <param name="callRecord"></param>
        /// <param name="staticDepartments"></param>
        /// <returns></returns>
        private int GetExtensionEmployeeDepartment(CallRecord callRecord, List<Department> staticDepartments)
        {
            // Finds employees by extension and fills the record from the first one found,
            // returning 1, or returns 0 when none match.
            try
            {
                // Single quotes are doubled so the extension stays inside the quoted SQL literal;
                // a null extension is queried as an empty string.
                List<Employee> ListEmployee = employeeManager.GetModelList(string.Format("ExtensionNum='{0}' ", (callRecord.ExtensionNum ?? "").Replace("'", "''")));
                if (ListEmployee.Count <= 0)
                {
                    return 0;
                }
                // When several employees share an extension, the first one returned wins.
                callRecord.DepartmentID = ListEmployee[0].DepartmentID;
                callRecord.EmployeeID = ListEmployee[0].EmployeeID;
                callRecord.EmployeeName = ListEmployee[0].EmployeeName;
                Department depModel = staticDepartments.Find(d => d.DepartmentID == ListEmployee[0].DepartmentID);
                if (depModel != null)
                {
                    callRecord.DepartmentName = depModel.DepartmentName;

                }
                return 1;
            }
            catch (Exception ex)
            {

                throw ex;
            }
          
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the name the service control manager uses to identify this service.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "RecordingService";
        }
    }
}
