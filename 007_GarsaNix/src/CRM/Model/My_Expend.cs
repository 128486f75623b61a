/*
 * Records one expense request: who applied and when, the related client, the amount, type and
 * remark, and a check step with a reviewer, date and integer state, plus spare slots. Properties
 * are thin wrappers over private fields, so no rule links Is_Check, Check_State and Check_Date.
 * Code that fills the object must keep them in step. The object is built empty and set field by
 * field, or built whole through the long constructor.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// My_Expend:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class My_Expend
	{
		public My_Expend()
		{}
		/// <summary>
		/// Parameters run alphabetically, so apply_time and check_Date, both DateTime, come first
		/// and could be swapped unnoticed. exp6, exp7 and expend_Money share the decimal type and
		/// can also be swapped without a compile error.
		/// </summary>
		public My_Expend(DateTime apply_time, DateTime check_Date, string check_People, int check_State, int client_Id,
			string client_Name, string exp1, string exp2, string exp3, string exp4, string exp5, decimal exp6, decimal exp7,
			int exp8, int expend_Id, decimal expend_Money, string expend_Remark, string expend_Type, int is_Check, int user_Id)
		{
			_expend_id=expend_Id;
			_user_id=user_Id;
			_apply_time=apply_time;
			_check_state=check_State;
			_check_people=check_People;
			_check_date=check_Date;
			_client_id=client_Id;
			_client_name=client_Name;
			_expend_money=expend_Money;
			_expend_remark=expend_Remark;
			_expend_type=expend_Type;
			_is_check=is_Check;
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
		private int _expend_id;
		private int _user_id;
		private DateTime _apply_time;
		private int _check_state;
		private string _check_people="";
		private DateTime _check_date;
		private int _client_id;
		private string _client_name="";
		/// <summary>
		/// decimal holds the amount exactly in base 10, so adding 19.99 three times gives 59.97
		/// with no rounding drift.
		/// </summary>
		private decimal _expend_money;
		private string _expend_remark="";
		private string _expend_type="";
		private int _is_check;
		private string _exp1="";
		private string _exp2="";
		private string _exp3="";
		private string _exp4="";
		private string _exp5="";
		/// <summary>
		/// Here spare slots six and seven are decimal, not int as in most other shown models, so
		/// copying them into those models needs a conversion.
		/// </summary>
		private decimal _exp6;
		private decimal _exp7;
		private int _exp8;
		public int Expend_Id
		{
			set{ _expend_id=value;}
			get{return _expend_id;}
		}
		public int User_Id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public DateTime Apply_time
		{
			set{ _apply_time=value;}
			get{return _apply_time;}
		}
		public int Check_State
		{
			set{ _check_state=value;}
			get{return _check_state;}
		}
		public string Check_People
		{
			set{ _check_people=value;}
			get{return _check_people;}
		}
		public DateTime Check_Date
		{
			set{ _check_date=value;}
			get{return _check_date;}
		}
		public int Client_Id
		{
			set{ _client_id=value;}
			get{return _client_id;}
		}
		public string Client_Name
		{
			set{ _client_name=value;}
			get{return _client_name;}
		}
		public decimal Expend_Money
		{
			set{ _expend_money=value;}
			get{return _expend_money;}
		}
		public string Expend_Remark
		{
			set{ _expend_remark=value;}
			get{return _expend_remark;}
		}
		public string Expend_Type
		{
			set{ _expend_type=value;}
			get{return _expend_type;}
		}
		public int Is_Check
		{
			set{ _is_check=value;}
			get{return _is_check;}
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
		public decimal Exp6
		{
			set{ _exp6=value;}
			get{return _exp6;}
		}
		public decimal Exp7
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
