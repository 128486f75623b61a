/*
 * Holds one Lead_Contract record: a record id, a contract type name, the lead user's id and name,
 * a lead time and a restore time, a check flag and a check state, the checker's name, time and id,
 * a count, a remark, and eight extra slots. Every extra slot here, Exp1 to Exp8, is a string,
 * unlike the neighbouring models whose last slots are ints. Values arrive through a 21-argument
 * constructor or through setters and are stored untouched. The class keeps no rule linking the
 * check fields to each other.
 */
using System;

namespace GarsaNix.Model {
    //Model_Lead_Contract:实体类

    [Serializable]
    public class Model_Lead_Contract {
        private int _lead_id;
        private string _contract_typename;
        private int _lead_userid;
        private string _lead_username;
        /// <summary>
        /// Lead_DataTime and Restore_DataTime are both non-nullable, so an unset one reads
        /// DateTime.MinValue rather than null. Callers that need a "not yet" state must test for
        /// that value.
        /// </summary>
        private DateTime _lead_datatime;
        private DateTime _restore_datatime;
        /// <summary>
        /// IsCheck and Check_State are free text rather than bool or enum, so any value is
        /// accepted, including null or an unexpected spelling. Comparisons against them must match
        /// the exact string.
        /// </summary>
        private string _ischeck;
        private string _check_state;
        private string _check_people;
        private DateTime _check_data;
        /// <summary>
        /// Check_UserId and Check_People are separate fields; setting one leaves the other as it
        /// was.
        /// </summary>
        private int _check_userid;
        /// <summary>
        /// Lead_Num is an int with no range check, so zero or negative counts are stored as given.
        /// </summary>
        private int _lead_num;
        private string _lead_remark;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;
        private string _exp6;
        private string _exp7;
        private string _exp8;

        public Model_Lead_Contract() {

        }

        /// <summary>
        /// Takes 21 positional arguments. Runs of strings (isCheck, check_State, check_People) and
        /// of DateTimes (lead_DataTime, restore_DataTime) can be swapped without a compile error;
        /// note that the restore time is the sixth argument.
        /// </summary>
        public Model_Lead_Contract(int lead_Id, string contract_TypeName, int lead_UserId, string lead_UserName, DateTime lead_DataTime, DateTime restore_DataTime, string isCheck, string check_State, string check_People, DateTime check_Data, int check_UserId, int lead_Num, string lead_Remark, string exp1, string exp2, string exp3, string exp4, string exp5, string exp6, string exp7, string exp8) {
            _lead_id = lead_Id;
            _contract_typename = contract_TypeName;
            _lead_userid = lead_UserId;
            _lead_username = lead_UserName;
            _lead_datatime = lead_DataTime;
            _restore_datatime = restore_DataTime;
            _ischeck = isCheck;
            _check_state = check_State;
            _check_people = check_People;
            _check_data = check_Data;
            _check_userid = check_UserId;
            _lead_num = lead_Num;
            _lead_remark = lead_Remark;
            _exp1 = exp1;
            _exp2 = exp2;
            _exp3 = exp3;
            _exp4 = exp4;
            _exp5 = exp5;
            _exp6 = exp6;
            _exp7 = exp7;
            _exp8 = exp8;

        }

        public int Lead_Id {
            set { _lead_id = value; }
            get { return _lead_id; }
        }
        public string Contract_TypeName {
            set { _contract_typename = value; }
            get { return _contract_typename; }
        }
        public int Lead_UserId {
            set { _lead_userid = value; }
            get { return _lead_userid; }
        }
        public string Lead_UserName {
            set { _lead_username = value; }
            get { return _lead_username; }
        }
        public DateTime Lead_DataTime {
            set { _lead_datatime = value; }
            get { return _lead_datatime; }
        }
        public DateTime Restore_DataTime {
            set { _restore_datatime = value; }
            get { return _restore_datatime; }
        }
        public string IsCheck {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        public string Check_State {
            set { _check_state = value; }
            get { return _check_state; }
        }
        public string Check_People {
            set { _check_people = value; }
            get { return _check_people; }
        }
        public DateTime Check_Data {
            set { _check_data = value; }
            get { return _check_data; }
        }
        public int Check_UserId {
            set { _check_userid = value; }
            get { return _check_userid; }
        }
        public int Lead_Num {
            set { _lead_num = value; }
            get { return _lead_num; }
        }
        public string Lead_Remark {
            set { _lead_remark = value; }
            get { return _lead_remark; }
        }
        public string Exp1 {
            set { _exp1 = value; }
            get { return _exp1; }
        }
        public string Exp2 {
            set { _exp2 = value; }
            get { return _exp2; }
        }
        public string Exp3 {
            set { _exp3 = value; }
            get { return _exp3; }
        }
        public string Exp4 {
            set { _exp4 = value; }
            get { return _exp4; }
        }
        public string Exp5 {
            set { _exp5 = value; }
            get { return _exp5; }
        }
        public string Exp6 {
            set { _exp6 = value; }
            get { return _exp6; }
        }
        public string Exp7 {
            set { _exp7 = value; }
            get { return _exp7; }
        }
        public string Exp8 {
            set { _exp8 = value; }
            get { return _exp8; }
        }
    }
}
