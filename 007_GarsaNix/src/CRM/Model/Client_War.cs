/*
 * Holds one Client_War row as a serializable value object. It has text fields for name, address,
 * city, province, country, phone, fax, email, web, War_Intr and War_Way; a creation date; the ints
 * War_Id and User_Id; and the slots Exp1–Exp8. Each property reads and writes its private field
 * directly, so nothing is formatted, parsed or validated. Callers either fill the properties after
 * the parameterless constructor or pass all twenty-two values to the full constructor.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// Client_War:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
	public class Client_War
	{
		public Client_War()
		{}
		/// <summary>
		/// The twenty-two positional parameters are sorted by name rather than by meaning. They
		/// include long runs of strings and several ints (exp6–exp8, user_Id, war_Id), so a
		/// misplaced argument of the same type compiles and lands in the wrong field.
		/// </summary>
		public Client_War(string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int user_Id, string war_Addr, string war_City, string war_Country, DateTime war_CrDate, string war_Email, string war_Fax, int war_Id, string war_Intr, string war_Name, string war_Phone, string war_Province, string war_Way, string war_Web)
		{
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
			_user_id=user_Id;
			_war_addr=war_Addr;
			_war_city=war_City;
			_war_country=war_Country;
			_war_crdate=war_CrDate;
			_war_email=war_Email;
			_war_fax=war_Fax;
			_war_id=war_Id;
			_war_intr=war_Intr;
			_war_name=war_Name;
			_war_phone=war_Phone;
			_war_province=war_Province;
			_war_way=war_Way;
			_war_web=war_Web;
		}
		#region Model
		private string _exp1=String.Empty;
		private string _exp2=String.Empty;
		private string _exp3=String.Empty;
		private string _exp4=String.Empty;
		private string _exp5=String.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// User_Id is a bare int that the class does not check against any user. An unset instance
		/// carries 0.
		/// </summary>
		private int _user_id;
		private string _war_addr=String.Empty;
		private string _war_city=String.Empty;
		private string _war_country=String.Empty;
		/// <summary>
		/// Unlike the string fields, this field has no initializer. After the parameterless
		/// constructor War_CrDate returns default(DateTime), 0001-01-01 00:00:00, not the current
		/// time, so a caller must set it.
		/// </summary>
		private DateTime _war_crdate;
		private string _war_email=String.Empty;
		private string _war_fax=String.Empty;
		private int _war_id;
		private string _war_intr=String.Empty;
		private string _war_name=String.Empty;
		private string _war_phone=String.Empty;
		private string _war_province=String.Empty;
		private string _war_way=String.Empty;
		private string _war_web=String.Empty;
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
		public int User_Id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public string War_Addr
		{
			set{ _war_addr=value;}
			get{return _war_addr;}
		}
		public string War_City
		{
			set{ _war_city=value;}
			get{return _war_city;}
		}
		public string War_Country
		{
			set{ _war_country=value;}
			get{return _war_country;}
		}
		public DateTime War_CrDate
		{
			set{ _war_crdate=value;}
			get{return _war_crdate;}
		}
		public string War_Email
		{
			set{ _war_email=value;}
			get{return _war_email;}
		}
		public string War_Fax
		{
			set{ _war_fax=value;}
			get{return _war_fax;}
		}
		public int War_Id
		{
			set{ _war_id=value;}
			get{return _war_id;}
		}
		public string War_Intr
		{
			set{ _war_intr=value;}
			get{return _war_intr;}
		}
		public string War_Name
		{
			set{ _war_name=value;}
			get{return _war_name;}
		}
		public string War_Phone
		{
			set{ _war_phone=value;}
			get{return _war_phone;}
		}
		public string War_Province
		{
			set{ _war_province=value;}
			get{return _war_province;}
		}
		public string War_Way
		{
			set{ _war_way=value;}
			get{return _war_way;}
		}
		public string War_Web
		{
			set{ _war_web=value;}
			get{return _war_web;}
		}
		#endregion Model

	}
}
