/*
 * Carries one row of system parameters as a serializable holder, with a private field behind each
 * read-write property and no logic of its own. The five Sys_ date and point values are kept as
 * strings, not DateTime, so any parsing or format rule lives with whoever reads them. Exp9 and
 * Exp10 are the only DateTime members, and Exp11 and Exp12 are the only int members besides
 * Sys_ID. String fields default to string.Empty, ints to 0 and the two DateTime fields to
 * DateTime.MinValue.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// Model_Sys_Par:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Sys_Par
    {
        #region Model
        private int _sys_id;
        private int _exp11;
        private int _exp12;
        private string _sys_conwake_date = string.Empty;
        private string _sys_cp_date = string.Empty;
        private string _sys_cw_point = string.Empty;
        private string _sys_cwake_date = string.Empty;
        private string _exp1 = string.Empty;
        private string _exp2 = string.Empty;
        private string _exp3 = string.Empty;
        private string _exp4 = string.Empty;
        private string _exp5 = string.Empty;
        private string _exp6= string.Empty;
        private string _exp7 = string.Empty;
        private string _exp8 = string.Empty;
        private string _sys_cl_date = string.Empty;
        /// <summary>
        /// Exp10 and Exp9 have no initializer, so an object built with the parameterless
        /// constructor reports DateTime.MinValue for both until they are set.
        /// </summary>
        private DateTime _exp10;
        private DateTime _exp9;

        /// <summary>
        /// Relies on the field initializers above and sets nothing else.
        /// </summary>
        public Sys_Par()
        { }
        /// <summary>
        /// Parameters follow the alphabetical order of their names as text, so exp10, exp11 and
        /// exp12 sit between exp1 and exp2, and sys_ID comes last. A caller who matches arguments
        /// to fields by numeric suffix will misplace values, and the compiler will not catch it
        /// because many neighbouring parameters share a type. A null string argument overwrites the
        /// string.Empty default.
        /// </summary>
        public Sys_Par(string exp1,System.DateTime exp10,int exp11,int exp12,string exp2,string exp3,string exp4,string exp5,string exp6,string exp7,string exp8,System.DateTime exp9,string sys_CL_Date,string sys_ConWake_Date,string sys_Cp_Date,string sys_CW_Point,string sys_CWake_Date,int sys_ID)
        {
            this._exp1 = exp1;
            this._exp10 = exp10;
            this._exp11 = exp11;
            this._exp12 = exp12;
            this._exp2 = exp2;
            this._exp3 = exp3;
            this._exp4 = exp4;
            this._exp5 = exp5;
            this._exp6 = exp6;
            this._exp7 = exp7;
            this._exp8 = exp8;
            this._exp9 = exp9;
            this._sys_cl_date = sys_CL_Date;
            this._sys_conwake_date = sys_ConWake_Date;
            this._sys_cp_date = sys_Cp_Date;
            this._sys_cw_point = sys_CW_Point;
            this._sys_cwake_date = sys_CWake_Date;
            this._sys_id = sys_ID;
        }
        public string Exp1
        {
            set { _exp1 = value; }
            get { return _exp1; }
        }
        public DateTime Exp10
        {
            set { _exp10 = value; }
            get { return _exp10; }
        }
        public int Exp11
        {
            set { _exp11 = value; }
            get { return _exp11; }
        }
        public int Exp12
        {
            set { _exp12 = value; }
            get { return _exp12; }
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
        public DateTime Exp9
        {
            set { _exp9 = value; }
            get { return _exp9; }
        }
        /// <summary>
        /// Sys_CL_Date, like the other Sys_ date properties, is a string, so nothing here
        /// guarantees a parseable date. A fresh object holds an empty string.
        /// </summary>
        public string Sys_CL_Date
        {
            set { _sys_cl_date = value; }
            get { return _sys_cl_date; }
        }
        public string Sys_ConWake_Date
        {
            set { _sys_conwake_date = value; }
            get { return _sys_conwake_date; }
        }
        public string Sys_Cp_Date
        {
            set { _sys_cp_date = value; }
            get { return _sys_cp_date; }
        }
        public string Sys_CW_Point
        {
            set { _sys_cw_point = value; }
            get { return _sys_cw_point; }
        }
        public string Sys_CWake_Date
        {
            set { _sys_cwake_date = value; }
            get { return _sys_cwake_date; }
        }
        /// <summary>
        /// Sys_ID is a plain int with no uniqueness or range check, and a fresh object reports 0.
        /// </summary>
        public int Sys_ID
        {
            set { _sys_id = value; }
            get { return _sys_id; }
        }
        #endregion Model

    }
}
