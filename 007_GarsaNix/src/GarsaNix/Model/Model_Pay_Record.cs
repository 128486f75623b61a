/*
 * Records one payment against a contract: amount, method, transaction number, contact, date, the
 * creating user, and a review block with a check flag, state and reviewer, plus eight spare
 * fields. The empty constructor leaves all fields at their defaults, and the twenty-one-argument
 * constructor copies each argument into its field in declared order. Properties are plain get/set
 * pairs, so whatever sets them keeps the review fields consistent.
 */
using System;
 namespace GarsaNix.Model{
	/// <summary>
	/// Formatter-based serialization writes every private field, so renaming one changes the stored
	/// shape.
	/// </summary>
	[Serializable]
	public class Model_Pay_Record{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Model_Pay_Record(){}
		
		/// <summary>
		/// The review arguments come last, after the spare fields. isCheck, checkState and
		/// check_UserID are Int32 like exp6 to exp8 just before them, so a call shifted by one slot
		/// still compiles.
		/// </summary>
		public Model_Pay_Record(Int32 pay_Id,String contract_Num,Decimal pay_Money,
			String pay_Method,String pay_StreameNum,String pay_ContactName,DateTime pay_Date,
			String user_Name,Int32 user_Id,String exp1,String exp2,String exp3,
			String exp4,String exp5,Int32 exp6,Int32 exp7,Int32 exp8,Int32 isCheck,
			Int32 checkState,Int32 check_UserID,String check_UserName){
				this._pay_id = pay_Id;
				this._contract_num = contract_Num;
				this._pay_money = pay_Money;
				this._pay_method = pay_Method;
				this._pay_streamenum = pay_StreameNum;
				this._pay_contactname = pay_ContactName;
				this._pay_date = pay_Date;
				this._user_name = user_Name;
				this._user_id = user_Id;
				this._exp1 = exp1;
				this._exp2 = exp2;
				this._exp3 = exp3;
				this._exp4 = exp4;
				this._exp5 = exp5;
				this._exp6 = exp6;
				this._exp7 = exp7;
				this._exp8 = exp8;
				this._ischeck = isCheck;
				this._checkstate = checkState;
				this._check_userid = check_UserID;
				this._check_username = check_UserName;
			}

		private Int32 _pay_id;
		public Int32 Pay_Id
		{
			get{ return _pay_id; }
			set{ _pay_id = value; }
		}

		private String _contract_num;
		/// <summary>
		/// 合同编号
		/// </summary>
		public String Contract_Num
		{
			get{ return _contract_num; }
			set{ _contract_num = value; }
		}

		/// <summary>
		/// Decimal keeps the amount exact in base ten; it is 0 after the empty constructor.
		/// </summary>
		private Decimal _pay_money;
		/// <summary>
		/// 支付金额
		/// </summary>
		public Decimal Pay_Money
		{
			get{ return _pay_money; }
			set{ _pay_money = value; }
		}

		private String _pay_method;
		/// <summary>
		/// 支付方式
		/// </summary>
		public String Pay_Method
		{
			get{ return _pay_method; }
			set{ _pay_method = value; }
		}

		/// <summary>
		/// Kept as a String, so leading zeros or letters in a transaction number survive unchanged.
		/// </summary>
		private String _pay_streamenum;
		/// <summary>
		/// 支付流水号
		/// </summary>
		public String Pay_StreameNum
		{
			get{ return _pay_streamenum; }
			set{ _pay_streamenum = value; }
		}

		private String _pay_contactname;
		/// <summary>
		/// 支付联系人
		/// </summary>
		public String Pay_ContactName
		{
			get{ return _pay_contactname; }
			set{ _pay_contactname = value; }
		}

		private DateTime _pay_date;
		/// <summary>
		/// 支付时间
		/// </summary>
		public DateTime Pay_Date
		{
			get{ return _pay_date; }
			set{ _pay_date = value; }
		}

		private String _user_name;
		/// <summary>
		/// 创建人
		/// </summary>
		public String User_Name
		{
			get{ return _user_name; }
			set{ _user_name = value; }
		}

		private Int32 _user_id;
		/// <summary>
		/// 创建人ID
		/// </summary>
		public Int32 User_Id
		{
			get{ return _user_id; }
			set{ _user_id = value; }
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

		private Int32 _ischeck;
		/// <summary>
		/// 是否审核
		/// </summary>
		public Int32 IsCheck
		{
			get{ return _ischeck; }
			set{ _ischeck = value; }
		}

		/// <summary>
		/// The empty constructor leaves 0, the documented not-yet-reviewed state; any other
		/// integer, including values above 2, is stored without complaint.
		/// </summary>
		private Int32 _checkstate;
		/// <summary>
		/// 审核状态0未审核1已审核2审核不通过 
		/// </summary>
		public Int32 CheckState
		{
			get{ return _checkstate; }
			set{ _checkstate = value; }
		}

		/// <summary>
		/// The reviewer's id is held apart from Check_UserName, so nothing here keeps the pair in
		/// step; they stay 0 and null until set.
		/// </summary>
		private Int32 _check_userid;
		/// <summary>
		/// 审核人ID
		/// </summary>
		public Int32 Check_UserID
		{
			get{ return _check_userid; }
			set{ _check_userid = value; }
		}

		private String _check_username;
		/// <summary>
		/// 审核人名
		/// </summary>
		public String Check_UserName
		{
			get{ return _check_username; }
			set{ _check_username = value; }
		}

	}
}
