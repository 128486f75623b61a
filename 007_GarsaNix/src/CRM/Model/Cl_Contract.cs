/*
 * Holds one contract record as a serializable set of fields: both parties' names and contacts,
 * monetary amounts as decimal, state and payment details as text, and fifteen Exp slots. Unlike
 * the other model classes its Exp slots are mixed: Exp6 is a DateTime, Exp8 an int and the rest
 * strings. The 39-argument constructor fills every field at once; the parameterless one leaves
 * amounts at 0, dates at DateTime.MinValue and strings empty.
 */
using System;

namespace CRM.Model
{
	[Serializable]
	public class Cl_Contract
	{
		private int _cl_contractid;

		private int _control_id;

		private int _exp8;

		/// <summary>
		/// Is_Bill is an int rather than a bool, so it can hold any number; this class gives no
		/// meaning to particular values and checks none.
		/// </summary>
		private int _is_bill;

		/// <summary>
		/// The three amounts use decimal, which keeps base-10 fractions exact: 0.10m + 0.20m is
		/// exactly 0.30m, where double gives 0.30000000000000004. Nothing here ties
		/// Product_TotalPrice to Client_Money or My_Money, so any sum or difference among them is
		/// left to callers.
		/// </summary>
		private decimal _client_money;

		private decimal _my_money;

		private decimal _product_totalprice;

		/// <summary>
		/// Exp6 is the only DateTime Exp slot and Exp8 the only int one; code that handles every
		/// Exp slot as a string must treat these two separately.
		/// </summary>
		private DateTime _exp6;

		/// <summary>
		/// Tracd_Time is a real DateTime, while Pay_Time and Send_time are plain strings, so those
		/// two hold whatever text the caller supplied and are never parsed or compared as dates
		/// here.
		/// </summary>
		private DateTime _tracd_time;

		private string _client_name = string.Empty;

		private string _contact_mobile = string.Empty;

		private string _contact_name = string.Empty;

		private string _contact_tel = string.Empty;

		private string _contract_num = string.Empty;

		private string _contract_remark = string.Empty;

		/// <summary>
		/// Contract_State is free text, so any state names are defined by callers, not by this
		/// class.
		/// </summary>
		private string _contract_state = string.Empty;

		private string _control_people = string.Empty;

		private string _exp1 = string.Empty;

		private string _exp10 = string.Empty;

		private string _exp11 = string.Empty;

		private string _exp12 = string.Empty;

		private string _exp13 = string.Empty;

		private string _exp14 = string.Empty;

		private string _exp15 = string.Empty;

		private string _exp2 = string.Empty;

		private string _exp3 = string.Empty;

		private string _exp4 = string.Empty;

		private string _exp5 = string.Empty;

		private string _exp7 = string.Empty;

		private string _exp9 = string.Empty;

		private string _my_comname = string.Empty;

		private string _my_contact = string.Empty;

		private string _my_contactmobile = string.Empty;

		private string _my_contacttel = string.Empty;

		private string _pay_method = string.Empty;

		private string _pay_time = string.Empty;

		private string _send_time = string.Empty;

		/// <summary>
		/// User_Id is a string here, unlike the int User_Id on Client and the int UserID on the
		/// address-book classes, so matching a contract to those records needs a conversion.
		/// </summary>
		private string _user_id = string.Empty;

		private string _user_name = string.Empty;

		public int Cl_ContractId
		{
			get
			{
				return _cl_contractid;
			}
			set
			{
				_cl_contractid = value;
			}
		}

		public decimal Client_Money
		{
			get
			{
				return _client_money;
			}
			set
			{
				_client_money = value;
			}
		}

		public string Client_Name
		{
			get
			{
				return _client_name;
			}
			set
			{
				_client_name = value;
			}
		}

		public string Contact_Mobile
		{
			get
			{
				return _contact_mobile;
			}
			set
			{
				_contact_mobile = value;
			}
		}

		public string Contact_Name
		{
			get
			{
				return _contact_name;
			}
			set
			{
				_contact_name = value;
			}
		}

		public string Contact_Tel
		{
			get
			{
				return _contact_tel;
			}
			set
			{
				_contact_tel = value;
			}
		}

		public string Contract_Num
		{
			get
			{
				return _contract_num;
			}
			set
			{
				_contract_num = value;
			}
		}

		public string Contract_Remark
		{
			get
			{
				return _contract_remark;
			}
			set
			{
				_contract_remark = value;
			}
		}

		public string Contract_State
		{
			get
			{
				return _contract_state;
			}
			set
			{
				_contract_state = value;
			}
		}

		public int Control_ID
		{
			get
			{
				return _control_id;
			}
			set
			{
				_control_id = value;
			}
		}

		public string Control_People
		{
			get
			{
				return _control_people;
			}
			set
			{
				_control_people = value;
			}
		}

		public string Exp1
		{
			get
			{
				return _exp1;
			}
			set
			{
				_exp1 = value;
			}
		}

		public string Exp10
		{
			get
			{
				return _exp10;
			}
			set
			{
				_exp10 = value;
			}
		}

		public string Exp11
		{
			get
			{
				return _exp11;
			}
			set
			{
				_exp11 = value;
			}
		}

		public string Exp12
		{
			get
			{
				return _exp12;
			}
			set
			{
				_exp12 = value;
			}
		}

		public string Exp13
		{
			get
			{
				return _exp13;
			}
			set
			{
				_exp13 = value;
			}
		}

		public string Exp14
		{
			get
			{
				return _exp14;
			}
			set
			{
				_exp14 = value;
			}
		}

		public string Exp15
		{
			get
			{
				return _exp15;
			}
			set
			{
				_exp15 = value;
			}
		}

		public string Exp2
		{
			get
			{
				return _exp2;
			}
			set
			{
				_exp2 = value;
			}
		}

		public string Exp3
		{
			get
			{
				return _exp3;
			}
			set
			{
				_exp3 = value;
			}
		}

		public string Exp4
		{
			get
			{
				return _exp4;
			}
			set
			{
				_exp4 = value;
			}
		}

		public string Exp5
		{
			get
			{
				return _exp5;
			}
			set
			{
				_exp5 = value;
			}
		}

		public DateTime Exp6
		{
			get
			{
				return _exp6;
			}
			set
			{
				_exp6 = value;
			}
		}

		public string Exp7
		{
			get
			{
				return _exp7;
			}
			set
			{
				_exp7 = value;
			}
		}

		public int Exp8
		{
			get
			{
				return _exp8;
			}
			set
			{
				_exp8 = value;
			}
		}

		public string Exp9
		{
			get
			{
				return _exp9;
			}
			set
			{
				_exp9 = value;
			}
		}

		public int Is_Bill
		{
			get
			{
				return _is_bill;
			}
			set
			{
				_is_bill = value;
			}
		}

		public string My_ComName
		{
			get
			{
				return _my_comname;
			}
			set
			{
				_my_comname = value;
			}
		}

		public string My_Contact
		{
			get
			{
				return _my_contact;
			}
			set
			{
				_my_contact = value;
			}
		}

		public string My_ContactMobile
		{
			get
			{
				return _my_contactmobile;
			}
			set
			{
				_my_contactmobile = value;
			}
		}

		public string My_ContactTel
		{
			get
			{
				return _my_contacttel;
			}
			set
			{
				_my_contacttel = value;
			}
		}

		public decimal My_Money
		{
			get
			{
				return _my_money;
			}
			set
			{
				_my_money = value;
			}
		}

		public string Pay_Method
		{
			get
			{
				return _pay_method;
			}
			set
			{
				_pay_method = value;
			}
		}

		public string Pay_Time
		{
			get
			{
				return _pay_time;
			}
			set
			{
				_pay_time = value;
			}
		}

		public decimal Product_TotalPrice
		{
			get
			{
				return _product_totalprice;
			}
			set
			{
				_product_totalprice = value;
			}
		}

		public string Send_time
		{
			get
			{
				return _send_time;
			}
			set
			{
				_send_time = value;
			}
		}

		public DateTime Tracd_Time
		{
			get
			{
				return _tracd_time;
			}
			set
			{
				_tracd_time = value;
			}
		}

		public string User_Id
		{
			get
			{
				return _user_id;
			}
			set
			{
				_user_id = value;
			}
		}

		public string User_Name
		{
			get
			{
				return _user_name;
			}
			set
			{
				_user_name = value;
			}
		}

		/// <summary>
		/// Starts every decimal at 0m, both DateTime fields at DateTime.MinValue and every string
		/// at string.Empty.
		/// </summary>
		public Cl_Contract()
		{
		}

		/// <summary>
		/// Parameters are ordered as their names sort as text, which puts exp10 through exp15
		/// between exp1 and exp2; a call that lists Exp values in numeric order stores them in the
		/// wrong slots, and because most are strings the compiler cannot catch it. Only Exp6's
		/// DateTime and Exp8's int break the run of strings.
		/// </summary>
		public Cl_Contract(int cl_ContractId, decimal client_Money, string client_Name, string contact_Mobile, string contact_Name, string contact_Tel, string contract_Num, string contract_Remark, string contract_State, int control_ID, string control_People, string exp1, string exp10, string exp11, string exp12, string exp13, string exp14, string exp15, string exp2, string exp3, string exp4, string exp5, DateTime exp6, string exp7, int exp8, string exp9, int is_Bill, string my_ComName, string my_Contact, string my_ContactMobile, string my_ContactTel, decimal my_Money, string pay_Method, string pay_Time, decimal product_TotalPrice, string send_time, DateTime tracd_Time, string user_Id, string user_Name)
		{
			_cl_contractid = cl_ContractId;
			_client_money = client_Money;
			_client_name = client_Name;
			_contact_mobile = contact_Mobile;
			_contact_name = contact_Name;
			_contact_tel = contact_Tel;
			_contract_num = contract_Num;
			_contract_remark = contract_Remark;
			_contract_state = contract_State;
			_control_id = control_ID;
			_control_people = control_People;
			_exp1 = exp1;
			_exp10 = exp10;
			_exp11 = exp11;
			_exp12 = exp12;
			_exp13 = exp13;
			_exp14 = exp14;
			_exp15 = exp15;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
			_exp9 = exp9;
			_is_bill = is_Bill;
			_my_comname = my_ComName;
			_my_contact = my_Contact;
			_my_contactmobile = my_ContactMobile;
			_my_contacttel = my_ContactTel;
			_my_money = my_Money;
			_pay_method = pay_Method;
			_pay_time = pay_Time;
			_product_totalprice = product_TotalPrice;
			_send_time = send_time;
			_tracd_time = tracd_Time;
			_user_id = user_Id;
			_user_name = user_Name;
		}
	}
}
