/*
 * Holds one outgoing finance record as a serializable set of get/set properties. Each property
 * reads and writes exactly one private field, with no validation and no derived values. An object
 * is built either empty and then filled through the setters, or in one call through the full
 * constructor, whose parameters run in alphabetical order rather than field order. Instances share
 * no state, and no call order is required.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Finance_Out:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Finance_Out
	{
		public Finance_Out()
		{}
		/// <summary>
		/// Parameters are sorted by name, so a positional caller must follow this order. Adjacent
		/// strings such as client_Bank, client_BankNum and client_Name still compile if swapped,
		/// which silently puts a value into the wrong field. A null argument is stored as null and
		/// replaces the empty-string default.
		/// </summary>
		public Finance_Out(string client_Bank, string client_BankNum, string client_Name, string contact_Name, string contract_Num,
			string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8,
			DateTime finance_Date, int finance_Id, decimal finance_Money, string finance_Proof, string finance_Remark,
			string finance_Resume, string my_Bank, string my_BankNum)
		{
			_finance_id=finance_Id;
			_finance_date=finance_Date;
			_client_name=client_Name;
			_contact_name=contact_Name;
			_contract_num=contract_Num;
			_client_bank=client_Bank;
			_client_banknum=client_BankNum;
			_my_bank=my_Bank;
			_my_banknum=my_BankNum;
			_finance_money=finance_Money;
			_finance_proof=finance_Proof;
			_finance_resume=finance_Resume;
			_finance_remark=finance_Remark;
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
		/// <summary>
		/// Until a setter or the full constructor runs, strings hold empty text, numbers hold zero
		/// and the date holds DateTime.MinValue. A freshly built empty object therefore never
		/// returns null from a string property.
		/// </summary>
		private int _finance_id;
		private DateTime _finance_date;
		private string _client_name="";
		private string _contact_name="";
		private string _contract_num="";
		private string _client_bank="";
		private string _client_banknum="";
		private string _my_bank="";
		private string _my_banknum="";
		/// <summary>
		/// decimal keeps base-10 amounts exact, so 0.1 plus 0.2 is exactly 0.3 here, unlike with
		/// double.
		/// </summary>
		private decimal _finance_money;
		private string _finance_proof="";
		private string _finance_resume="";
		private string _finance_remark="";
		private string _exp1="";
		private string _exp2="";
		private string _exp3="";
		private string _exp4="";
		private string _exp5="";
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public int Finance_Id
		{
			set{ _finance_id=value;}
			get{return _finance_id;}
		}
		public DateTime Finance_Date
		{
			set{ _finance_date=value;}
			get{return _finance_date;}
		}
		public string Client_Name
		{
			set{ _client_name=value;}
			get{return _client_name;}
		}
		public string Contact_Name
		{
			set{ _contact_name=value;}
			get{return _contact_name;}
		}
		public string Contract_Num
		{
			set{ _contract_num=value;}
			get{return _contract_num;}
		}
		public string Client_Bank
		{
			set{ _client_bank=value;}
			get{return _client_bank;}
		}
		public string Client_BankNum
		{
			set{ _client_banknum=value;}
			get{return _client_banknum;}
		}
		public string My_Bank
		{
			set{ _my_bank=value;}
			get{return _my_bank;}
		}
		public string My_BankNum
		{
			set{ _my_banknum=value;}
			get{return _my_banknum;}
		}
		public decimal Finance_Money
		{
			set{ _finance_money=value;}
			get{return _finance_money;}
		}
		public string Finance_Proof
		{
			set{ _finance_proof=value;}
			get{return _finance_proof;}
		}
		public string Finance_Resume
		{
			set{ _finance_resume=value;}
			get{return _finance_resume;}
		}
		public string Finance_Remark
		{
			set{ _finance_remark=value;}
			get{return _finance_remark;}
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
