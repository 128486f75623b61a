/*
 * Holds one Finance_In record as a serializable value object. It has an amount, a date, proof,
 * remark and resume text, and two bank-and-number pairs (Client_Bank/Client_BankNum and
 * My_Bank/My_BankNum). It also has Client_Id plus Client_Name, Contact_Name, Contract_Num and the
 * slots Exp1–Exp8. The references are stored as copies: the contract by number text, the client by
 * both id and name, so nothing keeps them in step. Properties are direct get/set pairs with no
 * validation.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// Finance_In:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
	public class Finance_In
	{
		public Finance_In()
		{}
		/// <summary>
		/// Twenty-two positional parameters in alphabetical order include long runs of strings,
		/// such as client_Bank through contract_Num and finance_Proof through my_BankNum. Here exp3
		/// is a DateTime, unlike Exp3 in Client_Type, Contact or Diary, where it is a string.
		/// </summary>
		public Finance_In(string client_Bank, string client_BankNum, int client_Id, string client_Name, string contact_Name, string contract_Num, string exp1, string exp2, DateTime exp3, string exp4, string exp5, int exp6, int exp7, int exp8, DateTime finance_Date, int finance_Id, decimal finance_Money, string finance_Proof, string finance_Remark, string finance_Resume, string my_Bank, string my_BankNum)
		{
			_client_bank=client_Bank;
			_client_banknum=client_BankNum;
			_client_id=client_Id;
			_client_name=client_Name;
			_contact_name=contact_Name;
			_contract_num=contract_Num;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
			_finance_date=finance_Date;
			_finance_id=finance_Id;
			_finance_money=finance_Money;
			_finance_proof=finance_Proof;
			_finance_remark=finance_Remark;
			_finance_resume=finance_Resume;
			_my_bank=my_Bank;
			_my_banknum=my_BankNum;
		}
		#region Model
		private string _client_bank=String.Empty;
		private string _client_banknum=String.Empty;
		private int _client_id;
		/// <summary>
		/// Client_Name sits beside Client_Id rather than being looked up from it, so the two can
		/// disagree if only one is updated.
		/// </summary>
		private string _client_name=String.Empty;
		private string _contact_name=String.Empty;
		private string _contract_num=String.Empty;
		private string _exp1=String.Empty;
		private string _exp2=String.Empty;
		/// <summary>
		/// Because _exp3 is a DateTime without an initializer, an unset Exp3 reads as
		/// DateTime.MinValue, not String.Empty. Code that copies Exp fields between entity types
		/// cannot treat it as text.
		/// </summary>
		private DateTime _exp3;
		private string _exp4=String.Empty;
		private string _exp5=String.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private DateTime _finance_date;
		private int _finance_id;
		/// <summary>
		/// Finance_Money is a decimal with no checks. A zero or negative amount is stored as given,
		/// and nothing ties it to a contract total.
		/// </summary>
		private decimal _finance_money;
		private string _finance_proof=String.Empty;
		private string _finance_remark=String.Empty;
		private string _finance_resume=String.Empty;
		private string _my_bank=String.Empty;
		private string _my_banknum=String.Empty;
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
		public DateTime Exp3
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
		public DateTime Finance_Date
		{
			set{ _finance_date=value;}
			get{return _finance_date;}
		}
		public int Finance_Id
		{
			set{ _finance_id=value;}
			get{return _finance_id;}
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
		public string Finance_Remark
		{
			set{ _finance_remark=value;}
			get{return _finance_remark;}
		}
		public string Finance_Resume
		{
			set{ _finance_resume=value;}
			get{return _finance_resume;}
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
		#endregion Model

	}
}
