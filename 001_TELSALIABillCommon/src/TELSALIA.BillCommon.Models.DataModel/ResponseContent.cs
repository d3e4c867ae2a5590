/*
 * Defines plain shapes for status replies, wake-up lists, call records and key-press reports. Each
 * shape is a set of public string or list properties with lowercase names. The key-press shape
 * nests: DTMF holds a list of call, and each call holds a list of ext.
 */
using System;
using System.Collections.Generic;

namespace TELSALIA.BillCommon.Models.DataModel
{
    public class ResponseContent
    {
    }

    [Serializable]
    public class Result
    {
        /// <summary>
        /// The Description attribute is applied here without text. It only attaches metadata and
        /// does not change how a value is stored.
        /// </summary>
        [System.ComponentModel.Description]
        public string status { get; set; }
        [System.ComponentModel.Description]
        public string token { get; set; }
    }

    [Serializable]
    public class WakeResult
    {
        [System.ComponentModel.Description]
        public string status { get; set; }
        /// <summary>
        /// An array of Wakeups, which is a different type from the lowercase wakeups in
        /// SynwayModels.cs. C# names are case-sensitive, so the two types never mix.
        /// </summary>
        [System.ComponentModel.Description]
        public Wakeups[] wakeups { get; set; }
    }
    public class Wakeups
    {
        public string time { get; set; }
        public string type { get; set; }
        public string prompt { get; set; }
        public string repeats { get; set; }
        public string repeatinterval { get; set; }
    }

    [Serializable]
    public class CDR
    {
        [System.ComponentModel.Description]
        public string action { get; set; }
        [System.ComponentModel.Description]
        public string callid { get; set; }
        [System.ComponentModel.Description]
        public string timestart { get; set; }
        [System.ComponentModel.Description]
        public string callfrom { get; set; }
        [System.ComponentModel.Description]
        public string callto { get; set; }
        /// <summary>
        /// Every value here is a string, including times and durations, so sorting or arithmetic
        /// needs a parse. A rename changes the member name that any reflection-based reader sees.
        /// </summary>
        [System.ComponentModel.Description]
        public string callduraction { get; set; }
        [System.ComponentModel.Description]
        public string talkduraction { get; set; }
        [System.ComponentModel.Description]
        public string srctrunkname { get; set; }
        [System.ComponentModel.Description]
        public string dstrunkname { get; set; }
        [System.ComponentModel.Description]
        public string status { get; set; }
        [System.ComponentModel.Description]
        public string type { get; set; }
        [System.ComponentModel.Description]
        public string pincode { get; set; }
    }

    [System.ComponentModel.Description]
    public class DTMF
    {
        [System.ComponentModel.Description]
        public string action { get; set; }
        [System.ComponentModel.Description]
        public string callid { get; set; }
        /// <summary>
        /// The property has the same name as its element type, call, which C# permits. The same
        /// pattern appears in call.ext below.
        /// </summary>
        [System.ComponentModel.Description]
        public List<call> call { get; set; }
        [System.ComponentModel.Description]
        public string infos { get; set; }
        [System.ComponentModel.Description]
        public string sn { get; set; }
    }

    [System.ComponentModel.Description]
    public class call
    {
        [System.ComponentModel.Description]
        public List<ext> ext { get; set; }
    }
    [System.ComponentModel.Description]
    public class ext
    {
        [System.ComponentModel.Description]
        public string extid { get; set; }
    }
}
