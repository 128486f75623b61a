/*
 * Describes one outgoing money record with the same shape as Model_Finance_In minus the client id:
 * amount, summary, date, proof, contract number, remark, client name, bank details on both sides,
 * and eight extra slots. Here Exp3 is a string, so the two finance models do not match field for
 * field. The class only stores the values passed through its 21-argument constructor or its
 * setters.
 */
using System;

namespace GarsaNix.Model {
	//Model_Finance_Out:实体类
	[Serializable]
	public class Model_Finance_Out {
		private int _finance_id;
		/// <summary>
		/// Held as a decimal so that sums of amounts stay exact in base 10; it reads 0 when unset.
		/// </summary>
		private decimal _finance_money;
		private string _finance_resume;
		private DateTime _finance_date;
		private string _finance_proof;
		private string _contract_num;
		private string _finance_remark;
		/// <summary>
		/// This type has no client id field; the client appears only as the Client_Name text and
		/// the client bank strings.
		/// </summary>
		private string _client_name;
		private string _client_banknum;
		private string _contact_name;
		private string _client_bank;
		private string _my_bank;
		private string _my_banknum;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// Leaves the amount at 0, the date at DateTime.MinValue and every string null until the
		/// setters run.
		/// </summary>
		public Model_Finance_Out(){}
		/// <summary>
		/// The 21 arguments follow Model_Finance_In's order with client_Id removed and exp3 typed
		/// as string, so a call adapted from that constructor must drop the id and turn exp3 into
		/// text.
		/// </summary>
		public Model_Finance_Out(int finance_Id,decimal finance_Money,string finance_Resume,DateTime finance_Date,string finance_Proof,string contract_Num,string finance_Remark,string client_Name,string client_BankNum,string contact_Name,string client_Bank,string my_Bank,string my_BankNum,string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8)
		{
			_finance_id=finance_Id;
			_finance_money=finance_Money;
			_finance_resume=finance_Resume;
			_finance_date=finance_Date;
			_finance_proof=finance_Proof;
			_contract_num=contract_Num;
			_finance_remark=finance_Remark;
			_client_name=client_Name;
			_client_banknum=client_BankNum;
			_contact_name=contact_Name;
			_client_bank=client_Bank;
			_my_bank=my_Bank;
			_my_banknum=my_BankNum;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
		}
		public int Finance_Id {
			set{ _finance_id=value;}
			get{return _finance_id;}
		}
		public decimal Finance_Money {
			set{ _finance_money=value;}
			get{return _finance_money;}
		}
		public string Finance_Resume {
			set{ _finance_resume=value;}
			get{return _finance_resume;}
		}
		public DateTime Finance_Date {
			set{ _finance_date=value;}
			get{return _finance_date;}
		}
		public string Finance_Proof {
			set{ _finance_proof=value;}
			get{return _finance_proof;}
		}
		public string Contract_Num {
			set{ _contract_num=value;}
			get{return _contract_num;}
		}
		public string Finance_Remark {
			set{ _finance_remark=value;}
			get{return _finance_remark;}
		}
		public string Client_Name {
			set{ _client_name=value;}
			get{return _client_name;}
		}
		public string Client_BankNum {
			set{ _client_banknum=value;}
			get{return _client_banknum;}
		}
		public string Contact_Name {
			set{ _contact_name=value;}
			get{return _contact_name;}
		}
		public string Client_Bank {
			set{ _client_bank=value;}
			get{return _client_bank;}
		}
		public string My_Bank {
			set{ _my_bank=value;}
			get{return _my_bank;}
		}
		public string My_BankNum {
			set{ _my_banknum=value;}
			get{return _my_banknum;}
		}
		public string Exp1 {
			set{ _exp1=value;}
			get{return _exp1;}
		}
		public string Exp2 {
			set{ _exp2=value;}
			get{return _exp2;}
		}
		/// <summary>
		/// Exp3 is a string here, so whatever text the caller writes is kept exactly, with no date
		/// parsing.
		/// </summary>
		public string Exp3 {
			set{ _exp3=value;}
			get{return _exp3;}
		}
		public string Exp4 {
			set{ _exp4=value;}
			get{return _exp4;}
		}
		public string Exp5 {
			set{ _exp5=value;}
			get{return _exp5;}
		}
		public int Exp6 {
			set{ _exp6=value;}
			get{return _exp6;}
		}
		public int Exp7 {
			set{ _exp7=value;}
			get{return _exp7;}
		}
		public int Exp8 {
			set{ _exp8=value;}
			get{return _exp8;}
		}
	}
}
