/*
 * Defines a status message and its nested member types. CallStatus holds an event name, a call ID,
 * a list of MemberType entries and device/extension fields. Each MemberType splits participants
 * into extension, inbound and outbound lists. Most values are strings, and the lists are null
 * until assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// 通话状态类
    /// </summary>
    [Description]
    public class CallStatus
    {
        [Description("共是三类事件分别1、成员事件member-status，2、通话事件call-start将通话成员加入列表，3、通话事件call-end将成员列表通话删除")]
        public string callEvent;
        [Description("通话的Id")]
        public string callid;
        /// <summary>
        /// Each entry can carry any of its three lists, and any of them may be null.
        /// </summary>
        [Description("对象数组部分")]
        public List<MemberType> members;
        [Description]
        public string infos;
        /// <summary>
        /// 设备序列号
        /// </summary>
        [Description("设备序列号")]
        public string sn;
        [Description("分机号")]
        public string extension;
        [Description("分机状态")]
        public string status;
    }

    /// <summary>
    /// The three lists have no initializers, so each one is null unless a caller or deserializer
    /// assigns it.
    /// </summary>
    public class MemberType
    {
        /// <summary>
        /// 分机信息
        /// </summary>
        public List<ExtensionInfo> ext { get; set; }
        /// <summary>
        /// 入呼
        /// </summary>
        public List<InboundInfo> inbound { get; set; }
        /// <summary>
        /// 外呼
        /// </summary>
        public List<OutboundInfo> outbound{ get; set; }
    }
    /// <summary>
    /// Mixes auto-properties and public fields; both hold plain strings.
    /// </summary>
    public class ExtensionInfo
    {
        public string number { get; set; }
        public string channelid { get; set; }
        public string memberstatus { get; set; }
        public string callpath;
    }
    public class InboundInfo
    {
        public string from;
        public string to;
        public string trunkname;
        public string channelid;
        public string memberstatus { get; set; }
        public string callpath;

    }
    /// <summary>
    /// Unlike ExtensionInfo and InboundInfo, this type has no callpath member.
    /// </summary>
    public class OutboundInfo
    {
        public string from;
        public string to;
        public string trunkname;
        public string channelid;
        public string memberstatus { get; set; }
    }
}
