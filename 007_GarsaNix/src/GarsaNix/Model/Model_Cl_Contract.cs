/*
 * Carries one contract row as a serializable holder. It covers the contract number and state, the
 * client name and contacts, the My_ company and contact fields, payment and sending details, three
 * decimal amounts, a bill flag, the user and control fields, and fifteen Exp values. Each property
 * reads and writes its field with no checks, so relations between values, such as
 * Product_TotalPrice against Client_Money and My_Money, are up to the callers. Types are mixed:
 * Exp6 and Tracd_Time are DateTime; Exp8, Is_Bill, Control_ID and Cl_ContractId are int; the money
 * fields are decimal; everything else, including User_Id, Pay_Time and Send_time, is a string.
 */
using System;

namespace GarsaNix.Model
{
    /// <summary>
    /// Model_Cl_Contract:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Model_Cl_Contract
    {
        #region Model
        /// <summary>
        /// These two DateTime fields have no initializer and read as DateTime.MinValue until set.
        /// The other time values, Pay_Time and Send_time, are strings and default to null.
        /// </summary>
        private DateTime _exp6;
        private DateTime _tracd_time;

        #region 合同附加列
        /// <summary>
        /// Cl_ContractId and Control_ID are ints, but User_Id is declared below as a string, so
        /// comparing this user value with an int id needs a conversion on the caller's side.
        /// </summary>
        private int _cl_contractid;
        private int _control_id;
        private int _exp8;
        /// <summary>
        /// Is_Bill is an int rather than a bool. The class defines no meaning for its values and
        /// accepts any integer.
        /// </summary>
        private int _is_bill;
        private string _client_name;
        private string _contact_mobile;
        private string _contact_name;
        private string _contact_tel;
        private string _contract_num;
        private string _contract_remark;
        private string _contract_state;
        private string _control_people;
        private string _exp1;
        private string _exp9;
        private string _exp10;
        private string _exp11;
        private string _exp12;
        private string _exp13;
        private string _exp14;
        private string _exp15;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;
        private string _exp7;
        private string _my_comname;
        private string _my_contact;
        private string _my_contactmobile;
        private string _my_contacttel;
        private string _pay_method;
        private string _pay_time;
        private string _send_time;
        private string _user_id;
        private string _user_name;
        /// <summary>
        /// Money is held as decimal, which keeps base-10 amounts such as 0.10 exact, unlike double.
        /// A new object reports 0 for all three.
        /// </summary>
        private decimal _client_money;
        private decimal _my_money;
        private decimal _product_totalprice;

        #endregion

        /// <summary>
        /// Strings stay null, numbers 0 and dates DateTime.MinValue.
        /// </summary>
        public Model_Cl_Contract()
        { }

        /// <summary>
        /// Takes thirty-nine positional arguments in an order that differs from the field
        /// declarations: exp6 (DateTime) and exp8 (int) sit among the string exps, and exp9 to
        /// exp15 follow exp8. Long runs of same-typed parameters let a swapped pair compile and
        /// land in the wrong field. Examples are contract_Num through send_time and the three
        /// adjacent decimals client_Money, my_Money and product_TotalPrice.
        /// </summary>
        public Model_Cl_Contract(int cl_ContractId,string contract_Num,string client_Name,string contact_Name,string contact_Tel,string contact_Mobile,string my_ComName,string my_Contact,string my_ContactTel,string my_ContactMobile,string pay_Method,string send_time,decimal client_Money,decimal my_Money,decimal product_TotalPrice,int is_Bill,System.DateTime tracd_Time,string pay_Time,string contract_State,string user_Name,string user_Id,int control_ID,string control_People,string contract_Remark,string exp1,string exp2,string exp3,string exp4,string exp5,System.DateTime exp6,string exp7,int exp8,string exp9,string exp10,string exp11,string exp12,string exp13,string exp14,string exp15)
        {
            this._cl_contractid = cl_ContractId;
            this._contract_num = contract_Num;
            this._client_name = client_Name;
            this._contact_name = contact_Name;
            this._contact_tel = contact_Tel;
            this._contact_mobile = contact_Mobile;
            this._my_comname = my_ComName;
            this._my_contact = my_Contact;
            this._my_contacttel = my_ContactTel;
            this._my_contactmobile = my_ContactMobile;
            this._pay_method = pay_Method;
            this._send_time = send_time;
            this._client_money = client_Money;
            this._my_money = my_Money;
            this._product_totalprice = product_TotalPrice;
            this._is_bill = is_Bill;
            this._tracd_time = tracd_Time;
            this._pay_time = pay_Time;
            this._contract_state = contract_State;
            this._user_name = user_Name;
            this._user_id = user_Id;
            this._control_id = control_ID;
            this._control_people = control_People;
            this._contract_remark = contract_Remark;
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

        #region 合同附加列定义

        public int Cl_ContractId
        {
            set { _cl_contractid = value; }
            get { return _cl_contractid; }
        }
        public string Contract_Num
        {
            set { _contract_num = value; }
            get { return _contract_num; }
        }
        public string Client_Name
        {
            set { _client_name = value; }
            get { return _client_name; }
        }
        public string Contact_Name
        {
            set { _contact_name = value; }
            get { return _contact_name; }
        }
        public string Contact_Tel
        {
            set { _contact_tel = value; }
            get { return _contact_tel; }
        }
        public string Contact_Mobile
        {
            set { _contact_mobile = value; }
            get { return _contact_mobile; }
        }
        public string My_ComName
        {
            set { _my_comname = value; }
            get { return _my_comname; }
        }
        public string My_Contact
        {
            set { _my_contact = value; }
            get { return _my_contact; }
        }
        public string My_ContactTel
        {
            set { _my_contacttel = value; }
            get { return _my_contacttel; }
        }
        public string My_ContactMobile
        {
            set { _my_contactmobile = value; }
            get { return _my_contactmobile; }
        }
        public string Pay_Method
        {
            set { _pay_method = value; }
            get { return _pay_method; }
        }
        /// <summary>
        /// Send_time is text, not a DateTime, so it carries whatever format the caller supplied,
        /// and no parsing happens here.
        /// </summary>
        public string Send_time
        {
            set { _send_time = value; }
            get { return _send_time; }
        }
        /// <summary>
        /// Client_Money, My_Money and Product_TotalPrice are set independently, and assigning one
        /// does not recompute the others.
        /// </summary>
        public decimal Client_Money
        {
            set { _client_money = value; }
            get { return _client_money; }
        }
        public decimal My_Money
        {
            set { _my_money = value; }
            get { return _my_money; }
        }
        public decimal Product_TotalPrice
        {
            set { _product_totalprice = value; }
            get { return _product_totalprice; }
        }
        public int Is_Bill
        {
            set { _is_bill = value; }
            get { return _is_bill; }
        }
        /// <summary>
        /// Tracd_Time is the only named time field stored as DateTime; Pay_Time below stays a
        /// string.
        /// </summary>
        public DateTime Tracd_Time
        {
            set { _tracd_time = value; }
            get { return _tracd_time; }
        }
        public string Pay_Time
        {
            set { _pay_time = value; }
            get { return _pay_time; }
        }
        public string Contract_State
        {
            set { _contract_state = value; }
            get { return _contract_state; }
        }
        public string User_Name
        {
            set { _user_name = value; }
            get { return _user_name; }
        }
        /// <summary>
        /// User_Id is a string while Control_ID is an int, so an unset User_Id is null, not 0.
        /// </summary>
        public string User_Id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
        public int Control_ID
        {
            set { _control_id = value; }
            get { return _control_id; }
        }
        public string Control_People
        {
            set { _control_people = value; }
            get { return _control_people; }
        }
        public string Contract_Remark
        {
            set { _contract_remark = value; }
            get { return _contract_remark; }
        }
        public string Exp1
        {
            set { _exp1 = value; }
            get { return _exp1; }
        }
        public string Exp2
        {
            set { _exp2 = value; }
            get { return _exp2; }
        }
        public string Exp3
        {
            set { _exp3 = value; }
            get { return _exp3; }
        }
        public string Exp4
        {
            set { _exp4 = value; }
            get { return _exp4; }
        }
        public string Exp5
        {
            set { _exp5 = value; }
            get { return _exp5; }
        }
        /// <summary>
        /// Exp6 is a DateTime and Exp8 an int, while every other Exp property is a string. Code
        /// that walks the Exp values by number must handle these two types.
        /// </summary>
        public DateTime Exp6
        {
            set { _exp6 = value; }
            get { return _exp6; }
        }
        public string Exp7
        {
            set { _exp7 = value; }
            get { return _exp7; }
        }
        public int Exp8
        {
            set { _exp8 = value; }
            get { return _exp8; }
        }

        /// <summary>
        /// Exp9 to Exp15 are declared after Exp8 and are all strings that default to null.
        /// </summary>
        public string Exp9
        {
            set { _exp9 = value; }
            get { return _exp9; }
        }
        public string Exp10
        {
            set { _exp10 = value; }
            get { return _exp10; }
        }
        public string Exp11
        {
            set { _exp11 = value; }
            get { return _exp11; }
        }
        public string Exp12
        {
            set { _exp12 = value; }
            get { return _exp12; }
        }
        public string Exp13
        {
            set { _exp13 = value; }
            get { return _exp13; }
        }
        public string Exp14
        {
            set { _exp14 = value; }
            get { return _exp14; }
        }
        public string Exp15
        {
            set { _exp15 = value; }
            get { return _exp15; }
        }



        #endregion

        #endregion Model

    }
}
