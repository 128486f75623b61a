/*
 * Carries one address-book entry: its AddressBookID, a UserID and GroupID, personal and contact
 * fields, a CreateTime and eight Exp values. It is a serializable holder whose properties read and
 * write their fields directly. GroupID is a bare int, so nothing here ties an entry to an existing
 * Model_AddressBook_Group. Strings start as null, ints at 0 and the two DateTime fields at
 * DateTime.MinValue.
 */
using System;

namespace GarsaNix.Model
{
    /// <summary>
    /// Model_AddressBook_Main:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Model_AddressBook_Main
    {
        #region Model
        private int _addressbookid;
        private int _userid;
        private int _groupid;
        /// <summary>
        /// Sex is stored as an int, and no set of allowed values is defined here, so any integer is
        /// accepted.
        /// </summary>
        private int _sex;
        private int _exp6;
        private int _exp7;
        private int _exp8;
        /// <summary>
        /// BirthDay and CreateTime are non-nullable, so an unknown birthday cannot be null. A
        /// default object reports DateTime.MinValue, and callers who must tell an unknown date from
        /// a real one need to test for that value.
        /// </summary>
        private DateTime _birthday;
        private DateTime _createtime;
        /// <summary>
        /// String fields have no initializer and read as null until assigned, unlike the
        /// string.Empty defaults in the CRM models.
        /// </summary>
        private string _name;
        private string _company;
        private string _duty;
        private string _email;
        private string _mobiletel;
        private string _address;
        private string _remark;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;

        public Model_AddressBook_Main()
        { }
        /// <summary>
        /// The parameter order differs from the field declarations: name comes before sex and
        /// birthDay, and createTime is thirteenth, after remark. Long runs of strings, company
        /// through remark and exp1 to exp5, let a swapped argument compile unnoticed.
        /// </summary>
        public Model_AddressBook_Main(int addressBookID,int userID,int groupID,string name,int sex,System.DateTime birthDay,string company,string duty,string email,string mobileTel,string address,string remark,System.DateTime createTime,string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8)
        {
            this._addressbookid = addressBookID;
            this._userid = userID;
            this._groupid = groupID;
            this._name = name;
            this._sex = sex;
            this._birthday = birthDay;
            this._company = company;
            this._duty = duty;
            this._email = email;
            this._mobiletel = mobileTel;
            this._address = address;
            this._remark = remark;
            this._createtime = createTime;
            this._exp1 = exp1;
            this._exp2 = exp2;
            this._exp3 = exp3;
            this._exp4 = exp4;
            this._exp5 = exp5;
            this._exp6 = exp6;
            this._exp7 = exp7;
            this._exp8 = exp8;
        }
        public int AddressBookID
        {
            set { _addressbookid = value; }
            get { return _addressbookid; }
        }
        public int UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public int GroupID
        {
            set { _groupid = value; }
            get { return _groupid; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public int Sex
        {
            set { _sex = value; }
            get { return _sex; }
        }
        public DateTime BirthDay
        {
            set { _birthday = value; }
            get { return _birthday; }
        }
        public string Company
        {
            set { _company = value; }
            get { return _company; }
        }
        public string Duty
        {
            set { _duty = value; }
            get { return _duty; }
        }
        public string Email
        {
            set { _email = value; }
            get { return _email; }
        }
        /// <summary>
        /// MobileTel and Email accept any string, and no format check happens on set.
        /// </summary>
        public string MobileTel
        {
            set { _mobiletel = value; }
            get { return _mobiletel; }
        }
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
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
        public int Exp6
        {
            set { _exp6 = value; }
            get { return _exp6; }
        }
        public int Exp7
        {
            set { _exp7 = value; }
            get { return _exp7; }
        }
        public int Exp8
        {
            set { _exp8 = value; }
            get { return _exp8; }
        }
        #endregion Model

    }
}
