/*
 * Carries one row of per-user counters for a given date as a serializable data object. It holds
 * added counts for potential, intention, customer, lost and contract, an added amount, and spare
 * Expr1–Expr7 values. Fields are filled through the 16-argument constructor or the setters and
 * read back unchanged. Nothing here sums, validates or ties the counters to each other.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Statistics 的摘要说明
	/// </summary>
	[Serializable]
	public class Model_Statistics
	{
		#region 私有成员

		private int _indexs;
		private int _userid;
		private DateTime _datenow;
		private int _addpotential;
		private int _addintention;
		private int _addcustomer;
		private int _addlost;
		private int _addcontract;
		/// <summary>
		/// The decimal type keeps the amount exact in base ten, so adding 0.1 ten times gives
		/// exactly 1.0, which double does not guarantee.
		/// </summary>
		private decimal _addamount;
		private int _expr1;
		private int _expr2;
		private int _expr3;
		private decimal _expr4;
		private decimal _expr5;
		private DateTime _expr6;
		private string _expr7;

		#endregion

		#region 构造函数
		/// <summary>
		/// Every counter starts at 0 and both DateTime fields start at DateTime.MinValue, so an
		/// unset counter looks the same as a real zero count.
		/// </summary>
		public Model_Statistics()
		{}
		
		/// <summary>
		/// Assigns each argument to its field in order. The ints, decimals and DateTimes are value
		/// types and are copied; the single string is stored as a reference.
		/// </summary>
		public Model_Statistics( int indexs, int userId, DateTime dateNow, int addPotential, int addIntention, int addCustomer, int addLost, int addContract, decimal addAmount, int expr1, int expr2, int expr3, decimal expr4, decimal expr5, DateTime expr6, string expr7 )
		{ 
			_indexs = indexs;
			_userid = userId;
			_datenow = dateNow;
			_addpotential = addPotential;
			_addintention = addIntention;
			_addcustomer = addCustomer;
			_addlost = addLost;
			_addcontract = addContract;
			_addamount = addAmount;
			_expr1 = expr1;
			_expr2 = expr2;
			_expr3 = expr3;
			_expr4 = expr4;
			_expr5 = expr5;
			_expr6 = expr6;
			_expr7 = expr7;
		}
		#endregion

		#region 阐述数据属性

		public int Indexs
		{
			set{ _indexs = value; }
			get{ return _indexs; }
		}

		public int UserId
		{
			set{ _userid = value; }
			get{ return _userid; }
		}

		public DateTime DateNow
		{
			set{ _datenow = value; }
			get{ return _datenow; }
		}

		public int AddPotential
		{
			set{ _addpotential = value; }
			get{ return _addpotential; }
		}

		public int AddIntention
		{
			set{ _addintention = value; }
			get{ return _addintention; }
		}

		public int AddCustomer
		{
			set{ _addcustomer = value; }
			get{ return _addcustomer; }
		}

		public int AddLost
		{
			set{ _addlost = value; }
			get{ return _addlost; }
		}

		public int AddContract
		{
			set{ _addcontract = value; }
			get{ return _addcontract; }
		}

		public decimal AddAmount
		{
			set{ _addamount = value; }
			get{ return _addamount; }
		}

		public int Expr1
		{
			set{ _expr1 = value; }
			get{ return _expr1; }
		}

		public int Expr2
		{
			set{ _expr2 = value; }
			get{ return _expr2; }
		}

		public int Expr3
		{
			set{ _expr3 = value; }
			get{ return _expr3; }
		}

		public decimal Expr4
		{
			set{ _expr4 = value; }
			get{ return _expr4; }
		}

		public decimal Expr5
		{
			set{ _expr5 = value; }
			get{ return _expr5; }
		}

		public DateTime Expr6
		{
			set{ _expr6 = value; }
			get{ return _expr6; }
		}

		public string Expr7
		{
			set{ _expr7 = value; }
			get{ return _expr7; }
		}
		#endregion
	}
}
