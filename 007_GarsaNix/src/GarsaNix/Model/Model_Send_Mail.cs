/*
 * Holds one mail record as a plain serializable data object: an id and an address string for each
 * of the sender, recipient, copy and Sercert roles, plus format, level, subject, content, send
 * time and spare Exp1–Exp8 slots. Values go in through the 22-argument constructor or through the
 * setters one at a time. No member checks, converts or links the fields, so keeping an id
 * consistent with its matching address string is left to callers.
 */
using System;

namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Send_Mail 的摘要说明
	/// </summary>
	[Serializable]
	public class Model_Send_Mail
	{
		#region 私有成员
		/// <summary>
		/// Field-based serializers such as BinaryFormatter write these private fields by name
		/// because of [Serializable], so renaming one breaks reading data stored under the old
		/// name.
		/// </summary>
		private int _send_id;
		private int _send_userid;
		private string _sends_mail;
		private int _rec_userid;
		private string _rec_mail;
		private int _copy_sendid;
		private string _copy_mail;
		private int _sercert_sendid;
		private string _sercert_mail;
		private string _mail_format;
		private string _mail_level;
		private string _mail_content;
		/// <summary>
		/// A DateTime cannot be null, so an object built with the empty constructor keeps
		/// DateTime.MinValue here until the setter runs.
		/// </summary>
		private DateTime _sendmail_date;
		private string _mail_subject;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;

		#endregion

		#region 构造函数
		/// <summary>
		/// Leaves ints at 0, strings at null and the date at DateTime.MinValue, so readers of a
		/// half-filled object get those defaults instead of errors.
		/// </summary>
		public Model_Send_Mail()
		{}
		
		/// <summary>
		/// Arguments map by position to the fields in declaration order. Many neighbouring
		/// parameters share a type, so swapped arguments compile without warning; for example,
		/// rec_Mail passed where copy_Mail belongs is stored in the copy field.
		/// </summary>
		public Model_Send_Mail( int send_ID, int send_UserID, string sends_Mail, int rec_UserId, string rec_Mail, int copy_SendId, string copy_Mail, int sercert_SendID, string sercert_Mail, string mail_Format, string mail_Level, string mail_Content, DateTime sendMail_Date, string mail_Subject, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8 )
		{ 
			_send_id = send_ID;
			_send_userid = send_UserID;
			_sends_mail = sends_Mail;
			_rec_userid = rec_UserId;
			_rec_mail = rec_Mail;
			_copy_sendid = copy_SendId;
			_copy_mail = copy_Mail;
			_sercert_sendid = sercert_SendID;
			_sercert_mail = sercert_Mail;
			_mail_format = mail_Format;
			_mail_level = mail_Level;
			_mail_content = mail_Content;
			_sendmail_date = sendMail_Date;
			_mail_subject = mail_Subject;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
		}
		#endregion

		#region 阐述数据属性

		public int Send_ID
		{
			set{ _send_id = value; }
			get{ return _send_id; }
		}

		public int Send_UserID
		{
			set{ _send_userid = value; }
			get{ return _send_userid; }
		}

		public string Sends_Mail
		{
			set{ _sends_mail = value; }
			get{ return _sends_mail; }
		}

		public int Rec_UserId
		{
			set{ _rec_userid = value; }
			get{ return _rec_userid; }
		}

		public string Rec_Mail
		{
			set{ _rec_mail = value; }
			get{ return _rec_mail; }
		}

		public int Copy_SendId
		{
			set{ _copy_sendid = value; }
			get{ return _copy_sendid; }
		}

		public string Copy_Mail
		{
			set{ _copy_mail = value; }
			get{ return _copy_mail; }
		}

		/// <summary>
		/// Sercert_SendID and Sercert_Mail follow the same shape as the Copy pair, one int and one
		/// string, each stored exactly as given.
		/// </summary>
		public int Sercert_SendID
		{
			set{ _sercert_sendid = value; }
			get{ return _sercert_sendid; }
		}

		public string Sercert_Mail
		{
			set{ _sercert_mail = value; }
			get{ return _sercert_mail; }
		}

		public string Mail_Format
		{
			set{ _mail_format = value; }
			get{ return _mail_format; }
		}

		public string Mail_Level
		{
			set{ _mail_level = value; }
			get{ return _mail_level; }
		}

		public string Mail_Content
		{
			set{ _mail_content = value; }
			get{ return _mail_content; }
		}

		public DateTime SendMail_Date
		{
			set{ _sendmail_date = value; }
			get{ return _sendmail_date; }
		}

		public string Mail_Subject
		{
			set{ _mail_subject = value; }
			get{ return _mail_subject; }
		}

		public string Exp1
		{
			set{ _exp1 = value; }
			get{ return _exp1; }
		}

		public string Exp2
		{
			set{ _exp2 = value; }
			get{ return _exp2; }
		}

		public string Exp3
		{
			set{ _exp3 = value; }
			get{ return _exp3; }
		}

		public string Exp4
		{
			set{ _exp4 = value; }
			get{ return _exp4; }
		}

		public string Exp5
		{
			set{ _exp5 = value; }
			get{ return _exp5; }
		}

		public int Exp6
		{
			set{ _exp6 = value; }
			get{ return _exp6; }
		}

		public int Exp7
		{
			set{ _exp7 = value; }
			get{ return _exp7; }
		}

		public int Exp8
		{
			set{ _exp8 = value; }
			get{ return _exp8; }
		}

		#endregion

	}
}
