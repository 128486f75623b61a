/*
 * Holds one entry with its own id, a Rec_ID, a name, a path string and eight spare values. Many
 * entries can carry the same Rec_ID because nothing enforces uniqueness. The link is only a stored
 * int, so nothing here checks that a matching record exists. An instance is built empty or from
 * all twelve values in order.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Rec_Attr:实体类
	/// </summary>
	[Serializable]
	public partial class Model_Rec_Attr
	{
		public Model_Rec_Attr()
		{}
		/// <summary>
		/// Takes the entry's own id before rec_ID. Both are ints, so passing them in the wrong
		/// order compiles and attaches the entry to the wrong record.
		/// </summary>
		public Model_Rec_Attr(int attr_Id, int rec_ID, string attr_Name, string attr_Path, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_attr_id = attr_Id;
			_rec_id = rec_ID;
			_attr_name = attr_Name;
			_attr_path = attr_Path;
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
		private int _attr_id;
		private int _rec_id;
		private string _attr_name;
		/// <summary>
		/// The path is held exactly as given, with no file system check or normalisation when it is
		/// set.
		/// </summary>
		private string _attr_path;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public int Attr_Id
		{
			set{ _attr_id=value;}
			get{return _attr_id;}
		}
		public int Rec_ID
		{
			set{ _rec_id=value;}
			get{return _rec_id;}
		}
		public string Attr_Name
		{
			set{ _attr_name=value;}
			get{return _attr_name;}
		}
		public string Attr_Path
		{
			set{ _attr_path=value;}
			get{return _attr_path;}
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
