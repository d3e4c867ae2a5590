/*
 * Holds one subfield's connection and PBX details: an id, a name, an IP address and port,
 * credentials, a database name, brand and model strings, and a MAC address. Each property is a
 * direct read or write of its field, so address formats, the port range and empty strings are not
 * checked here. An instance built with the empty constructor reads 0 for SubfieldID and Port and
 * null for every string.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
	/// <summary>
	/// 实体类SubfieldSet。
	/// </summary>
	public class SubfieldSet
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public SubfieldSet()
		{}
		#region Model
		private int subfieldID;
		private string subfieldName;
		private string ipAddress;
		private int port;
		private string userName;
		private string passWord;
		private string databaseName;
		private string pbxBrand;
		private string pbxModel;
		private string macAddress;
		public int SubfieldID
		{
			set{ subfieldID=value;}
			get{return subfieldID;}
		}
		public string SubfieldName
		{
			set{ subfieldName=value;}
			get{return subfieldName;}
		}
		public string IPAddress
		{
			set{ ipAddress=value;}
			get{return ipAddress;}
		}
		public int Port
		{
			set{ port=value;}
			get{return port;}
		}
		public string UserName
		{
			set{ userName=value;}
			get{return userName;}
		}
		public string PassWord
		{
			set{ passWord=value;}
			get{return passWord;}
		}
		public string DatabaseName
		{
			set{ databaseName=value;}
			get{return databaseName;}
		}
		public string PBXBrand
		{
			set{ pbxBrand=value;}
			get{return pbxBrand;}
		}
		public string PBXModel
		{
			set{ pbxModel=value;}
			get{return pbxModel;}
		}
		public string MACAddress
		{
			set{ macAddress=value;}
			get{return macAddress;}
		}
		#endregion Model

	}
}
