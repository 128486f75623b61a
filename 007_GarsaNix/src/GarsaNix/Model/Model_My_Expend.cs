/*
 * Carries one expense claim: the client, who applied and when, the type and amount, and the review
 * outcome with reviewer and date, plus eight spare fields. The empty constructor leaves every
 * field at its type default, while the twenty-argument constructor assigns each argument to its
 * field in order. Properties are plain get/set pairs with no validation, so whatever fills the
 * object keeps Is_Check, Check_State, Check_People and Check_Date in agreement.
 */
using System;
 namespace GarsaNix.Model{
	/// <summary>
	/// Formatter-based serialization writes every private field, both DateTime values included, so
	/// field names and types form part of the stored shape.
	/// </summary>
	[Serializable]
	public class Model_My_Expend{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Model_My_Expend(){}
		
		/// <summary>
		/// apply_time comes fourth and check_Date twelfth. exp6 and exp7 are Decimal while exp8 is
		/// Int32, so a value in the wrong slot either fails to compile or, among same-typed
		/// neighbours, lands silently in the wrong field.
		/// </summary>
		public Model_My_Expend(Int32 expend_Id,String client_Name,Int32 client_Id,
			DateTime apply_time,Int32 user_Id,String expend_Type,Decimal expend_Money,
			Int32 is_Check,String check_People,Int32 check_State,String expend_Remark,
			DateTime check_Date,String exp1,String exp2,String exp3,String exp4,
			String exp5,Decimal exp6,Decimal exp7,Int32 exp8){
				this._expend_id = expend_Id;
				this._client_name = client_Name;
				this._client_id = client_Id;
				this._apply_time = apply_time;
				this._user_id = user_Id;
				this._expend_type = expend_Type;
				this._expend_money = expend_Money;
				this._is_check = is_Check;
				this._check_people = check_People;
				this._check_state = check_State;
				this._expend_remark = expend_Remark;
				this._check_date = check_Date;
				this._exp1 = exp1;
				this._exp2 = exp2;
				this._exp3 = exp3;
				this._exp4 = exp4;
				this._exp5 = exp5;
				this._exp6 = exp6;
				this._exp7 = exp7;
				this._exp8 = exp8;
			}

		private Int32 _expend_id;
		public Int32 Expend_Id
		{
			get{ return _expend_id; }
			set{ _expend_id = value; }
		}

		private String _client_name;
		/// <summary>
		/// 客户名称
		/// </summary>
		public String Client_Name
		{
			get{ return _client_name; }
			set{ _client_name = value; }
		}

		private Int32 _client_id;
		/// <summary>
		/// 客户ID
		/// </summary>
		public Int32 Client_Id
		{
			get{ return _client_id; }
			set{ _client_id = value; }
		}

		/// <summary>
		/// An object made with the empty constructor keeps DateTime.MinValue here until a real time
		/// is set.
		/// </summary>
		private DateTime _apply_time;
		/// <summary>
		/// 申请时间
		/// </summary>
		public DateTime Apply_time
		{
			get{ return _apply_time; }
			set{ _apply_time = value; }
		}

		private Int32 _user_id;
		/// <summary>
		/// 申请人ID
		/// </summary>
		public Int32 User_Id
		{
			get{ return _user_id; }
			set{ _user_id = value; }
		}

		private String _expend_type;
		/// <summary>
		/// 费用类型
		/// </summary>
		public String Expend_Type
		{
			get{ return _expend_type; }
			set{ _expend_type = value; }
		}

		/// <summary>
		/// Decimal keeps the amount exact in base ten, so adding amounts avoids binary rounding;
		/// the empty constructor leaves it at 0.
		/// </summary>
		private Decimal _expend_money;
		public Decimal Expend_Money
		{
			get{ return _expend_money; }
			set{ _expend_money = value; }
		}

		private Int32 _is_check;
		/// <summary>
		/// 是否审核
		/// </summary>
		public Int32 Is_Check
		{
			get{ return _is_check; }
			set{ _is_check = value; }
		}

		private String _check_people;
		/// <summary>
		/// 审核人
		/// </summary>
		public String Check_People
		{
			get{ return _check_people; }
			set{ _check_people = value; }
		}

		/// <summary>
		/// The empty constructor leaves this at 0, the documented not-yet-reviewed state; integers
		/// outside 0 to 2 are stored without complaint.
		/// </summary>
		private Int32 _check_state;
		/// <summary>
		/// 审核状态  0 未审核 1已审核 2审核不通过 
		/// </summary>
		public Int32 Check_State
		{
			get{ return _check_state; }
			set{ _check_state = value; }
		}

		private String _expend_remark;
		/// <summary>
		/// 备注
		/// </summary>
		public String Expend_Remark
		{
			get{ return _expend_remark; }
			set{ _expend_remark = value; }
		}

		/// <summary>
		/// Like Apply_time, this stays at DateTime.MinValue until set, so an unreviewed claim built
		/// empty carries that value here.
		/// </summary>
		private DateTime _check_date;
		/// <summary>
		/// 审核日期
		/// </summary>
		public DateTime Check_Date
		{
			get{ return _check_date; }
			set{ _check_date = value; }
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

		private Decimal _exp6;
		public Decimal Exp6
		{
			get{ return _exp6; }
			set{ _exp6 = value; }
		}

		private Decimal _exp7;
		public Decimal Exp7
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
