/*
 * Pairs a contract number with a Lead_Id and an Indexs key as a serializable data object. It also
 * carries two string fields named IsRestore and IsCheckIn and spare Exp1–Exp8 text. The
 * 13-argument constructor and the setters store every value verbatim, with no checks.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Store_ContractNum 的摘要说明
	/// </summary>
	[Serializable]
	public class Model_Store_ContractNum
	{
		#region 私有成员
		
		private int _indexs;
		private int _lead_id;
		private string _contract_num;
		/// <summary>
		/// IsRestore and IsCheckIn are strings, not bool, so any text is accepted, including null
		/// or empty. This class enforces no set of allowed values.
		/// </summary>
		private string _isrestore;
		private string _ischeckin;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private string _exp6;
		private string _exp7;
		private string _exp8;

		#endregion

		#region 构造函数

		public Model_Store_ContractNum()
		{}
		
		/// <summary>
		/// Every parameter after lead_Id is a string, so arguments given out of order, such as
		/// isCheckIn before isRestore, land in the wrong field without any error.
		/// </summary>
		public Model_Store_ContractNum( int indexs, int lead_Id, string contract_Num, string isRestore, string isCheckIn, string exp1, string exp2, string exp3, string exp4, string exp5, string exp6, string exp7, string exp8 )
		{ 
			_indexs = indexs;
			_lead_id = lead_Id;
			_contract_num = contract_Num;
			_isrestore = isRestore;
			_ischeckin = isCheckIn;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
		}

		#endregion

		#region 阐述属性

		public int Indexs
		{
			set{ _indexs = value; }
			get{ return _indexs; }
		}

		public int Lead_Id
		{
			set{ _lead_id = value; }
			get{ return _lead_id; }
		}

		public string Contract_Num
		{
			set{ _contract_num = value; }
			get{ return _contract_num; }
		}

		public string IsRestore
		{
			set{ _isrestore = value; }
			get{ return _isrestore; }
		}

		public string IsCheckIn
		{
			set{ _ischeckin = value; }
			get{ return _ischeckin; }
		}

		public string Exp1
		{
			set{ _exp1 = value; }
			get{ return _exp1; }
		}

		public string Exp2
		{
			set{ _exp2 = value; }
			get{ return _exp2; }
		}

		public string Exp3
		{
			set{ _exp3 = value; }
			get{ return _exp3; }
		}

		public string Exp4
		{
			set{ _exp4 = value; }
			get{ return _exp4; }
		}

		public string Exp5
		{
			set{ _exp5 = value; }
			get{ return _exp5; }
		}

		public string Exp6
		{
			set{ _exp6 = value; }
			get{ return _exp6; }
		}

		public string Exp7
		{
			set{ _exp7 = value; }
			get{ return _exp7; }
		}

		public string Exp8
		{
			set{ _exp8 = value; }
			get{ return _exp8; }
		}

		#endregion

	}
}
