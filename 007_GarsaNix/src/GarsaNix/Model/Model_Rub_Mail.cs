/*
 * Holds one mail record under its own Rub_Id that also keeps a Rec_Id. Alongside these it stores
 * the receiver and sender addresses, a receive time, subject, content, format, level and size,
 * plus eight spare values. Its fields repeat most of Model_Rec_Mail's but lack the read flag and a
 * second date. Moving a mail between the two types means copying values field by field, since this
 * class has no member that converts between them.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Rub_Mail:实体类
	/// </summary>
	[Serializable]
	public partial class Model_Rub_Mail
	{
		public Model_Rub_Mail()
		{}
		/// <summary>
		/// Takes rec_Mail before send_Mail, the reverse of Model_Rec_Mail's constructor. Both are
		/// strings, so reusing a call written for one type with the other silently swaps the
		/// addresses.
		/// </summary>
		public Model_Rub_Mail(int rub_Id, int rec_Id, string rec_Mail, string send_Mail, DateTime rec_Time, string mail_Subject, string mail_Content, string mail_Format, string mail_Level, int mail_Size, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_rub_id = rub_Id;
			// Rec_Id is a plain int and is not checked against any Model_Rec_Mail, so it keeps
			// whatever id the caller set.
			_rec_id = rec_Id;
			_rec_mail = rec_Mail;
			_send_mail = send_Mail;
			_rec_time = rec_Time;
			_mail_subject = mail_Subject;
			_mail_content = mail_Content;
			_mail_format = mail_Format;
			_mail_level = mail_Level;
			_mail_size = mail_Size;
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
		private int _rub_id;
		private int _rec_id;
		private string _rec_mail;
		private string _send_mail;
		private DateTime _rec_time;
		private string _mail_subject;
		private string _mail_content;
		private string _mail_format;
		private string _mail_level;
		/// <summary>
		/// Mail_Size is an int capped at 2,147,483,647. It is stored as given, with no link to the
		/// length of Mail_Content.
		/// </summary>
		private int _mail_size;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public int Rub_Id
		{
			set{ _rub_id=value;}
			get{return _rub_id;}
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
		public DateTime Rec_Time
		{
			set{ _rec_time=value;}
			get{return _rec_time;}
		}
		public string Mail_Subject
		{
			set{ _mail_subject=value;}
			get{return _mail_subject;}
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
		public int Mail_Size
		{
			set{ _mail_size=value;}
			get{return _mail_size;}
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
