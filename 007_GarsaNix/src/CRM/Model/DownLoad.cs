/*
 * Holds one DownLoad record as a serializable value object: DownID, DownPath, FileName and the
 * slots Exp1–Exp8, each behind a plain get/set with no checks.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// DownLoad:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
	public class DownLoad
	{
		public DownLoad()
		{}
		/// <summary>
		/// downPath is the second parameter and fileName the last. Both are stored unchanged, and
		/// the class neither joins them nor checks that the path exists or contains the file name.
		/// </summary>
		public DownLoad(int downID, string downPath, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, string fileName)
		{
			_downid=downID;
			_downpath=downPath;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
			_filename=fileName;
		}
		#region Model
		/// <summary>
		/// DownID stays 0 until assigned. Nothing here generates or checks the id.
		/// </summary>
		private int _downid;
		private string _downpath=String.Empty;
		private string _exp1=String.Empty;
		private string _exp2=String.Empty;
		private string _exp3=String.Empty;
		private string _exp4=String.Empty;
		private string _exp5=String.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private string _filename=String.Empty;
		public int DownID
		{
			set{ _downid=value;}
			get{return _downid;}
		}
		public string DownPath
		{
			set{ _downpath=value;}
			get{return _downpath;}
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
		public string FileName
		{
			set{ _filename=value;}
			get{return _filename;}
		}
		#endregion Model

	}
}
