/*
 * Holds one recording entry: an ID, a direction code, a duration, expiry and start timestamps, a
 * file name, local entry point and party, port name, remote party, and port and service IDs. The
 * empty constructor leaves every field at its default, and each property reads or writes one field
 * with no checks.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// OrkTape 的摘要说明。
    /// </summary>
    public class OrkTape
    {
        private int id;	
        /// <summary>
        /// An int code with no enum behind it; any value is stored.
        /// </summary>
        private int direction;	
        /// <summary>
        /// Duration is a long while the other numbers are ints; this class fixes no unit for it.
        /// </summary>
        private long duration;	
        /// <summary>
        /// Both DateTime fields read DateTime.MinValue until set, and nothing checks that
        /// expiryTimestamp falls after timestamp.
        /// </summary>
        private DateTime expiryTimestamp;	
        private string filename;	
        private string localEntryPoint;	
        private string localParty;	
        private string portName;	
        private string remoteParty;	
        private DateTime timestamp;	
        /// <summary>
        /// Port_id and Service_id keep the underscore in their property names, so name-based
        /// mapping sees them exactly as written.
        /// </summary>
        private int port_id;	
        private int service_id;

        public OrkTape()
        {
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public int Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public long Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        public DateTime ExpiryTimestamp
        {
            get { return expiryTimestamp; }
            set { expiryTimestamp = value; }
        }

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public string LocalEntryPoint
        {
            get { return localEntryPoint; }
            set { localEntryPoint = value; }
        }

        public string LocalParty
        {
            get { return localParty; }
            set { localParty = value; }
        }

        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }

        public string RemoteParty
        {
            get { return remoteParty; }
            set { remoteParty = value; }
        }

        public DateTime Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        public int Port_id
        {
            get { return port_id; }
            set { port_id = value; }
        }

        public int Service_id
        {
            get { return service_id; }
            set { service_id = value; }
        }
    }
}
