/*
 * Holds one row of communication settings: an integer id plus name, CommunDll, parameter, brand
 * and mode strings, each stored and returned unchanged. The class loads nothing itself, since
 * CommunDll is only a string. It is marked Serializable and has only string and int fields.
 */
using System;
namespace TELSALIA.BillCommon.Models.DataModel
{
	/// <summary>
	/// 实体类Specialcommunparam。
	/// </summary>
	[Serializable]
	public class Specialcommunparam
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public Specialcommunparam()
		{}
		#region Model
		private int _specialcommunparamid;
		private string _communname;
		private string _commundll;
		private string _communparam;
		private string _brand;
		private string _mode;
		public int SpecialCommunParamID
		{
			set{ _specialcommunparamid=value;}
			get{return _specialcommunparamid;}
		}
		public string CommunName
		{
			set{ _communname=value;}
			get{return _communname;}
		}
		public string CommunDll
		{
			set{ _commundll=value;}
			get{return _commundll;}
		}
		public string CommunParam
		{
			set{ _communparam=value;}
			get{return _communparam;}
		}
		public string Brand
		{
			set{ _brand=value;}
			get{return _brand;}
		}
		public string Mode
		{
			set{ _mode=value;}
			get{return _mode;}
		}
		#endregion Model

	}
}
