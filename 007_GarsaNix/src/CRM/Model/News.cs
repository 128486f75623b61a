/*
 * Holds one news item: a title and content, with the id and name of the posting user, plus spare
 * slots. It is a serializable object in which each property reads and writes one private field. It
 * has no date field, and nothing links User_ID to User_Name.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// News:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class News
	{
		public News()
		{}
		/// <summary>
		/// Parameters are alphabetical, so content comes before title. Both are strings, so
		/// swapping them compiles. news_Id and user_ID are both int and are likewise unchecked.
		/// </summary>
		public News(string content, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8,
			int news_Id, string title, int user_ID, string user_Name)
		{
			_news_id=news_Id;
			_title=title;
			_content=content;
			_user_id=user_ID;
			_user_name=user_Name;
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
		private int _news_id;
		/// <summary>
		/// Strings start empty, so an object made by the empty constructor returns empty text
		/// rather than null until a value is set.
		/// </summary>
		private string _title="";
		private string _content="";
		private int _user_id;
		private string _user_name="";
		private string _exp1="";
		private string _exp2="";
		private string _exp3="";
		private string _exp4="";
		private string _exp5="";
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public int News_Id
		{
			set{ _news_id=value;}
			get{return _news_id;}
		}
		public string Title
		{
			set{ _title=value;}
			get{return _title;}
		}
		public string Content
		{
			set{ _content=value;}
			get{return _content;}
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
