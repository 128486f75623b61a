/*
 * Carries one client-type row as a serializable set of values: the id, type name, remark and slots
 * Exp1–Exp8 (five strings, three ints). Each property is a plain get/set pair over a private
 * field, with no checks and no derived values.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// Client_Type:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
	public class Client_Type
	{
		public Client_Type()
		{}
		/// <summary>
		/// The third parameter, name, is the value Client_TypeName returns later. The remark comes
		/// first and the id second, so the argument order differs from the order in which the
		/// properties read.
		/// </summary>
		public Client_Type(string client_Remark, int client_TypeId, string name, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_client_remark=client_Remark;
			_client_typeid=client_TypeId;
			_client_typename=name;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
		}
		#region Model
		private string _client_remark=String.Empty;
		/// <summary>
		/// Stays 0 after the parameterless constructor. Nothing here assigns or checks an id, so 0
		/// or duplicate ids remain possible until a caller sets them.
		/// </summary>
		private int _client_typeid;
		private string _client_typename=String.Empty;
		private string _exp1=String.Empty;
		private string _exp2=String.Empty;
		private string _exp3=String.Empty;
		private string _exp4=String.Empty;
		private string _exp5=String.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public string Client_Remark
		{
			set{ _client_remark=value;}
			get{return _client_remark;}
		}
		public int Client_TypeId
		{
			set{ _client_typeid=value;}
			get{return _client_typeid;}
		}
		public string Client_TypeName
		{
			set{ _client_typename=value;}
			get{return _client_typename;}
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
		#endregion Model

	}
}
