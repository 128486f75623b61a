/*
 * Holds one diary entry as a serializable value object: DiaryID, an int UserID, DiaryDate,
 * TypeName, the Content text and the slots Exp1–Exp8. Properties read and write private fields
 * directly with no checks.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// Diary:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
	public class Diary
	{
		public Diary()
		{}
		/// <summary>
		/// Parameters are in alphabetical order, so content comes first and userID last. diaryID
		/// and userID are both int, so swapping them still compiles.
		/// </summary>
		public Diary(string content, DateTime diaryDate, int diaryID, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, string typeName, int userID)
		{
			_content=content;
			_diarydate=diaryDate;
			_diaryid=diaryID;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
			_typename=typeName;
			_userid=userID;
		}
		#region Model
		private string _content=String.Empty;
		/// <summary>
		/// With no initializer, DiaryDate holds DateTime.MinValue after the parameterless
		/// constructor. The class never fills in the current date itself.
		/// </summary>
		private DateTime _diarydate;
		private int _diaryid;
		private string _exp1=String.Empty;
		private string _exp2=String.Empty;
		private string _exp3=String.Empty;
		private string _exp4=String.Empty;
		private string _exp5=String.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// TypeName is a plain string, so any text, including empty, is accepted as given.
		/// </summary>
		private string _typename=String.Empty;
		private int _userid;
		public string Content
		{
			set{ _content=value;}
			get{return _content;}
		}
		public DateTime DiaryDate
		{
			set{ _diarydate=value;}
			get{return _diarydate;}
		}
		public int DiaryID
		{
			set{ _diaryid=value;}
			get{return _diaryid;}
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
		public string TypeName
		{
			set{ _typename=value;}
			get{return _typename;}
		}
		public int UserID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		#endregion Model

	}
}
