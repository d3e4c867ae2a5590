/*
 * Holds the settings for output over file, UDP and COM paths. These include target path and file
 * name, remote address and port, serial line settings, field and separator strings, and a series
 * of int switches and string parameters. Every property is a direct read or write of its field, so
 * parsing strings such as COMBaudRate into numbers and acting on the switches is left to the
 * consuming code. The class is marked Serializable and holds only strings and ints.
 */
using System;
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    ///实体类Outputintegration。
    /// </summary>
    [Serializable]
    public class Outputintegration
    {
        /// <summary>
        /// The empty constructor leaves every int, including Port and all switches, at 0 and every
        /// string at null. An unconfigured instance therefore has IsStartFileOutput, IsStartUDP and
        /// IsStartCOM all at 0.
        /// </summary>
        public Outputintegration()
        { }
        #region Model
        private int _outputintegrationid;
        private string _outputpath;
        private string _filename;
        private string _outputformat;
        private string _recordremoteip;
        /// <summary>
        /// Port is an int with no range check, so a value outside 0 to 65535 is stored and returned
        /// as given.
        /// </summary>
        private int _port;
        private string _outputfield;
        private string _outputstring;
        /// <summary>
        /// Compart is a string, so a multi-character separator can be stored. How it is placed
        /// between output fields is decided by the caller.
        /// </summary>
        private string _compart;
        private int _state;
        /// <summary>
        /// The serial line settings are all strings, even the numeric ones. For example, a
        /// COMBaudRate of "9600" must be parsed by the caller, and an unset value reads null rather
        /// than 0.
        /// </summary>
        private string _comport;
        private string _combaudrate;
        private string _comparity;
        private string _comdatabits;
        private string _comstopbits;
        /// <summary>
        /// CallDirectionMark and CallTypeMark are ints, while CallDirectionPar and CallTypePar are
        /// strings. The class keeps no link between a mark and its string, so each must be set on
        /// its own.
        /// </summary>
        private int _calldirectionmark;
        private int _calltypemark;
        private string _calldirectionpar;
        private string _calltypepar;
        private string _sendcoding;
        /// <summary>
        /// The three IsStart switches are separate ints. File, UDP and COM output can each be
        /// turned on or off independently, and more than one may be set at once.
        /// </summary>
        private int _isstartfileoutput;
        private int _isstartudp;
        private int _isstartcom;
        /// <summary>
        /// Fields from here on use a different naming style but work the same way: a string or int
        /// stored and returned unchanged.
        /// </summary>
        private string _outputMode;
        private string _serialPortProtocol;
        private string _inOutParameter;
        private string _extensionGradeParameter;
        private string _wineTubeWakeParameter;
        private string _middleWareParameter;
        /// <summary>
        /// IsCheckInOut, IsWare, IsOutput and IsFTMNB are ints with no range check, so whatever
        /// integer the caller stores is returned.
        /// </summary>
        private int _isCheckInOut;
        private int _isWare;
        private int _isOutput;
        private string _outputType;
        private int _isFTMNB;
        /// <summary>
        /// The parameter strings below are opaque to this class; it neither splits nor checks them.
        /// </summary>
        private string _middleRoomStateParameter;
        private string _middleMNBParameter;
        private string _exchangeHousesParameter;
        public int OutputIntegrationID
        {
            set { _outputintegrationid = value; }
            get { return _outputintegrationid; }
        }
        public string OutputPath
        {
            set { _outputpath = value; }
            get { return _outputpath; }
        }
        public string FileName
        {
            set { _filename = value; }
            get { return _filename; }
        }
        public string OutputFormat
        {
            set { _outputformat = value; }
            get { return _outputformat; }
        }
        public string RecordRemoteIP
        {
            set { _recordremoteip = value; }
            get { return _recordremoteip; }
        }
        public int Port
        {
            set { _port = value; }
            get { return _port; }
        }
        public string OutputField
        {
            set { _outputfield = value; }
            get { return _outputfield; }
        }
        public string OutputString
        {
            set { _outputstring = value; }
            get { return _outputstring; }
        }
        public string Compart
        {
            set { _compart = value; }
            get { return _compart; }
        }
        public int State
        {
            set { _state = value; }
            get { return _state; }
        }
        public string COMPort
        {
            set { _comport = value; }
            get { return _comport; }
        }
        public string COMBaudRate
        {
            set { _combaudrate = value; }
            get { return _combaudrate; }
        }
        public string COMParity
        {
            set { _comparity = value; }
            get { return _comparity; }
        }
        public string COMDataBits
        {
            set { _comdatabits = value; }
            get { return _comdatabits; }
        }
        public string COMStopBits
        {
            set { _comstopbits = value; }
            get { return _comstopbits; }
        }
        public int CallDirectionMark
        {
            set { _calldirectionmark = value; }
            get { return _calldirectionmark; }
        }
        public int CallTypeMark
        {
            set { _calltypemark = value; }
            get { return _calltypemark; }
        }
        public string CallDirectionPar
        {
            set { _calldirectionpar = value; }
            get { return _calldirectionpar; }
        }
        public string CallTypePar
        {
            set { _calltypepar = value; }
            get { return _calltypepar; }
        }
        public string SendCoding
        {
            set { _sendcoding = value; }
            get { return _sendcoding; }
        }
        public int IsStartFileOutput
        {
            set { _isstartfileoutput = value; }
            get { return _isstartfileoutput; }
        }
        public int IsStartUDP
        {
            set { _isstartudp = value; }
            get { return _isstartudp; }
        }
        public int IsStartCOM
        {
            set { _isstartcom = value; }
            get { return _isstartcom; }
        }
        public string OutputMode
        {
            set { _outputMode = value; }
            get { return _outputMode; }
        }
        public string SerialPortProtocol
        {
            set { _serialPortProtocol = value; }
            get { return _serialPortProtocol; }
        }
        public string InOutParameter
        {
            set { _inOutParameter = value; }
            get { return _inOutParameter; }
        }
        public string ExtensionGradeParameter
        {
            set { _extensionGradeParameter = value; }
            get { return _extensionGradeParameter; }
        }
        public string WineTubeWakeParameter
        {
            set { _wineTubeWakeParameter = value; }
            get { return _wineTubeWakeParameter; }
        }
        public string MiddleWareParameter
        {
            set { _middleWareParameter = value; }
            get { return _middleWareParameter; }
        }
        public int IsCheckInOut
        {
            set { _isCheckInOut = value; }
            get { return _isCheckInOut; }
        }
        public int IsWare
        {
            set { _isWare = value; }
            get { return _isWare; }
        }
        public int IsOutput
        {
            set { _isOutput = value; }
            get { return _isOutput; }
        }
        public string OutputType
        {
            set { _outputType = value; }
            get { return _outputType; }
        }
        public int IsFTMNB
        {
            set { _isFTMNB = value; }
            get { return _isFTMNB; }
        }
        public string MiddleRoomStateParameter
        {
            set { _middleRoomStateParameter = value; }
            get { return _middleRoomStateParameter; }
        }
        public string MiddleMNBParameter
        {
            set { _middleMNBParameter = value; }
            get { return _middleMNBParameter; }
        }
        public string ExchangeHousesParameter
        {
            set { _exchangeHousesParameter = value; }
            get { return _exchangeHousesParameter; }
        }
        #endregion Model

    }
}
