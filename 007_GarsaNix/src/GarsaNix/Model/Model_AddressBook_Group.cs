/*
 * Holds one address-book group row: a GroupID, the GroupName and a UserID, plus five string and
 * three int Exp values, each behind a read-write property with no checks. Unlike the CRM models,
 * the string fields here have no initializer and start as null. Readers must therefore handle a
 * null GroupName and null Exp strings on an object built with the parameterless constructor.
 */
using System;

namespace GarsaNix.Model
{
    /// <summary>
    /// Model_AddressBook_Group:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Model_AddressBook_Group
    {
        #region Model
        private int _groupid;
        private int _userid;
        private int _exp6;
        private int _exp7;
        private int _exp8;
        private string _groupname;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;

        /// <summary>
        /// Leaves ints at 0 and strings at null.
        /// </summary>
        public Model_AddressBook_Group()
        { }
        /// <summary>
        /// Arguments follow the field order. groupName and the exp strings are stored as given,
        /// null included, and the ids are not checked against any range.
        /// </summary>
        public Model_AddressBook_Group(int groupID,string groupName,int userID,string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8)
        {
            this._groupid = groupID;
            this._groupname = groupName;
            this._userid = userID;
            this._exp1 = exp1;
            this._exp2 = exp2;
            this._exp3 = exp3;
            this._exp4 = exp4;
            this._exp5 = exp5;
            this._exp6 = exp6;
            this._exp7 = exp7;
            this._exp8 = exp8;
        }
        public int GroupID
        {
            set { _groupid = value; }
            get { return _groupid; }
        }
        public string GroupName
        {
            set { _groupname = value; }
            get { return _groupname; }
        }
        public int UserID
        {
            set { _userid = value; }
            get { return _userid; }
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
