/*
 * Carries one record with user fields (User_ID, User_Name), client fields (ClientID, ClientName),
 * ApplyDate, ApplyType, Reason, a CheckID, the Agr fields AgrDate, AgrState and AgrUser, and eight
 * Exp values. It is a serializable data holder: each property reads and writes one private field
 * directly, with no checks and no link between values. Nothing here keeps AgrState consistent with
 * AgrDate or AgrUser, or ClientName consistent with ClientID.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// Model_TranApply:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TranApply
    {
        #region Model
        private int _checkid;
        private int _clientid;
        private int _exp6;
        private int _exp7;
        private int _exp8;
        private int _userid;
        /// <summary>
        /// Both DateTime fields have no initializer, so until set they read as DateTime.MinValue
        /// rather than null. Code that treats an unset AgrDate as missing has to compare against
        /// that value.
        /// </summary>
        private DateTime _agrdate;
        private DateTime _applydate;
        /// <summary>
        /// All string fields start as string.Empty, so a default object returns no null from them
        /// unless null is assigned.
        /// </summary>
        private string _agrstate = string.Empty;
        private string _agruser = string.Empty;
        private string _applytype = string.Empty;
        private string _clientname = string.Empty;
        private string _exp1 = string.Empty;
        private string _exp2 = string.Empty;
        private string _exp3 = string.Empty;
        private string _exp4 = string.Empty;
        private string _exp5 = string.Empty;
        private string _reason = string.Empty;
        private string _username = string.Empty;

        /// <summary>
        /// Leaves ints at 0, strings at string.Empty and dates at DateTime.MinValue.
        /// </summary>
        public TranApply()
        { }
        /// <summary>
        /// Takes nineteen arguments in name order, not field order, and the last two, user_ID and
        /// user_Name, land in _userid and _username. Several runs of same-typed parameters allow a
        /// transposed call that compiles but stores values in the wrong fields: checkID and
        /// clientID, clientName through exp5, and exp6 to exp8.
        /// </summary>
        public TranApply(System.DateTime agrDate,string agrState,string agrUser,System.DateTime applyDate,string applyType,int checkID,int clientID,string clientName,string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8,string reason,int user_ID,string user_Name)
        {
            this._agrdate = agrDate;
            this._agrstate = agrState;
            this._agruser = agrUser;
            this._applydate = applyDate;
            this._applytype = applyType;
            this._checkid = checkID;
            this._clientid = clientID;
            this._clientname = clientName;
            this._exp1 = exp1;
            this._exp2 = exp2;
            this._exp3 = exp3;
            this._exp4 = exp4;
            this._exp5 = exp5;
            this._exp6 = exp6;
            this._exp7 = exp7;
            this._exp8 = exp8;
            this._reason = reason;
            this._userid = user_ID;
            this._username = user_Name;
        }
        public DateTime AgrDate
        {
            set { _agrdate = value; }
            get { return _agrdate; }
        }
        public string AgrState
        {
            set { _agrstate = value; }
            get { return _agrstate; }
        }
        public string AgrUser
        {
            set { _agruser = value; }
            get { return _agruser; }
        }
        public DateTime ApplyDate
        {
            set { _applydate = value; }
            get { return _applydate; }
        }
        public string ApplyType
        {
            set { _applytype = value; }
            get { return _applytype; }
        }
        public int CheckID
        {
            set { _checkid = value; }
            get { return _checkid; }
        }
        public int ClientID
        {
            set { _clientid = value; }
            get { return _clientid; }
        }
        public string ClientName
        {
            set { _clientname = value; }
            get { return _clientname; }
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
        public string Reason
        {
            set { _reason = value; }
            get { return _reason; }
        }
        /// <summary>
        /// User_ID and User_Name are independent, so setting one does not update the other.
        /// </summary>
        public int User_ID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string User_Name
        {
            set { _username = value; }
            get { return _username; }
        }


        #endregion Model

    }
}
