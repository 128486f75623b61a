/*
 * Describes one kind of client tracking entry as private fields behind get/set properties with no
 * checks. It holds an int id, a name and a remark, plus the same five string and three int exp
 * slots the other models carry. It can be built empty or through the 11-argument constructor, and
 * [Serializable] lets formatters copy its private fields.
 */
using System;

namespace GarsaNix.Model
{
    [Serializable]
    public class Model_Client_TrackType
    {
        private int clientTrackTypeId;
        private string trackTypeName;
        private string trackTypeRemark;
        private string exp1Value;
        private string exp2Value;
        private string exp3Value;
        private string exp4Value;
        private string exp5Value;
        private int exp6Value;
        private int exp7Value;
        private int exp8Value;
        /// <summary>
        /// Leaves the id and exp ints at 0 and every string null.
        /// </summary>
        public Model_Client_TrackType() { }

        /// <summary>
        /// trackType_Name comes before trackType_Remark; both are strings, so passing them in the
        /// other order compiles and swaps them.
        /// </summary>
        public Model_Client_TrackType(int client_TrackTypeID, string trackType_Name, string trackType_Remark, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
        {
            clientTrackTypeId = client_TrackTypeID;
            trackTypeName = trackType_Name;
            trackTypeRemark = trackType_Remark;
            exp1Value = exp1;
            exp2Value = exp2;
            exp3Value = exp3;
            exp4Value = exp4;
            exp5Value = exp5;
            exp6Value = exp6;
            exp7Value = exp7;
            exp8Value = exp8;
        }

        /// <summary>
        /// Model_Client_Track refers to a type by its name string, not by this id, so changing the
        /// id does not reach those entries.
        /// </summary>
        public int Client_TrackTypeID
        {
            get { return clientTrackTypeId; }
            set { clientTrackTypeId = value; }
        }
        public string TrackType_Name
        {
            get { return trackTypeName; }
            set { trackTypeName = value; }
        }
        public string TrackType_Remark
        {
            get { return trackTypeRemark; }
            set { trackTypeRemark = value; }
        }
        public string Exp1
        {
            get { return exp1Value; }
            set { exp1Value = value; }
        }
        public string Exp2
        {
            get { return exp2Value; }
            set { exp2Value = value; }
        }
        public string Exp3
        {
            get { return exp3Value; }
            set { exp3Value = value; }
        }
        public string Exp4
        {
            get { return exp4Value; }
            set { exp4Value = value; }
        }
        public string Exp5
        {
            get { return exp5Value; }
            set { exp5Value = value; }
        }
        public int Exp6
        {
            get { return exp6Value; }
            set { exp6Value = value; }
        }
        public int Exp7
        {
            get { return exp7Value; }
            set { exp7Value = value; }
        }
        public int Exp8
        {
            get { return exp8Value; }
            set { exp8Value = value; }
        }
    }
}
