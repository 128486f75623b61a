/*
 * Holds one payment record as a serializable set of values: amount, date, method, contact name,
 * contract number and Pay_StreameNum, alongside User_Id and User_Name and the check values
 * Check_UserID, Check_UserName, CheckState and IsCheck. Every property is a pass-through to a
 * private field with no checks. The status ints therefore accept any value, and this class does
 * not keep each id in step with its matching name.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// 实体类Pay_Record 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Pay_Record
	{
		/// <summary>
		/// Strings start empty, ints and Pay_Money at 0, and Pay_Date at DateTime.MinValue, so a
		/// record built this way reads as a zero payment on that date until it is filled.
		/// </summary>
		public Pay_Record()
		{}
		/// <summary>
		/// Arguments are taken in alphabetical name order, starting with the three check values and
		/// contract_Num and ending with user_Id and user_Name. Each is stored through its setter
		/// unchanged.
		/// </summary>
		public Pay_Record(int check_UserID, string check_UserName, int checkState, string contract_Num, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int isCheck, string pay_ContactName, DateTime pay_Date, int pay_Id, string pay_Method, decimal pay_Money, string pay_StreameNum, int user_Id, string user_Name)
		{
			this.Check_UserID = check_UserID;
			this.Check_UserName = check_UserName;
			this.CheckState = checkState;
			this.Contract_Num = contract_Num;
			this.Exp1 = exp1;
			this.Exp2 = exp2;
			this.Exp3 = exp3;
			this.Exp4 = exp4;
			this.Exp5 = exp5;
			this.Exp6 = exp6;
			this.Exp7 = exp7;
			this.Exp8 = exp8;
			this.IsCheck = isCheck;
			this.Pay_ContactName = pay_ContactName;
			this.Pay_Date = pay_Date;
			this.Pay_Id = pay_Id;
			this.Pay_Method = pay_Method;
			this.Pay_Money = pay_Money;
			this.Pay_StreameNum = pay_StreameNum;
			this.User_Id = user_Id;
			this.User_Name = user_Name;
		}
		#region Model
		private int _check_userid;
		private string _check_username=string.Empty;
		private int _checkstate;
		private string _contract_num=string.Empty;
		private string _exp1=string.Empty;
		private string _exp2=string.Empty;
		private string _exp3=string.Empty;
		private string _exp4=string.Empty;
		private string _exp5=string.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private int _ischeck;
		private string _pay_contactname=string.Empty;
		private DateTime _pay_date;
		private int _pay_id;
		private string _pay_method=string.Empty;
		/// <summary>
		/// Pay_Money is a decimal, so adding amounts such as 0.10 and 0.20 gives exactly 0.30 with
		/// no binary rounding. The setter also accepts negative values.
		/// </summary>
		private decimal _pay_money;
		private string _pay_streamenum=string.Empty;
		private int _user_id;
		private string _user_name=string.Empty;
		public int Check_UserID
		{
			set{ _check_userid=value;}
			get{return _check_userid;}
		}
		public string Check_UserName
		{
			set{ _check_username=value;}
			get{return _check_username;}
		}
		public int CheckState
		{
			set{ _checkstate=value;}
			get{return _checkstate;}
		}
		public string Contract_Num
		{
			set{ _contract_num=value;}
			get{return _contract_num;}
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
		public int IsCheck
		{
			set{ _ischeck=value;}
			get{return _ischeck;}
		}
		public string Pay_ContactName
		{
			set{ _pay_contactname=value;}
			get{return _pay_contactname;}
		}
		public DateTime Pay_Date
		{
			set{ _pay_date=value;}
			get{return _pay_date;}
		}
		public int Pay_Id
		{
			set{ _pay_id=value;}
			get{return _pay_id;}
		}
		public string Pay_Method
		{
			set{ _pay_method=value;}
			get{return _pay_method;}
		}
		public decimal Pay_Money
		{
			set{ _pay_money=value;}
			get{return _pay_money;}
		}
		public string Pay_StreameNum
		{
			set{ _pay_streamenum=value;}
			get{return _pay_streamenum;}
		}
		public int User_Id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public string User_Name
		{
			set{ _user_name=value;}
			get{return _user_name;}
		}
		#endregion Model

	}
}
