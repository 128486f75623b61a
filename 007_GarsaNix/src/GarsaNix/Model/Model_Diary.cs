/*
 * Holds one diary record as a serializable value holder: a numeric id, a user id, a type name, a
 * date, the text content, and eight extra slots named Exp1 to Exp8 (five strings, then three
 * ints). Data enters either through the full constructor, which copies each argument into its
 * field in order, or through the parameterless constructor followed by property setters. No member
 * validates, trims or links values.
 */
using System;

namespace GarsaNix.Model {
    //Model_Diary:实体类

    [Serializable]
    public class Model_Diary {
        /// <summary>
        /// [Serializable] serialization captures these backing fields by field name, so renaming
        /// one changes the serialized shape even though the public property names stay the same.
        /// </summary>
        private int _diaryid;
        private int _userid;
        private string _typename;
        /// <summary>
        /// When the parameterless constructor is used and DiaryDate is never set, this stays at
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime _diarydate;
        private string _content;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;
        private int _exp6;
        private int _exp7;
        private int _exp8;

        /// <summary>
        /// Leaves the ints at 0, the strings null and the date at DateTime.MinValue, so callers
        /// fill the record through the setters.
        /// </summary>
        public Model_Diary() {

        }

        /// <summary>
        /// The arguments are positional, and adjacent ones share a type (exp1 to exp5 are all
        /// string, exp6 to exp8 all int), so swapping two of them still compiles and stores the
        /// values in the wrong slots.
        /// </summary>
        public Model_Diary(int diaryID, int userID, string typeName, DateTime diaryDate, string content, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8) {
            _diaryid = diaryID;
            _userid = userID;
            _typename = typeName;
            _diarydate = diaryDate;
            _content = content;
            _exp1 = exp1;
            _exp2 = exp2;
            _exp3 = exp3;
            _exp4 = exp4;
            _exp5 = exp5;
            _exp6 = exp6;
            _exp7 = exp7;
            _exp8 = exp8;

        }

        public int DiaryID {
            set { _diaryid = value; }
            get { return _diaryid; }
        }
        public int UserID {
            set { _userid = value; }
            get { return _userid; }
        }
        public string TypeName {
            set { _typename = value; }
            get { return _typename; }
        }
        public DateTime DiaryDate {
            set { _diarydate = value; }
            get { return _diarydate; }
        }
        public string Content {
            set { _content = value; }
            get { return _content; }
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
        public int Exp6 {
            set { _exp6 = value; }
            get { return _exp6; }
        }
        public int Exp7 {
            set { _exp7 = value; }
            get { return _exp7; }
        }
        public int Exp8 {
            set { _exp8 = value; }
            get { return _exp8; }
        }
    }
}
