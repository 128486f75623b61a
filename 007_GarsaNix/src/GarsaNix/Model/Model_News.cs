/*
 * Holds one news item: its id, title, body text, the posting user's id and name, and eight spare
 * fields. It is filled either property by property after the empty constructor or all at once
 * through the thirteen-argument constructor, which copies values into fields in order with no
 * checks.
 */
using System;
 namespace GarsaNix.Model{
	/// <summary>
	/// Formatter-based serialization writes every private field, so renaming a backing field alters
	/// the serialized shape.
	/// </summary>
	[Serializable]
	public class Model_News{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Model_News(){}
		
		/// <summary>
		/// exp1 to exp5 are all String and exp6 to exp8 all Int32, so swapping neighbours within
		/// either run compiles and misplaces values.
		/// </summary>
		public Model_News(Int32 news_Id,String title,String content,Int32 user_ID,
			String user_Name,String exp1,String exp2,String exp3,String exp4,
			String exp5,Int32 exp6,Int32 exp7,Int32 exp8){
				this._news_id = news_Id;
				this._title = title;
				this._content = content;
				this._user_id = user_ID;
				this._user_name = user_Name;
				this._exp1 = exp1;
				this._exp2 = exp2;
				this._exp3 = exp3;
				this._exp4 = exp4;
				this._exp5 = exp5;
				this._exp6 = exp6;
				this._exp7 = exp7;
				this._exp8 = exp8;
			}

		private Int32 _news_id;
		public Int32 News_Id
		{
			get{ return _news_id; }
			set{ _news_id = value; }
		}

		private String _title;
		/// <summary>
		/// 标题
		/// </summary>
		public String Title
		{
			get{ return _title; }
			set{ _title = value; }
		}

		private String _content;
		/// <summary>
		/// 内容
		/// </summary>
		public String Content
		{
			get{ return _content; }
			set{ _content = value; }
		}

		private Int32 _user_id;
		/// <summary>
		/// 用户
		/// </summary>
		public Int32 User_ID
		{
			get{ return _user_id; }
			set{ _user_id = value; }
		}

		/// <summary>
		/// Stored apart from User_ID, so nothing here keeps the name in step with the id.
		/// </summary>
		private String _user_name;
		public String User_Name
		{
			get{ return _user_name; }
			set{ _user_name = value; }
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
