/*
 * Holds one user account as a serializable set of values: LoginName and LoginPwd, contact and
 * personal details, pay figures, a state value, and fifteen Exp values split into nine strings and
 * six ints. Each property stores and returns its private field with no trimming, validation or
 * encoding, so LoginPwd is kept exactly as assigned. Objects come from the parameterless
 * constructor plus setters, or from the thirty-argument constructor.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// 实体类Org_User 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Org_User
	{
		/// <summary>
		/// Gives empty strings for all string fields, 0 for ints and decimals, and
		/// DateTime.MinValue for both BirthDay and CreateTime, so an unset birthday cannot be told
		/// apart from that date by value alone.
		/// </summary>
		public Org_User()
		{}
  
      
            
        /// <summary>
        /// Parameters follow alphabetical name order, so the Exp values arrive as exp1, exp10,
        /// exp11, exp12 to exp15, then exp2 to exp9. The string exp12 is eighth and the int exp9 is
        /// nineteenth. A positional call that follows the field list would put values into the
        /// wrong properties, or fail to compile where the types differ.
        /// </summary>
        public Org_User(string address, DateTime birthDay, DateTime createTime, string email, string exp1, int exp10, int exp11, string exp12, string exp13, string exp14, string exp15, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int exp9, string flag, string loginName, string loginPwd, string mobile, decimal perPay, decimal productPrice, string remark, string sex, int userID, string userName, int userState)
		{
			this.Address = address;
			this.BirthDay = birthDay;
			this.CreateTime = createTime;
			this.Email = email;
			this.Exp1 = exp1;
			this.Exp10 = exp10;
			this.Exp11 = exp11;
			this.Exp12 = exp12;
			this.Exp13 = exp13;
			this.Exp14 = exp14;
			this.Exp15 = exp15;
			this.Exp2 = exp2;
			this.Exp3 = exp3;
			this.Exp4 = exp4;
			this.Exp5 = exp5;
			this.Exp6 = exp6;
			this.Exp7 = exp7;
			this.Exp8 = exp8;
			this.Exp9 = exp9;
			this.Flag = flag;
			this.LoginName = loginName;
			this.LoginPwd = loginPwd;
			this.Mobile = mobile;
			this.PerPay = perPay;
			this.ProductPrice = productPrice;
			this.Remark = remark;
			this.Sex = sex;
			this.UserID = userID;
			this.UserName = userName;
			this.UserState = userState;
		}
		#region Model

		/// <summary>
		/// Fields are declared in Exp number order, unlike the constructor's alphabetical
		/// parameters. Serialization of this class records these private field names, so renaming
		/// one breaks reading data serialized before the rename.
		/// </summary>
		private string _address=string.Empty;
		private DateTime _birthday;
		private DateTime _createtime;
		private string _email=string.Empty;
		private string _exp1=string.Empty;
		private string _exp2=string.Empty;
		private string _exp3=string.Empty;
		private string _exp4=string.Empty;
		private string _exp5=string.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private int _exp9;
		private int _exp10;
		private int _exp11;
		private string _exp12=string.Empty;
		private string _exp13=string.Empty;
		private string _exp14=string.Empty;
		private string _exp15=string.Empty;
		private string _flag=string.Empty;
		private string _loginname=string.Empty;
		private string _loginpwd=string.Empty;
		private string _mobile=string.Empty;
		private decimal _perpay;
		private decimal _productprice;
		private string _remark=string.Empty;
		private string _sex=string.Empty;
		private int _userid;
		private string _username=string.Empty;
		private int _userstate;
		public string Address
		{
			set{ _address=value;}
			get{return _address;}
		}
		public DateTime BirthDay
		{
			set{ _birthday=value;}
			get{return _birthday;}
		}
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public string Email
		{
			set{ _email=value;}
			get{return _email;}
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
		public int Exp9
		{
			set{ _exp9=value;}
			get{return _exp9;}
		}
		public int Exp10
		{
			set{ _exp10=value;}
			get{return _exp10;}
		}
		public int Exp11
		{
			set{ _exp11=value;}
			get{return _exp11;}
		}
		/// <summary>
		/// 参数一
		/// </summary>
		public string Exp12
		{
			set{ _exp12=value;}
			get{return _exp12;}
		}
		/// <summary>
		/// 参数二
		/// </summary>
		public string Exp13
		{
			set{ _exp13=value;}
			get{return _exp13;}
		}
		/// <summary>
		/// 参数三
		/// </summary>
		public string Exp14
		{
			set{ _exp14=value;}
			get{return _exp14;}
		}
		/// <summary>
		/// 参数四
		/// </summary>
		public string Exp15
		{
			set{ _exp15=value;}
			get{return _exp15;}
		}
		/// <summary>
		/// 帐套选中
		/// </summary>
		public string Flag
		{
			set{ _flag=value;}
			get{return _flag;}
		}
		/// <summary>
		/// 登陆账户
		/// </summary>
		public string LoginName
		{
			set{ _loginname=value;}
			get{return _loginname;}
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string LoginPwd
		{
			set{ _loginpwd=value;}
			get{return _loginpwd;}
		}
		/// <summary>
		/// 手机
		/// </summary>
		public string Mobile
		{
			set{ _mobile=value;}
			get{return _mobile;}
		}
		/// <summary>
		/// 员工月薪额
		/// </summary>
		public decimal PerPay
		{
			set{ _perpay=value;}
			get{return _perpay;}
		}
		/// <summary>
		/// 产品成本额
		/// </summary>
		public decimal ProductPrice
		{
			set{ _productprice=value;}
			get{return _productprice;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// 性别
		/// </summary>
		public string Sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		/// <summary>
		/// 用户ID
		/// </summary>
		public int UserID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		/// <summary>
		/// 用户姓名
		/// </summary>
		public string UserName
		{
			set{ _username=value;}
			get{return _username;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int UserState
		{
			set{ _userstate=value;}
			get{return _userstate;}
		}
		#endregion Model

	}
}
