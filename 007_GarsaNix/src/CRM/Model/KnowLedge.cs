/*
 * Represents one knowledge entry with an integer id, a subject, content text and a creation date,
 * plus spare string and integer slots. It is a serializable object in which each property wraps
 * one private field. It can be built empty and filled through the setters, or filled all at once
 * through the long constructor.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// KnowLedge:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class KnowLedge
	{
		public KnowLedge()
		{}
		/// <summary>
		/// Parameter order is alphabetical, so knowLedge_Content comes before knowLedge_Subject.
		/// Both are strings, so passing them the other way round compiles and stores the content as
		/// the subject. Null arguments overwrite the empty-string defaults.
		/// </summary>
		public KnowLedge(string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8,
			string knowLedge_Content, DateTime knowLedge_Date, int knowLedge_ID, string knowLedge_Subject)
		{
			_knowledge_id=knowLedge_ID;
			_knowledge_subject=knowLedge_Subject;
			_knowledge_content=knowLedge_Content;
			_knowledge_date=knowLedge_Date;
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
		private int _knowledge_id;
		private string _knowledge_subject="";
		private string _knowledge_content="";
		/// <summary>
		/// This stays at DateTime.MinValue when the empty constructor is used and no value is set.
		/// </summary>
		private DateTime _knowledge_date;
		private string _exp1="";
		private string _exp2="";
		private string _exp3="";
		private string _exp4="";
		private string _exp5="";
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// 知识库ID
		/// </summary>
		public int KnowLedge_ID
		{
			set{ _knowledge_id=value;}
			get{return _knowledge_id;}
		}
		/// <summary>
		/// 知识主题
		/// </summary>
		public string KnowLedge_Subject
		{
			set{ _knowledge_subject=value;}
			get{return _knowledge_subject;}
		}
		/// <summary>
		/// 知识内容
		/// </summary>
		public string KnowLedge_Content
		{
			set{ _knowledge_content=value;}
			get{return _knowledge_content;}
		}
		/// <summary>
		/// 创建日
		/// </summary>
		public DateTime KnowLedge_Date
		{
			set{ _knowledge_date=value;}
			get{return _knowledge_date;}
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
