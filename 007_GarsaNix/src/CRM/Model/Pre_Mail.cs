/*
 * Holds one mail item as a serializable set of values: subject, content, format, level and state
 * as strings, plus four address groups (Send, Rec, Copy, Sercret) that each pair an int id with a
 * mail string. Properties are pass-throughs with no checks, so nothing here parses addresses or
 * keeps an id in step with its mail value. Mail_State and Mail_Level are free strings rather than
 * a fixed set.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Pre_Mail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Pre_Mail
	{
		/// <summary>
		/// Leaves all fourteen string fields empty and all eight ints at 0, so a new object has
		/// Pre_ID 0 and empty address strings until they are set.
		/// </summary>
		public Pre_Mail()
		{}
		/// <summary>
		/// The twenty-two parameters are alphabetical by name, which scatters each address group:
		/// copy_SendId and copy_SendMail come first, rec_Id and rec_Mail sit near the end,
		/// send_Mail comes before send_UserId, and the sercret pair is last.
		/// </summary>
		public Pre_Mail(int copy_SendId, string copy_SendMail, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, string mail_Content, string mail_Format, string mail_Level, string mail_State, string mail_Subject, int pre_ID, int rec_Id, string rec_Mail, string send_Mail, int send_UserId, int sercret_SendId, string sercret_SendMail)
		{
			this.Copy_SendId = copy_SendId;
			this.Copy_SendMail = copy_SendMail;
			this.Exp1 = exp1;
			this.Exp2 = exp2;
			this.Exp3 = exp3;
			this.Exp4 = exp4;
			this.Exp5 = exp5;
			this.Exp6 = exp6;
			this.Exp7 = exp7;
			this.Exp8 = exp8;
			this.Mail_Content = mail_Content;
			this.Mail_Format = mail_Format;
			this.Mail_Level = mail_Level;
			this.Mail_State = mail_State;
			this.Mail_Subject = mail_Subject;
			this.Pre_ID = pre_ID;
			this.Rec_Id = rec_Id;
			this.Rec_Mail = rec_Mail;
			this.Send_Mail = send_Mail;
			this.Send_UserId = send_UserId;
			this.Sercret_SendId = sercret_SendId;
			this.Sercret_SendMail = sercret_SendMail;
		}
		#region Model
		private int _copy_sendid;
		private string _copy_sendmail=string.Empty;
		private string _exp1=string.Empty;
		private string _exp2=string.Empty;
		private string _exp3=string.Empty;
		private string _exp4=string.Empty;
		private string _exp5=string.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// Mail_Content is stored as given whatever Mail_Format holds, so no conversion between
		/// formats happens in this class.
		/// </summary>
		private string _mail_content=string.Empty;
		private string _mail_format=string.Empty;
		private string _mail_level=string.Empty;
		private string _mail_state=string.Empty;
		private string _mail_subject=string.Empty;
		private int _pre_id;
		private int _rec_id;
		private string _rec_mail=string.Empty;
		private string _send_mail=string.Empty;
		private int _send_userid;
		private int _sercret_sendid;
		private string _sercret_sendmail=string.Empty;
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
		public string Mail_Content
		{
			set{ _mail_content=value;}
			get{return _mail_content;}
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
		public string Mail_State
		{
			set{ _mail_state=value;}
			get{return _mail_state;}
		}
		public string Mail_Subject
		{
			set{ _mail_subject=value;}
			get{return _mail_subject;}
		}
		public int Pre_ID
		{
			set{ _pre_id=value;}
			get{return _pre_id;}
		}
		public int Rec_Id
		{
			set{ _rec_id=value;}
			get{return _rec_id;}
		}
		public string Rec_Mail
		{
			set{ _rec_mail=value;}
			get{return _rec_mail;}
		}
		public string Send_Mail
		{
			set{ _send_mail=value;}
			get{return _send_mail;}
		}
		public int Send_UserId
		{
			set{ _send_userid=value;}
			get{return _send_userid;}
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
		#endregion Model

	}
}
