/*
 * Describes how to cut one raw PBX bill record into fields. It records where caller, callee,
 * extension, trunk and target numbers sit, and which marker texts flag kinds of call such as
 * inbound, outbound, internal, flash, conference and unanswered. It also records where the date,
 * start, end and duration parts are found. Every position is kept as a string and the class parses
 * none of them, so turning a position text into an offset is up to whatever reads the object. The
 * [Serializable] mark lets the object be stored or copied by .NET binary serialization along with
 * the Defaultpbx that holds it.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// 通用话单参数
    /// </summary>
    [Serializable]
    public class Commonpbxparam
    {
        /// <summary>
        /// The key is held only here. Defaultpbx keeps its own PbxParamID, and nothing in this
        /// class keeps the two equal.
        /// </summary>
        private int _commonpbxparamid;
        /// <summary>
        /// 自增主键
        /// </summary>
        public int CommonPbxParamID
        {
            get { return _commonpbxparamid; }
            set { _commonpbxparamid = value; }
        }
        /// <summary>
        /// Plain text with no format imposed by the class, and null until set.
        /// </summary>
        private string useless_rows;
        /// <summary>
        /// 无用行
        /// </summary>
        public string Useless_rows
        {
            get { return useless_rows; }
            set { useless_rows = value; }
        }
        /// <summary>
        /// The single inbound and outbound positions form one pair, and the per-side extension and
        /// trunk positions below form others. Each is an independent string, so setting one side
        /// leaves the other null.
        /// </summary>
        private string callin_location;
        /// <summary>
        /// 单个呼入定位字段
        /// </summary>
        public string Callin_location
        {
            get { return callin_location; }
            set { callin_location = value; }
        }
        private string callout_location;
        /// <summary>
        /// 单个呼出定位字段
        /// </summary>
        public string Callout_location
        {
            get { return callout_location; }
            set { callout_location = value; }
        }
        /// <summary>
        /// Extension and trunk positions come in out/in pairs: Out_ext with In_ext, and Out_Trunk
        /// with In_Trunk. Property casing differs from the field casing (Out_Trunk_location over
        /// out_trunk_location), which matters to any code that looks members up by name through
        /// reflection.
        /// </summary>
        private string out_ext_location;
        /// <summary>
        /// 呼出分机定位字段
        /// </summary>
        public string Out_ext_location
        {
            get { return out_ext_location; }
            set { out_ext_location = value; }
        }
        private string in_ext_location;
        /// <summary>
        /// 呼入分机定位字段
        /// </summary>
        public string In_ext_location
        {
            get { return in_ext_location; }
            set { in_ext_location = value; }
        }
        private string out_trunk_location;
        /// <summary>
        /// 呼出外线定位字段
        /// </summary>
        public string Out_Trunk_location
        {
            get { return out_trunk_location; }
            set { out_trunk_location = value; }
        }
        private string in_trunk_location;
        /// <summary>
        /// 呼入外线定位字段
        /// </summary>
        public string In_Trunk_location
        {
            get { return in_trunk_location; }
            set { in_trunk_location = value; }
        }
        /// <summary>
        /// The inline, target and password positions stand alone, with no matching inbound or
        /// outbound twin in this class.
        /// </summary>
        private string inline_location;
        /// <summary>
        /// 内线定位字段
        /// </summary>
        public string Inline_location
        {
            get { return inline_location; }
            set { inline_location = value; }
        }
        private string target_location;
        /// <summary>
        /// 目标号码定位字段
        /// </summary>
        public string Target_location
        {
            get { return target_location; }
            set { target_location = value; }
        }
        private string password_lacation;
        /// <summary>
        /// 密码定位字段
        /// </summary>
        public string Password_lacation
        {
            get { return password_lacation; }
            set { password_lacation = value; }
        }
        /// <summary>
        /// This holds a marker text rather than a position. The position fields above say where to
        /// look, while markers like this one say what to look for.
        /// </summary>
        private string repair_tag;
        /// <summary>
        /// 特殊电话标识
        /// </summary>
        public string Repair_tag
        {
            get { return repair_tag; }
            set { repair_tag = value; }
        }
        /// <summary>
        /// Position and marker come as a pair here too: Calloutnum_location says where to read, and
        /// Calloutnum_tag holds the text to look for. Both are free text and null until set.
        /// </summary>
        private string calloutnum_location;
        /// <summary>
        /// 分机呼出数定位字段
        /// </summary>
        public string Calloutnum_location
        {
            get { return calloutnum_location; }
            set { calloutnum_location = value; }
        }
        private string calloutnum_tag;
        /// <summary>
        /// 占线电话标识
        /// </summary>
        public string Calloutnum_tag
        {
            get { return calloutnum_tag; }
            set { calloutnum_tag = value; }
        }
        /// <summary>
        /// Each of the three call directions uses a triple of a bool switch, a position and a
        /// marker text. A new instance starts with all three switches false, so a matching position
        /// and marker can be present while their switch is still off.
        /// </summary>
        private bool callin_bill;
        /// <summary>
        /// 呼入是否有标识图形
        /// </summary>
        public bool Callin_bill
        {
            get { return callin_bill; }
            set { callin_bill = value; }
        }
        private string callin_tag_location;
        /// <summary>
        /// 呼入标识图形字段
        /// </summary>
        public string Callin_tag_location
        {
            get { return callin_tag_location; }
            set { callin_tag_location = value; }
        }
        private string callin_tag;
        /// <summary>
        /// 呼入标识图形
        /// </summary>
        public string Callin_tag
        {
            get { return callin_tag; }
            set { callin_tag = value; }
        }
        /// <summary>
        /// This triple mirrors the inbound one above but uses separate fields, so an outbound-only
        /// setup can leave the inbound strings null.
        /// </summary>
        private bool callout_bill;
        /// <summary>
        /// 呼出是否有标识图形
        /// </summary>
        public bool Callout_bill
        {
            get { return callout_bill; }
            set { callout_bill = value; }
        }
        private string callout_tag_location;
        /// <summary>
        /// 呼出标识图形字段
        /// </summary>
        public string Callout_tag_location
        {
            get { return callout_tag_location; }
            set { callout_tag_location = value; }
        }
        private string callout_tag;
        /// <summary>
        /// 呼出标识图形
        /// </summary>
        public string Callout_tag
        {
            get { return callout_tag; }
            set { callout_tag = value; }
        }
        /// <summary>
        /// The third triple, for internal calls. Its bool is as independent of the other two as
        /// they are of each other, so any mix of on and off can be stored.
        /// </summary>
        private bool inline_bill;
        /// <summary>
        /// 内线是否有标识图形
        /// </summary>
        public bool Inline_bill
        {
            get { return inline_bill; }
            set { inline_bill = value; }
        }
        private string inline_tag_location;
        /// <summary>
        /// 内线标识图形字段
        /// </summary>
        public string Inline_tag_location
        {
            get { return inline_tag_location; }
            set { inline_tag_location = value; }
        }
        private string inline_tag;
        /// <summary>
        /// 内线标识图形
        /// </summary>
        public string Inline_tag
        {
            get { return inline_tag; }
            set { inline_tag = value; }
        }
        /// <summary>
        /// Flash, conference and unanswered markers use only a position and a marker per direction,
        /// with no bool switch beside them, unlike the three groups above. Within this class, a
        /// null pair is the only way to show that one of them is absent.
        /// </summary>
        private string out_flash_tag_location;
        /// <summary>
        /// 呼出闪断图形字段
        /// </summary>
        public string Out_Flash_tag_location
        {
            get { return out_flash_tag_location; }
            set { out_flash_tag_location = value; }
        }
        private string out_flash_tag;
        /// <summary>
        /// 呼出闪断标识图形
        /// </summary>
        public string Out_Flash_tag
        {
            get { return out_flash_tag; }
            set { out_flash_tag = value; }
        }
        private string in_flash_tag_location;
        /// <summary>
        /// 呼入闪断图形字段
        /// </summary>
        public string In_Flash_tag_location
        {
            get { return in_flash_tag_location; }
            set { in_flash_tag_location = value; }
        }
        private string in_flash_tag;
        /// <summary>
        /// 呼入闪断标识图形
        /// </summary>
        public string In_Flash_tag
        {
            get { return in_flash_tag; }
            set { in_flash_tag = value; }
        }
        /// <summary>
        /// The out and in conference pairs follow the same position-then-marker order as the flash
        /// pairs above.
        /// </summary>
        private string out_conference_tag_location;
        /// <summary>
        /// 呼出电话会议图形字段
        /// </summary>
        public string Out_Conference_tag_location
        {
            get { return out_conference_tag_location; }
            set { out_conference_tag_location = value; }
        }
        private string out_conference_tag;
        /// <summary>
        /// 呼出电话会议标识图形
        /// </summary>
        public string Out_Conference_tag
        {
            get { return out_conference_tag; }
            set { out_conference_tag = value; }
        }
        private string in_conference_tag_location;
        /// <summary>
        /// 呼入电话会议图形字段
        /// </summary>
        public string In_Conference_tag_location
        {
            get { return in_conference_tag_location; }
            set { in_conference_tag_location = value; }
        }
        private string in_conference_tag;
        /// <summary>
        /// 呼入电话会议标识图形
        /// </summary>
        public string In_Conference_tag
        {
            get { return in_conference_tag; }
            set { in_conference_tag = value; }
        }

        ///<summary>
        ///呼出无应答图形定位
        ///</summary>
        private string out_notreceive_tag_location;
        /// <summary>
        /// The unanswered-call pairs repeat the out/in position-and-marker layout of the flash and
        /// conference pairs.
        /// </summary>
        public string Out_NotReceive_tag_location
        {
            get { return out_notreceive_tag_location; }
            set { out_notreceive_tag_location = value; }
        }
        ///<summary>
        ///呼出无应答图形
        ///</summary>
        private string out_notreceive_tag;
        public string Out_NotReceive_tag
        {
            get { return out_notreceive_tag; }
            set { out_notreceive_tag = value; }
        }
        ///<summary>
        ///呼入无应答图形定位
        ///</summary>
        private string in_notreceive_tag_location;
        public string In_NotReceive_tag_location
        {
            get { return in_notreceive_tag_location; }
            set { in_notreceive_tag_location = value; }
        }
        ///<summary>
        ///呼入无应答图形
        ///</summary>
        private string in_notreceive_tag;
        public string In_NotReceive_tag
        {
            get { return in_notreceive_tag; }
            set { in_notreceive_tag = value; }
        }

        /// <summary>
        /// This position and Feedback_str below are stored side by side, but no check keeps them
        /// consistent with each other.
        /// </summary>
        private string bill_id_location;
        /// <summary>
        /// 话单id识别字段
        /// </summary>
        public string Bill_id_location
        {
            get { return bill_id_location; }
            set { bill_id_location = value; }
        }
        private string feedback_str;
        /// <summary>
        /// 话单id
        /// </summary>
        public string Feedback_str
        {
            get { return feedback_str; }
            set { feedback_str = value; }
        }
        /// <summary>
        /// Date and time are split into one position per part: year, month and day, then hour,
        /// minute and second for both start and end, plus an AM/PM position for each. Nothing here
        /// requires the AM/PM positions, so a setup using a 24-hour clock can leave both of them
        /// null.
        /// </summary>
        private string year_location;
        /// <summary>
        /// 呼叫日期年识别字段
        /// </summary>
        public string Year_location
        {
            get { return year_location; }
            set { year_location = value; }
        }
        private string month_location;
        /// <summary>
        /// 呼叫日期月识别字段
        /// </summary>
        public string Month_location
        {
            get { return month_location; }
            set { month_location = value; }
        }
        private string day_location;
        /// <summary>
        /// 呼叫日期日识别字段
        /// </summary>
        public string Day_location
        {
            get { return day_location; }
            set { day_location = value; }
        }
        private string start_hour_location;
        /// <summary>
        /// 呼叫开始时间时识别字段
        /// </summary>
        public string Start_hour_location
        {
            get { return start_hour_location; }
            set { start_hour_location = value; }
        }
        private string start_minute_location;
        /// <summary>
        /// 呼叫开始时间分识别字段
        /// </summary>
        public string Start_minute_location
        {
            get { return start_minute_location; }
            set { start_minute_location = value; }
        }
        private string start_second_location;
        /// <summary>
        /// 呼叫开始时间秒识别字段
        /// </summary>
        public string Start_second_location
        {
            get { return start_second_location; }
            set { start_second_location = value; }
        }
        /// <summary>
        /// The class does not link this position to the start hour position above. Each position is
        /// stored on its own.
        /// </summary>
        private string start_ampm_location;
        /// <summary>
        /// 呼叫开始时间AM/PM（12小时制）识别字段
        /// </summary>
        public string Start_ampm_location
        {
            get { return start_ampm_location; }
            set { start_ampm_location = value; }
        }
        private string end_hour_location;
        /// <summary>
        /// 呼叫结束时间时识别字段
        /// </summary>
        public string End_hour_location
        {
            get { return end_hour_location; }
            set { end_hour_location = value; }
        }
        private string end_minute_location;
        /// <summary>
        /// 呼叫结束时间分识别字段
        /// </summary>
        public string End_minute_location
        {
            get { return end_minute_location; }
            set { end_minute_location = value; }
        }
        private string end_second_location;
        /// <summary>
        /// 呼叫结束时间秒识别字段
        /// </summary>
        public string End_second_location
        {
            get { return end_second_location; }
            set { end_second_location = value; }
        }
        private string end_ampm_location;
        /// <summary>
        /// 呼叫结束时间AM/PM（12小时制）识别字段
        /// </summary>
        public string End_ampm_location
        {
            get { return end_ampm_location; }
            set { end_ampm_location = value; }
        }
        /// <summary>
        /// Duration is also split into hour, minute and second positions, kept apart from start and
        /// end. A record that gives only seconds can leave the hour and minute positions null.
        /// </summary>
        private string call_hour_location;
        /// <summary>
        /// 通话时长时识别字段
        /// </summary>
        public string Call_hour_location
        {
            get { return call_hour_location; }
            set { call_hour_location = value; }
        }
        private string call_minute_location;
        /// <summary>
        /// 通话时长分识别字段
        /// </summary>
        public string Call_minute_location
        {
            get { return call_minute_location; }
            set { call_minute_location = value; }
        }
        private string call_second_location;
        /// <summary>
        /// 通话时长秒识别字段
        /// </summary>
        public string Call_second_location
        {
            get { return call_second_location; }
            set { call_second_location = value; }
        }
        /// <summary>
        /// Stored as text rather than a number, and the class does no conversion, so any arithmetic
        /// on it needs a parse first.
        /// </summary>
        private string second_factor;
        /// <summary>
        /// 秒因子
        /// </summary>
        public string Second_factor
        {
            get { return second_factor; }
            set { second_factor = value; }
        }
        /// <summary>
        /// The class stores one AM marker and one PM marker, not a pair for start and another for
        /// end.
        /// </summary>
        private string _amtag;
        /// <summary>
        /// 上午标识
        /// </summary>
        public string AmTag
        {
            get { return _amtag; }
            set { _amtag = value; }
        }
        private string _pmtag;
        /// <summary>
        /// 下午标识
        /// </summary>
        public string PmTag
        {
            get { return _pmtag; }
            set { _pmtag = value; }
        }
        /// <summary>
        /// The record length is a string, not an int, so a caller that uses it as a count must
        /// parse it. The class accepts any text here, including text that is not a number.
        /// </summary>
        private string _messagelength;
        /// <summary>
        /// 一条数据的总长
        /// </summary>
        public string MessageLength
        {
            get { return _messagelength; }
            set { _messagelength = value; }
        }
        /// <summary>
        /// Together with MessageLength, this gives two independent ways to frame a record, and
        /// both, one, or neither may be set.
        /// </summary>
        private string _endstring;
        /// <summary>
        /// 一条数据的结束标识
        /// </summary>
        public string EndString
        {
            get { return _endstring; }
            set { _endstring = value; }
        }
    }
}
