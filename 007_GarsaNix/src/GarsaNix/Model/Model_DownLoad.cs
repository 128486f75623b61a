/*
 * Carries one download entry: an integer id, a file name, a download path and eight extra slots,
 * Exp1 to Exp5 as strings and Exp6 to Exp8 as ints. The object is filled either all at once by the
 * full constructor or field by field through the setters. It does no checking of its own, so an
 * empty or null FileName or DownPath is kept as given.
 */
using System;

namespace GarsaNix.Model {
    //Model_DownLoad:实体类

    [Serializable]
    public class Model_DownLoad {
        private int _downid;
        /// <summary>
        /// FileName and DownPath are held as two unrelated strings; nothing here joins them or
        /// checks that one fits the other.
        /// </summary>
        private string _filename;
        private string _downpath;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;
        private int _exp6;
        private int _exp7;
        private int _exp8;

        public Model_DownLoad() {

        }

        /// <summary>
        /// Copies each argument straight into its field. Because fileName and downPath are adjacent
        /// strings, passing them in swapped order compiles and is kept without complaint.
        /// </summary>
        public Model_DownLoad(int downID, string fileName, string downPath, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8) {
            _downid = downID;
            _filename = fileName;
            _downpath = downPath;
            _exp1 = exp1;
            _exp2 = exp2;
            _exp3 = exp3;
            _exp4 = exp4;
            _exp5 = exp5;
            _exp6 = exp6;
            _exp7 = exp7;
            _exp8 = exp8;

        }

        public int DownID {
            set { _downid = value; }
            get { return _downid; }
        }
        public string FileName {
            set { _filename = value; }
            get { return _filename; }
        }
        public string DownPath {
            set { _downpath = value; }
            get { return _downpath; }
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
