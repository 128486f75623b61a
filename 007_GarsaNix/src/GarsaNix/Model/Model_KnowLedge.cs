/*
 * Holds one knowledge entry: an integer id, a subject line, the body text, a date, and eight extra
 * slots (five strings, then three ints). It is a serializable value holder filled by the full
 * constructor or by setters, with no validation. Empty subjects, null content and an unset date of
 * DateTime.MinValue are all stored as given.
 */
using System;

namespace GarsaNix.Model {
    //Model_KnowLedge:实体类

    [Serializable]
    public class Model_KnowLedge {
        private int _knowledge_id;
        /// <summary>
        /// Subject and content are separate strings, and no length limit is enforced on either
        /// here.
        /// </summary>
        private string _knowledge_subject;
        private string _knowledge_content;
        private DateTime _knowledge_date;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;
        private int _exp6;
        private int _exp7;
        private int _exp8;

        public Model_KnowLedge() {

        }

        /// <summary>
        /// knowLedge_Subject and knowLedge_Content are adjacent strings, so passing them in reverse
        /// order compiles and stores the body as the subject.
        /// </summary>
        public Model_KnowLedge(int knowLedge_ID, string knowLedge_Subject, string knowLedge_Content, DateTime knowLedge_Date, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8) {
            _knowledge_id = knowLedge_ID;
            _knowledge_subject = knowLedge_Subject;
            _knowledge_content = knowLedge_Content;
            _knowledge_date = knowLedge_Date;
            _exp1 = exp1;
            _exp2 = exp2;
            _exp3 = exp3;
            _exp4 = exp4;
            _exp5 = exp5;
            _exp6 = exp6;
            _exp7 = exp7;
            _exp8 = exp8;

        }

        public int KnowLedge_ID {
            set { _knowledge_id = value; }
            get { return _knowledge_id; }
        }
        public string KnowLedge_Subject {
            set { _knowledge_subject = value; }
            get { return _knowledge_subject; }
        }
        public string KnowLedge_Content {
            set { _knowledge_content = value; }
            get { return _knowledge_content; }
        }
        /// <summary>
        /// The getter returns the stored DateTime unchanged, including its Kind, so no time-zone
        /// conversion happens in this class.
        /// </summary>
        public DateTime KnowLedge_Date {
            set { _knowledge_date = value; }
            get { return _knowledge_date; }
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
