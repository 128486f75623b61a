/*
 * Holds one mail record with several parts: sender, receiver, copy and sercret recipients, each as
 * an id beside an address; format, level, content, subject and state strings; and eight spare
 * values. The id and the address of each party are independent fields, so nothing keeps them in
 * step, and code that changes one must also set the other if the two should match. Instances are
 * built empty and filled through setters, or built from all twenty-two values at once.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Pre_Mail:实体类
	/// </summary>
	[Serializable]
	public partial class Model_Pre_Mail
	{
		public Model_Pre_Mail()
		{}
		/// <summary>
		/// Assigns the twenty-two arguments in order. Switching between int and string catches some
		/// misordering at compile time. However, send_Mail and rec_Mail can be swapped unnoticed,
		/// and so can the eleven strings from sercret_SendMail through exp5.
		/// </summary>
		public Model_Pre_Mail(int pre_ID, int send_UserId, string send_Mail, string rec_Mail, int rec_Id, int copy_SendId, string copy_SendMail, int sercret_SendId, string sercret_SendMail, string mail_Format, string mail_Level, string mail_Content, string mail_Subject, string mail_State, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_pre_id = pre_ID;
			_send_userid = send_UserId;
			_send_mail = send_Mail;
			_rec_mail = rec_Mail;
			// The receiver's id comes after its address. The copy and sercret pairs are the other
			// way round, with the id first.
			_rec_id = rec_Id;
			_copy_sendid = copy_SendId;
			_copy_sendmail = copy_SendMail;
			_sercret_sendid = sercret_SendId;
			_sercret_sendmail = sercret_SendMail;
			_mail_format = mail_Format;
			_mail_level = mail_Level;
			_mail_content = mail_Content;
			_mail_subject = mail_Subject;
			_mail_state = mail_State;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
		}
		#region Model
		private int _pre_id;
		private int _send_userid;
		private string _send_mail;
		private string _rec_mail;
		private int _rec_id;
		private int _copy_sendid;
		private string _copy_sendmail;
		private int _sercret_sendid;
		private string _sercret_sendmail;
		private string _mail_format;
		private string _mail_level;
		private string _mail_content;
		private string _mail_subject;
		/// <summary>
		/// Format, level and state are free strings. No set of allowed values is defined or checked
		/// when they are set.
		/// </summary>
		private string _mail_state;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public int Pre_ID
		{
			set{ _pre_id=value;}
			get{return _pre_id;}
		}
		public int Send_UserId
		{
			set{ _send_userid=value;}
			get{return _send_userid;}
		}
		public string Send_Mail
		{
			set{ _send_mail=value;}
			get{return _send_mail;}
		}
		public string Rec_Mail
		{
			set{ _rec_mail=value;}
			get{return _rec_mail;}
		}
		public int Rec_Id
		{
			set{ _rec_id=value;}
			get{return _rec_id;}
		}
		public int Copy_SendId
		{
			set{ _copy_sendid=value;}
			get{return _copy_sendid;}
		}
		public string Copy_SendMail
		{
			set{ _copy_sendmail=value;}
			get{return _copy_sendmail;}
		}
		public int Sercret_SendId
		{
			set{ _sercret_sendid=value;}
			get{return _sercret_sendid;}
		}
		public string Sercret_SendMail
		{
			set{ _sercret_sendmail=value;}
			get{return _sercret_sendmail;}
		}
		public string Mail_Format
		{
			set{ _mail_format=value;}
			get{return _mail_format;}
		}
		public string Mail_Level
		{
			set{ _mail_level=value;}
			get{return _mail_level;}
		}
		public string Mail_Content
		{
			set{ _mail_content=value;}
			get{return _mail_content;}
		}
		public string Mail_Subject
		{
			set{ _mail_subject=value;}
			get{return _mail_subject;}
		}
		public string Mail_State
		{
			set{ _mail_state=value;}
			get{return _mail_state;}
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
