/*
 * Holds one track-type record as a serializable set of values: an int id, a name, a remark, five
 * string slots Exp1–Exp5 and three int slots Exp6–Exp8. Build it empty and fill the properties one
 * by one, or pass all eleven values in order to the full constructor. No member validates, derives
 * or links values.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// Client_TrackType:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
	public class Client_TrackType
	{
		public Client_TrackType()
		{}
		/// <summary>
		/// Parameters are positional and seven of them are strings, so swapping two string
		/// arguments still compiles and stores each value in the wrong field.
		/// </summary>
		public Client_TrackType(int client_TrackTypeID, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, string trackType_Name, string trackType_Remark)
		{
			_client_tracktypeid=client_TrackTypeID;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
			_tracktype_name=trackType_Name;
			_tracktype_remark=trackType_Remark;
		}
		#region Model
		/// <summary>
		/// Runtime serialization of a [Serializable] type writes these private fields rather than
		/// the properties, so renaming or retyping one changes the serialized shape.
		/// </summary>
		private int _client_tracktypeid;
		/// <summary>
		/// Strings start as String.Empty, so an empty-constructed instance returns no null until a
		/// caller assigns null through a setter or the full constructor.
		/// </summary>
		private string _exp1=String.Empty;
		private string _exp2=String.Empty;
		private string _exp3=String.Empty;
		private string _exp4=String.Empty;
		private string _exp5=String.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private string _tracktype_name=String.Empty;
		private string _tracktype_remark=String.Empty;
		public int Client_TrackTypeID
		{
			set{ _client_tracktypeid=value;}
			get{return _client_tracktypeid;}
		}
		public string Exp1
		{
			set{ _exp1=value;}
			get{return _exp1;}
		}
		public string Exp2
		{
			set{ _exp2=value;}
			get{return _exp2;}
		}
		public string Exp3
		{
			set{ _exp3=value;}
			get{return _exp3;}
		}
		public string Exp4
		{
			set{ _exp4=value;}
			get{return _exp4;}
		}
		public string Exp5
		{
			set{ _exp5=value;}
			get{return _exp5;}
		}
		public int Exp6
		{
			set{ _exp6=value;}
			get{return _exp6;}
		}
		public int Exp7
		{
			set{ _exp7=value;}
			get{return _exp7;}
		}
		public int Exp8
		{
			set{ _exp8=value;}
			get{return _exp8;}
		}
		public string TrackType_Name
		{
			set{ _tracktype_name=value;}
			get{return _tracktype_name;}
		}
		public string TrackType_Remark
		{
			set{ _tracktype_remark=value;}
			get{return _tracktype_remark;}
		}
		#endregion Model

	}
}
