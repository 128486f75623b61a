/*
 * Holds one notice record as a plain, serializable bag of values. Each public property reads and
 * writes its own private field with no checks, so the class keeps no rules of its own, and the
 * code that fills it decides what IsTop, IsWake and the Exp values mean. Objects are built either
 * empty and then filled property by property, or in one step through the full constructor.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// 实体类notice 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class notice
	{
		/// <summary>
		/// Leaves every string property as an empty string, every int at 0 and CreateTime at
		/// DateTime.MinValue, so reads never return null until a caller sets one.
		/// </summary>
		public notice()
		{}
		/// <summary>
		/// Takes its parameters in alphabetical order of name rather than the order the fields are
		/// declared, so positional calls must follow this list. Each argument is stored through its
		/// setter as given, and a null string replaces the empty-string default.
		/// </summary>
		public notice(DateTime createTime, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int isTop, int isWake, string noticeContent, int noticeID, string noticeTitle, int user_ID, string user_Name)
		{
			this.CreateTime = createTime;
			this.Exp1 = exp1;
			this.Exp2 = exp2;
			this.Exp3 = exp3;
			this.Exp4 = exp4;
			this.Exp5 = exp5;
			this.Exp6 = exp6;
			this.Exp7 = exp7;
			this.Exp8 = exp8;
			this.IsTop = isTop;
			this.IsWake = isWake;
			this.NoticeContent = noticeContent;
			this.NoticeID = noticeID;
			this.NoticeTitle = noticeTitle;
			this.User_ID = user_ID;
			this.User_Name = user_Name;
		}
		#region Model
		private DateTime _createtime;
		private string _exp1=string.Empty;
		private string _exp2=string.Empty;
		private string _exp3=string.Empty;
		private string _exp4=string.Empty;
		private string _exp5=string.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private int _istop;
		private int _iswake;
		private string _noticecontent=string.Empty;
		private int _noticeid;
		private string _noticetitle=string.Empty;
		private int _user_id;
		private string _user_name=string.Empty;
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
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
		public int IsTop
		{
			set{ _istop=value;}
			get{return _istop;}
		}
		public int IsWake
		{
			set{ _iswake=value;}
			get{return _iswake;}
		}
		public string NoticeContent
		{
			set{ _noticecontent=value;}
			get{return _noticecontent;}
		}
		public int NoticeID
		{
			set{ _noticeid=value;}
			get{return _noticeid;}
		}
		public string NoticeTitle
		{
			set{ _noticetitle=value;}
			get{return _noticetitle;}
		}
		public int User_ID
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public string User_Name
		{
			set{ _user_name=value;}
			get{return _user_name;}
		}
		#endregion Model

	}
}
