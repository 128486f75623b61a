/*
 * Holds one bank row: Bank_Id, Bank_Type, Open_User, Bank_Card and Bank_Addr, plus five string and
 * three int Exp values. Every property writes and returns its private field unchanged, so whatever
 * text is assigned to Bank_Card is what is stored and returned. The class is marked Serializable,
 * so binary serialization writes every field as it is.
 */
using System;

namespace GarsaNix.Model
{
    /// <summary>
    /// Model_Bank:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Model_Bank
    {
        #region Model
        /// <summary>
        /// Bank_Id is the only int field apart from the Exp ones, and it defaults to 0.
        /// </summary>
        private int _bank_id;
        private int _exp6;
        private int _exp7;
        private int _exp8;
        /// <summary>
        /// String fields have no initializer and start as null.
        /// </summary>
        private string _bank_type;
        private string _open_user;
        private string _bank_card;
        private string _bank_addr;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;

        public Model_Bank()
        { }
        /// <summary>
        /// Arguments are stored as given, in the same order the properties are declared. The four
        /// leading strings are adjacent, so swapping, for example, open_User and bank_Card would
        /// still compile.
        /// </summary>
        public Model_Bank(int bank_Id,string bank_Type,string open_User,string bank_Card,string bank_Addr,string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8)
        {
            this._bank_id = bank_Id;
            this._bank_type = bank_Type;
            this._open_user = open_User;
            this._bank_card = bank_Card;
            this._bank_addr = bank_Addr;
            this._exp1 = exp1;
            this._exp2 = exp2;
            this._exp3 = exp3;
            this._exp4 = exp4;
            this._exp5 = exp5;
            this._exp6 = exp6;
            this._exp7 = exp7;
            this._exp8 = exp8;
        }
        public int Bank_Id
        {
            set { _bank_id = value; }
            get { return _bank_id; }
        }
        public string Bank_Type
        {
            set { _bank_type = value; }
            get { return _bank_type; }
        }
        public string Open_User
        {
            set { _open_user = value; }
            get { return _open_user; }
        }
        public string Bank_Card
        {
            set { _bank_card = value; }
            get { return _bank_card; }
        }
        public string Bank_Addr
        {
            set { _bank_addr = value; }
            get { return _bank_addr; }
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
