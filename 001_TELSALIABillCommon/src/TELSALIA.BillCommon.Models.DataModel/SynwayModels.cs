/*
 * Defines data shapes for a call record, live call status with its caller and called extension and
 * trunk lists, extension status, and wake-up schedules. Unlike the types in ResponseContent.cs,
 * these use public fields rather than properties, so any reflection that reads only properties
 * sees none of them. Every value is a string, including times, codes and counts.
 */
using System.Collections.Generic;
using System.Linq;

namespace TELSALIA.BillCommon.Models.DataModel
{
    public class SynwayModels
    {
    }

    [System.ComponentModel.Description]
    public class UCCDR
    {
        /// <summary>
        /// Every time-like member below, from calltime to agenttalktime, is a string, and the class
        /// does no parsing or unit conversion.
        /// </summary>
        [System.ComponentModel.Description]
        public string callid;
        [System.ComponentModel.Description]
        public string callfrom;
        [System.ComponentModel.Description]
        public string callto;
        [System.ComponentModel.Description]
        public string callerid;
        [System.ComponentModel.Description]
        public string originaldest;
        [System.ComponentModel.Description]
        public string lastdest;
        [System.ComponentModel.Description]
        public string didnumber;
        [System.ComponentModel.Description]
        public string srctrunk;
        [System.ComponentModel.Description]
        public string desttrunk;
        [System.ComponentModel.Description]
        public string status;
        [System.ComponentModel.Description]
        public string reason;
        [System.ComponentModel.Description]
        public string type;
        [System.ComponentModel.Description]
        public string calltime;
        [System.ComponentModel.Description]
        public string answertime;
        [System.ComponentModel.Description]
        public string hanguptime;
        [System.ComponentModel.Description]
        public string talktime;
        [System.ComponentModel.Description]
        public string waittimeinqueue;
        [System.ComponentModel.Description]
        public string agentringtime;
        [System.ComponentModel.Description]
        public string agenttalktime;
    }

    [System.ComponentModel.Description]
    public class CallStatus_UC
    {
        [System.ComponentModel.Description]
        public string callEvent;
        [System.ComponentModel.Description]
        public string callid;
        [System.ComponentModel.Description]
        public string originator;
        [System.ComponentModel.Description]
        public string transfer_time;
        [System.ComponentModel.Description]
        public string transfer_from;
        [System.ComponentModel.Description]
        public string transfer_to;
        /// <summary>
        /// Each side of the call is a list of ObjectPara and is null until assigned. A reader must
        /// check for null before walking callerext, calledext, callertrunk or calledtrunk.
        /// </summary>
        [System.ComponentModel.Description]
        public List<ObjectPara> callerext; //主叫分机
        [System.ComponentModel.Description]
        public List<ObjectPara> calledext; // 被叫分机
        [System.ComponentModel.Description]
        public List<ObjectPara> callertrunk; //主叫干线组     
        [System.ComponentModel.Description]
        public List<ObjectPara> calledtrunk; //被叫干线组
    }

    /// <summary>
    /// One shared shape for both extension and trunk entries. It carries no attribute, and the
    /// class does not fix which of its members are filled.
    /// </summary>
    public class ObjectPara
    {
        public string extid;
        public string callerid;
        public string from;
        public string to;
        public string lastdest;
        public string trunk;
        public string uuid;
    }

    [System.ComponentModel.Description]
    public class ExtensionStatus
    {
        [System.ComponentModel.Description]
        public string extension;
        /// <summary>
        /// The codes are held as text, so a check must compare against "2", not the number 2.
        /// </summary>
        [System.ComponentModel.Description]
        public string status; //1：话机挂机并且没有被叫进入；2：呼叫进入；3：话机摘机并且没有主叫进入；4：话机摘机并且有被叫进入；5话机挂机并且有被叫进入
    }

    [System.ComponentModel.Description]
    public class WakeupState_UC
    {
        [System.ComponentModel.Description]
        public string status;
        [System.ComponentModel.Description]
        public wakeups wakeups;
    }

    /// <summary>
    /// The lowercase wakeups and wakeup types are separate from Wakeups in ResponseContent.cs. C#
    /// treats the names as distinct, so the two shapes cannot be swapped.
    /// </summary>
    public class wakeups
    {
        public string extid;
        public wakeup[] wakeup;
    }

    public class wakeup
    {
        public string wakeup_name;
        public string wakeup_uuid;
        public string wakeup_enabled;
        public string wakeup_prompt;
        /// <summary>
        /// Day, hour, minute and snooze values are all strings. A schedule with hour "07" and
        /// minute "30" stays text until a caller parses it.
        /// </summary>
        public string wakeup_custom_day;
        public string wakeup_wday;
        public string wakeup_mday;
        public string wakeup_hour;
        public string wakeup_min;
        public string wakeup_snooze_time;
    }
}
