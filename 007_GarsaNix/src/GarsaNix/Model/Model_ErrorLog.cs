/*
 * Holds one logged error as six values: an integer id; the path, function name, message text and
 * stack text as strings; and the time it was recorded. Like the other model types, it is filled by
 * the full constructor or by setters and keeps whatever it is given, including null strings.
 */
using System;

namespace GarsaNix.Model {
    [Serializable]
    public class Model_ErrorLog {
        private int _errorid;
        private string _errorpath;
        private string _errorfunction;
        private string _errorinfo;
        private string _errorstack;
        /// <summary>
        /// Stays DateTime.MinValue unless it is set, since nothing in this class stamps the current
        /// time.
        /// </summary>
        private DateTime _errordate;
        public Model_ErrorLog() {

        }
        public Model_ErrorLog(int errorID, string errorPath, string errorFunction, string errorInfo, string errorStack, DateTime errorDate) {
            _errorid = errorID;
            _errorpath = errorPath;
            _errorfunction = errorFunction;
            _errorinfo = errorInfo;
            _errorstack = errorStack;
            _errordate = errorDate;
        }
        public int ErrorID {
            set { _errorid = value; }
            get { return _errorid; }
        }
        public string ErrorPath {
            set { _errorpath = value; }
            get { return _errorpath; }
        }
        public string ErrorFunction {
            set { _errorfunction = value; }
            get { return _errorfunction; }
        }
        public string ErrorInfo {
            set { _errorinfo = value; }
            get { return _errorinfo; }
        }
        public string ErrorStack {
            set { _errorstack = value; }
            get { return _errorstack; }
        }
        public DateTime ErrorDate {
            set { _errordate = value; }
            get { return _errordate; }
        }
    }
}
