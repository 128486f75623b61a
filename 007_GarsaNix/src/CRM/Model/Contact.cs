/*
 * Holds one contact as a serializable value object: Contact_Id, an int Client_Id, Contact_RelName,
 * Contact_Sex, Contact_Dep, Contact_Duty, three phone strings, email, Contact_QQ, Contact_FamAddr,
 * a remark and the slots Exp1–Exp8. Every property is a direct get/set over a private field, so
 * values go in and out exactly as written, with no parsing or validation. Instances are built
 * either empty and then filled through setters, or in one call to the full constructor.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// Contact:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
	public class Contact
	{
		public Contact()
		{}
		/// <summary>
		/// Of the twenty-one positional parameters, client_Id comes first and contact_Id sixth, and
		/// both are int. The phone strings contact_Mobile, contact_OfficeTel and contact_Tel are
		/// spread apart. Any swap between arguments of the same type compiles and stores values in
		/// the wrong fields.
		/// </summary>
		public Contact(int client_Id, string contact_Dep, string contact_Duty, string contact_Email, string contact_FamAddr, int contact_Id, string contact_Mobile, string contact_OfficeTel, string contact_QQ, string contact_RelName, string contact_Remark, string contact_Sex, string contact_Tel, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_client_id=client_Id;
			_contact_dep=contact_Dep;
			_contact_duty=contact_Duty;
			_contact_email=contact_Email;
			_contact_famaddr=contact_FamAddr;
			_contact_id=contact_Id;
			_contact_mobile=contact_Mobile;
			_contact_officetel=contact_OfficeTel;
			_contact_qq=contact_QQ;
			_contact_relname=contact_RelName;
			_contact_remark=contact_Remark;
			_contact_sex=contact_Sex;
			_contact_tel=contact_Tel;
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
		private int _client_id;
		private string _contact_dep=String.Empty;
		private string _contact_duty=String.Empty;
		private string _contact_email=String.Empty;
		private string _contact_famaddr=String.Empty;
		private int _contact_id;
		/// <summary>
		/// The mobile, office and plain phone values are separate strings. A value written to one
		/// is not copied to or checked against the others.
		/// </summary>
		private string _contact_mobile=String.Empty;
		private string _contact_officetel=String.Empty;
		private string _contact_qq=String.Empty;
		private string _contact_relname=String.Empty;
		private string _contact_remark=String.Empty;
		/// <summary>
		/// Contact_Sex is free text rather than an enum or bool, so the class accepts any string,
		/// including empty or null, and leaves interpretation to callers.
		/// </summary>
		private string _contact_sex=String.Empty;
		private string _contact_tel=String.Empty;
		private string _exp1=String.Empty;
		private string _exp2=String.Empty;
		private string _exp3=String.Empty;
		private string _exp4=String.Empty;
		private string _exp5=String.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// Client_Id is stored as given and not checked against any client record. An unset
		/// instance reports 0, the same default as Contact_Id.
		/// </summary>
		public int Client_Id
		{
			set{ _client_id=value;}
			get{return _client_id;}
		}
		public string Contact_Dep
		{
			set{ _contact_dep=value;}
			get{return _contact_dep;}
		}
		public string Contact_Duty
		{
			set{ _contact_duty=value;}
			get{return _contact_duty;}
		}
		public string Contact_Email
		{
			set{ _contact_email=value;}
			get{return _contact_email;}
		}
		public string Contact_FamAddr
		{
			set{ _contact_famaddr=value;}
			get{return _contact_famaddr;}
		}
		public int Contact_Id
		{
			set{ _contact_id=value;}
			get{return _contact_id;}
		}
		public string Contact_Mobile
		{
			set{ _contact_mobile=value;}
			get{return _contact_mobile;}
		}
		public string Contact_OfficeTel
		{
			set{ _contact_officetel=value;}
			get{return _contact_officetel;}
		}
		public string Contact_QQ
		{
			set{ _contact_qq=value;}
			get{return _contact_qq;}
		}
		public string Contact_RelName
		{
			set{ _contact_relname=value;}
			get{return _contact_relname;}
		}
		public string Contact_Remark
		{
			set{ _contact_remark=value;}
			get{return _contact_remark;}
		}
		public string Contact_Sex
		{
			set{ _contact_sex=value;}
			get{return _contact_sex;}
		}
		public string Contact_Tel
		{
			set{ _contact_tel=value;}
			get{return _contact_tel;}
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
