/*
 * Holds one notice board entry: title, content, creation date, the creator's id and name, reminder
 * and pin-to-top flags, and eight spare fields. Objects are filled through setters after the empty
 * constructor or all at once via the sixteen-argument constructor, which assigns arguments to
 * fields in order without checks.
 */
using System;
 namespace GarsaNix.Model{
	/// <summary>
	/// Formatter-based serialization writes every private field, so renaming one changes the
	/// serialized shape.
	/// </summary>
	[Serializable]
	public class Model_notice{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Model_notice(){}
		
		/// <summary>
		/// isWake and isTop sit side by side and are both Int32, so swapping them compiles and
		/// silently exchanges reminding and pinning.
		/// </summary>
		public Model_notice(Int32 noticeID,String noticeTitle,String noticeContent,
			DateTime createTime,Int32 user_ID,String user_Name,Int32 isWake,
			Int32 isTop,String exp1,String exp2,String exp3,String exp4,String exp5,
			Int32 exp6,Int32 exp7,Int32 exp8){
				this._noticeid = noticeID;
				this._noticetitle = noticeTitle;
				this._noticecontent = noticeContent;
				this._createtime = createTime;
				this._user_id = user_ID;
				this._user_name = user_Name;
				this._iswake = isWake;
				this._istop = isTop;
				this._exp1 = exp1;
				this._exp2 = exp2;
				this._exp3 = exp3;
				this._exp4 = exp4;
				this._exp5 = exp5;
				this._exp6 = exp6;
				this._exp7 = exp7;
				this._exp8 = exp8;
			}

		private Int32 _noticeid;
		public Int32 NoticeID
		{
			get{ return _noticeid; }
			set{ _noticeid = value; }
		}

		private String _noticetitle;
		/// <summary>
		/// 公告栏题目
		/// </summary>
		public String NoticeTitle
		{
			get{ return _noticetitle; }
			set{ _noticetitle = value; }
		}

		private String _noticecontent;
		/// <summary>
		/// 公告栏内容
		/// </summary>
		public String NoticeContent
		{
			get{ return _noticecontent; }
			set{ _noticecontent = value; }
		}

		/// <summary>
		/// Stays DateTime.MinValue under the empty constructor until a real date is set.
		/// </summary>
		private DateTime _createtime;
		/// <summary>
		/// 创建日期
		/// </summary>
		public DateTime CreateTime
		{
			get{ return _createtime; }
			set{ _createtime = value; }
		}

		private Int32 _user_id;
		/// <summary>
		/// 创建人ID
		/// </summary>
		public Int32 User_ID
		{
			get{ return _user_id; }
			set{ _user_id = value; }
		}

		private String _user_name;
		/// <summary>
		/// 创建人名
		/// </summary>
		public String User_Name
		{
			get{ return _user_name; }
			set{ _user_name = value; }
		}

		/// <summary>
		/// IsWake and IsTop both default to 0, meaning neither remind nor pin on the documented
		/// scale; integers other than 0 or 1 are stored unchanged.
		/// </summary>
		private Int32 _iswake;
		/// <summary>
		/// 是否提醒0：否 1：是
		/// </summary>
		public Int32 IsWake
		{
			get{ return _iswake; }
			set{ _iswake = value; }
		}

		private Int32 _istop;
		/// <summary>
		/// 是否置顶0：否 1：是
		/// </summary>
		public Int32 IsTop
		{
			get{ return _istop; }
			set{ _istop = value; }
		}

		private String _exp1;
		public String Exp1
		{
			get{ return _exp1; }
			set{ _exp1 = value; }
		}

		private String _exp2;
		public String Exp2
		{
			get{ return _exp2; }
			set{ _exp2 = value; }
		}

		private String _exp3;
		public String Exp3
		{
			get{ return _exp3; }
			set{ _exp3 = value; }
		}

		private String _exp4;
		public String Exp4
		{
			get{ return _exp4; }
			set{ _exp4 = value; }
		}

		private String _exp5;
		public String Exp5
		{
			get{ return _exp5; }
			set{ _exp5 = value; }
		}

		/// <summary>
		/// Exp6 to Exp8 are Int32 and default to 0, so an unset spare reads the same as an explicit
		/// zero.
		/// </summary>
		private Int32 _exp6;
		public Int32 Exp6
		{
			get{ return _exp6; }
			set{ _exp6 = value; }
		}

		private Int32 _exp7;
		public Int32 Exp7
		{
			get{ return _exp7; }
			set{ _exp7 = value; }
		}

		private Int32 _exp8;
		public Int32 Exp8
		{
			get{ return _exp8; }
			set{ _exp8 = value; }
		}

	}
}
