/*
 * Carries one person's record: identity and contact details, birthday, allowance and product price
 * amounts, a flag, login name and password, an employment state and creation time, plus fifteen
 * spare fields. Data goes in through setters after the empty constructor or through the
 * thirty-argument constructor, which copies each argument to its field in order. No property
 * checks or transforms its value; each getter returns exactly what was last stored.
 */
using System;
 namespace GarsaNix.Model{
	/// <summary>
	/// Formatter-based serialization writes every private field, so renaming or retyping one
	/// changes the stored shape.
	/// </summary>
	[Serializable]
	public class Model_Org_User{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Model_Org_User(){}
		
		/// <summary>
		/// Many parameters share a type in runs: mobile to remark and flag to loginPwd are strings,
		/// exp6 to exp11 are Int32, and exp1 to exp5 and exp12 to exp15 are strings. A misordered
		/// call therefore usually still compiles, so match the declared order exactly.
		/// </summary>
		public Model_Org_User(Int32 userID,String userName,String sex,DateTime birthDay,
			String mobile,String email,String address,String remark,Decimal perPay,
			String flag,String loginName,String loginPwd,Int32 userState,
			Decimal productPrice,DateTime createTime,String exp1,String exp2,
			String exp3,String exp4,String exp5,Int32 exp6,Int32 exp7,Int32 exp8,
			Int32 exp9,Int32 exp10,Int32 exp11,String exp12,String exp13,String exp14,
			String exp15){
				this._userid = userID;
				this._username = userName;
				this._sex = sex;
				this._birthday = birthDay;
				this._mobile = mobile;
				this._email = email;
				this._address = address;
				this._remark = remark;
				this._perpay = perPay;
				this._flag = flag;
				this._loginname = loginName;
				this._loginpwd = loginPwd;
				this._userstate = userState;
				this._productprice = productPrice;
				this._createtime = createTime;
				this._exp1 = exp1;
				this._exp2 = exp2;
				this._exp3 = exp3;
				this._exp4 = exp4;
				this._exp5 = exp5;
				this._exp6 = exp6;
				this._exp7 = exp7;
				this._exp8 = exp8;
				this._exp9 = exp9;
				this._exp10 = exp10;
				this._exp11 = exp11;
				this._exp12 = exp12;
				this._exp13 = exp13;
				this._exp14 = exp14;
				this._exp15 = exp15;
			}

		private Int32 _userid;
		/// <summary>
		/// ID
		/// </summary>
		public Int32 UserID
		{
			get{ return _userid; }
			set{ _userid = value; }
		}

		private String _username;
		/// <summary>
		/// 姓名
		/// </summary>
		public String UserName
		{
			get{ return _username; }
			set{ _username = value; }
		}

		private String _sex;
		/// <summary>
		/// 性别
		/// </summary>
		public String Sex
		{
			get{ return _sex; }
			set{ _sex = value; }
		}

		/// <summary>
		/// The empty constructor leaves BirthDay and CreateTime at DateTime.MinValue, so an unset
		/// date cannot be told apart here from one stored with that value.
		/// </summary>
		private DateTime _birthday;
		/// <summary>
		/// 生日
		/// </summary>
		public DateTime BirthDay
		{
			get{ return _birthday; }
			set{ _birthday = value; }
		}

		private String _mobile;
		/// <summary>
		/// 手机
		/// </summary>
		public String Mobile
		{
			get{ return _mobile; }
			set{ _mobile = value; }
		}

		private String _email;
		/// <summary>
		/// E-Mail
		/// </summary>
		public String Email
		{
			get{ return _email; }
			set{ _email = value; }
		}

		private String _address;
		/// <summary>
		/// 住址
		/// </summary>
		public String Address
		{
			get{ return _address; }
			set{ _address = value; }
		}

		private String _remark;
		/// <summary>
		/// 备注
		/// </summary>
		public String Remark
		{
			get{ return _remark; }
			set{ _remark = value; }
		}

		/// <summary>
		/// PerPay and ProductPrice also appear on the department record; this class keeps its own
		/// copies and nothing here links the two.
		/// </summary>
		private Decimal _perpay;
		/// <summary>
		/// 勤务补贴
		/// </summary>
		public Decimal PerPay
		{
			get{ return _perpay; }
			set{ _perpay = value; }
		}

		/// <summary>
		/// A free string; nothing here limits it to a fixed set of values.
		/// </summary>
		private String _flag;
		/// <summary>
		/// 标记
		/// </summary>
		public String Flag
		{
			get{ return _flag; }
			set{ _flag = value; }
		}

		private String _loginname;
		/// <summary>
		/// 登陆帐号
		/// </summary>
		public String LoginName
		{
			get{ return _loginname; }
			set{ _loginname = value; }
		}

		private String _loginpwd;
		/// <summary>
		/// 登录密码
		/// </summary>
		public String LoginPwd
		{
			get{ return _loginpwd; }
			set{ _loginpwd = value; }
		}

		/// <summary>
		/// The empty constructor leaves this at 0, which on the documented scale reads as departed,
		/// so a freshly built user is not marked as employed until set to 1.
		/// </summary>
		private Int32 _userstate;
		/// <summary>
		/// 状态0离职,1在职
		/// </summary>
		public Int32 UserState
		{
			get{ return _userstate; }
			set{ _userstate = value; }
		}

		private Decimal _productprice;
		/// <summary>
		/// 成品价格
		/// </summary>
		public Decimal ProductPrice
		{
			get{ return _productprice; }
			set{ _productprice = value; }
		}

		private DateTime _createtime;
		/// <summary>
		/// CreateTime
		/// </summary>
		public DateTime CreateTime
		{
			get{ return _createtime; }
			set{ _createtime = value; }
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

		/// <summary>
		/// Exp9 to Exp11 continue the integer spares after Exp8, and Exp12 to Exp15 go back to
		/// strings, so the spare numbering does not follow type.
		/// </summary>
		private Int32 _exp9;
		public Int32 Exp9
		{
			get{ return _exp9; }
			set{ _exp9 = value; }
		}

		private Int32 _exp10;
		public Int32 Exp10
		{
			get{ return _exp10; }
			set{ _exp10 = value; }
		}

		private Int32 _exp11;
		public Int32 Exp11
		{
			get{ return _exp11; }
			set{ _exp11 = value; }
		}

		private String _exp12;
		public String Exp12
		{
			get{ return _exp12; }
			set{ _exp12 = value; }
		}

		private String _exp13;
		public String Exp13
		{
			get{ return _exp13; }
			set{ _exp13 = value; }
		}

		private String _exp14;
		public String Exp14
		{
			get{ return _exp14; }
			set{ _exp14 = value; }
		}

		private String _exp15;
		public String Exp15
		{
			get{ return _exp15; }
			set{ _exp15 = value; }
		}

	}
}
