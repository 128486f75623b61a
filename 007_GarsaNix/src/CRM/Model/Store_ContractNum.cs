/*
 * Holds one contract-number record as a plain serializable object. Each private field sits behind
 * a matching read-write property, and neither the constructors nor the setters check or change any
 * value. Every string field starts as string.Empty and both int fields start at 0. So an object
 * made with the parameterless constructor returns no null strings unless a caller assigns null
 * through a setter or the full constructor.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// Model_Store_ContractNum:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Store_ContractNum
    {
        /// <summary>
        /// Leaves every field at its initializer, so callers can fill the object one property at a
        /// time.
        /// </summary>
        public Store_ContractNum()
        { }
        #region Model
        private int _indexs;
        private int _lead_id;
        private string _contract_num = string.Empty;
        private string _exp1 = string.Empty;
        private string _exp2 = string.Empty;
        private string _exp3 = string.Empty;
        private string _exp4 = string.Empty;
        private string _exp5 = string.Empty;
        private string _exp6 = string.Empty;
        private string _exp7 = string.Empty;
        private string _exp8 = string.Empty;
        private string _ischeckin = string.Empty;
        private string _isrestore = string.Empty;

        /// <summary>
        /// Assigns all thirteen values by position, in an order that differs from the field order:
        /// contract_Num is first, indexs is tenth and lead_Id is last. Nine of the leading
        /// parameters are strings, so swapping two of them still compiles and silently stores the
        /// wrong value. A null argument replaces the string.Empty default.
        /// </summary>
        public Store_ContractNum(string contract_Num,string exp1,string exp2,string exp3,string exp4,string exp5,string exp6,string exp7,string exp8,int indexs,string isCheckIn,string isRestore,int lead_Id)
        {
            this._contract_num = contract_Num;
            this._exp1 = exp1;
            this._exp2 = exp2;
            this._exp3 = exp3;
            this._exp4 = exp4;
            this._exp5 = exp5;
            this._exp6 = exp6;
            this._exp7 = exp7;
            this._exp8 = exp8;
            this._indexs = indexs;
            this._ischeckin = isCheckIn;
            this._isrestore = isRestore;
            this._lead_id = lead_Id;
        }
        public string Contract_Num
        {
            set { _contract_num = value; }
            get { return _contract_num; }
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
        public string Exp6
        {
            set { _exp6 = value; }
            get { return _exp6; }
        }
        public string Exp7
        {
            set { _exp7 = value; }
            get { return _exp7; }
        }
        public string Exp8
        {
            set { _exp8 = value; }
            get { return _exp8; }
        }
        public int Indexs
        {
            set { _indexs = value; }
            get { return _indexs; }
        }
        public string IsCheckIn
        {
            set { _ischeckin = value; }
            get { return _ischeckin; }
        }
        public string IsRestore
        {
            set { _isrestore = value; }
            get { return _isrestore; }
        }
        public int Lead_Id
        {
            set { _lead_id = value; }
            get { return _lead_id; }
        }
        #endregion Model
    }
}
