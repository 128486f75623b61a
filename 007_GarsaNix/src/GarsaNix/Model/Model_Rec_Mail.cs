/*
 * Holds one mail record keyed by Rec_ID. It stores sender and receiver addresses, Fetch_Date and
 * Do_Date, subject, content, format and level strings, an int size, a read flag kept as a string,
 * and eight spare values. No property converts or checks its value, so the allowed read flag
 * strings and their meaning are set by callers. An instance is built empty or from all nineteen
 * values in order.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Rec_Mail:实体类
	/// </summary>
	[Serializable]
	public partial class Model_Rec_Mail
	{
		public Model_Rec_Mail()
		{}
		/// <summary>
		/// Arguments run id, two address strings, fetch_Date then do_Date, four text strings, size,
		/// read flag and spares. Both dates share a type, so reversing them compiles and swaps the
		/// two times.
		/// </summary>
		public Model_Rec_Mail(int rec_ID, string send_Mail, string recs_Mail, DateTime fetch_Date, DateTime do_Date, string mail_Subject, string mail_Content, string mail_Format, string mail_Level, int mail_Size, string mail_IsRead, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_rec_id = rec_ID;
			_send_mail = send_Mail;
			_recs_mail = recs_Mail;
			_fetch_date = fetch_Date;
			_do_date = do_Date;
			_mail_subject = mail_Subject;
			_mail_content = mail_Content;
			_mail_format = mail_Format;
			_mail_level = mail_Level;
			_mail_size = mail_Size;
			_mail_isread = mail_IsRead;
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
		private int _rec_id;
		private string _send_mail;
		private string _recs_mail;
		private DateTime _fetch_date;
		private DateTime _do_date;
		private string _mail_subject;
		private string _mail_content;
		private string _mail_format;
		private string _mail_level;
		/// <summary>
		/// Mail_Size is an int, so it holds at most 2,147,483,647. The unit it counts is set by the
		/// code that fills it.
		/// </summary>
		private int _mail_size;
		/// <summary>
		/// The read flag is a string rather than an int, so a test against a value such as "1" is
		/// an exact text comparison, and null differs from every flag value.
		/// </summary>
		private string _mail_isread;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public int Rec_ID
		{
			set{ _rec_id=value;}
			get{return _rec_id;}
		}
		public string Send_Mail
		{
			set{ _send_mail=value;}
			get{return _send_mail;}
		}
		public string Recs_Mail
		{
			set{ _recs_mail=value;}
			get{return _recs_mail;}
		}
		public DateTime Fetch_Date
		{
			set{ _fetch_date=value;}
			get{return _fetch_date;}
		}
		public DateTime Do_Date
		{
			set{ _do_date=value;}
			get{return _do_date;}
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
		public string Mail_IsRead
		{
			set{ _mail_isread=value;}
			get{return _mail_isread;}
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
