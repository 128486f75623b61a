/*
 * Holds one summary row: an id, a decimal Finnace_in, a decimal Finnace_out, a third decimal named
 * Finnace_Outin, a date, and seven extra slots, Exp1 to Exp4 as strings and Exp5 to Exp7 as ints.
 * The three decimals are independent fields, and nothing in the class derives one from the others.
 * Any relation that callers expect between them is theirs to maintain.
 */
using System;

namespace GarsaNix.Model {
    //Model_Finnace_analysis:实体类

    [Serializable]
    public class Model_Finnace_analysis {
        private int _finance_id;
        private decimal _finnace_in;
        private decimal _finnace_out;
        /// <summary>
        /// A plain stored value: even after Finnace_in is set to 500.00m and Finnace_out to
        /// 200.00m, this reads whatever was last assigned to it, or 0 if nothing was.
        /// </summary>
        private decimal _finnace_outin;
        private DateTime _finnace_date;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        /// <summary>
        /// The integer slots start at Exp5 here, one earlier than in most neighbouring models, and
        /// there is no Exp8.
        /// </summary>
        private int _exp5;
        private int _exp6;
        private int _exp7;

        public Model_Finnace_analysis() {

        }

        /// <summary>
        /// finnace_in and finnace_out are adjacent decimal parameters, so swapping them compiles
        /// and silently reverses the two totals.
        /// </summary>
        public Model_Finnace_analysis(int finance_Id, decimal finnace_in, decimal finnace_out, decimal finnace_Outin, DateTime finnace_Date, string exp1, string exp2, string exp3, string exp4, int exp5, int exp6, int exp7) {
            _finance_id = finance_Id;
            _finnace_in = finnace_in;
            _finnace_out = finnace_out;
            _finnace_outin = finnace_Outin;
            _finnace_date = finnace_Date;
            _exp1 = exp1;
            _exp2 = exp2;
            _exp3 = exp3;
            _exp4 = exp4;
            _exp5 = exp5;
            _exp6 = exp6;
            _exp7 = exp7;

        }
        public int Finance_Id {
            set { _finance_id = value; }
            get { return _finance_id; }
        }
        public decimal Finnace_in {
            set { _finnace_in = value; }
            get { return _finnace_in; }
        }
        public decimal Finnace_out {
            set { _finnace_out = value; }
            get { return _finnace_out; }
        }
        public decimal Finnace_Outin {
            set { _finnace_outin = value; }
            get { return _finnace_outin; }
        }
        public DateTime Finnace_Date {
            set { _finnace_date = value; }
            get { return _finnace_date; }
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
        public int Exp5 {
            set { _exp5 = value; }
            get { return _exp5; }
        }
        public int Exp6 {
            set { _exp6 = value; }
            get { return _exp6; }
        }
        public int Exp7 {
            set { _exp7 = value; }
            get { return _exp7; }
        }
    }
}
