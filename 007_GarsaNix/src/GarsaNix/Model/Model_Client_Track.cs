/*
 * Holds one tracking entry for a client as private fields behind plain get/set properties that
 * store and return values unchanged. The entry names its client and its contact twice, once by int
 * id and once by display name, and nothing here keeps each pair in step. It is built either empty
 * and filled through properties, or in one call through the 17-argument constructor.
 * [Serializable] lets formatters copy the private fields.
 */
using System;

namespace GarsaNix.Model
{
    [Serializable]
    public class Model_Client_Track
    {
        private int clientTrackId;
        private string clientTrackSubject;
        /// <summary>
        /// The type is held as its name text rather than as a Model_Client_TrackType id, so an
        /// instance keeps whatever name it was given even if that type's TrackType_Name later
        /// changes.
        /// </summary>
        private string clientTrackTypeName;
        /// <summary>
        /// This and contactId default to 0 under the empty constructor.
        /// </summary>
        private int clientId;
        private int contactId;
        private string clientName;
        private string contactName;
        private string clientTrackContent;
        /// <summary>
        /// Reads as DateTime.MinValue when it has not been set.
        /// </summary>
        private DateTime clientTrackDate;
        private string exp1Value;
        private string exp2Value;
        private string exp3Value;
        private string exp4Value;
        private string exp5Value;
        private int exp6Value;
        private int exp7Value;
        private int exp8Value;

        public Model_Client_Track() { }

        /// <summary>
        /// The order is id, subject, type name, client id, contact id, client name, contact name,
        /// content and date, then the exp slots. client_Id and contact_Id are adjacent ints, and
        /// client_Name and contact_Name are adjacent strings, so swapping either pair compiles and
        /// crosses the values.
        /// </summary>
        public Model_Client_Track(int client_TrackID, string client_TrackSubject, string client_TrackTypeName, int client_Id, int contact_Id, string client_Name, string contact_Name, string client_TrackContent, DateTime client_TrackDate, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
        {
            clientTrackId = client_TrackID;
            clientTrackSubject = client_TrackSubject;
            clientTrackTypeName = client_TrackTypeName;
            clientId = client_Id;
            contactId = contact_Id;
            clientName = client_Name;
            contactName = contact_Name;
            clientTrackContent = client_TrackContent;
            clientTrackDate = client_TrackDate;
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
        /// This property is spelled Client_TrackID with a capital ID, unlike the Client_Id and
        /// Contact_Id style used for the other ids.
        /// </summary>
        public int Client_TrackID
        {
            get { return clientTrackId; }
            set { clientTrackId = value; }
        }
        public string Client_TrackSubject
        {
            get { return clientTrackSubject; }
            set { clientTrackSubject = value; }
        }
        public string Client_TrackTypeName
        {
            get { return clientTrackTypeName; }
            set { clientTrackTypeName = value; }
        }
        public int Client_Id
        {
            get { return clientId; }
            set { clientId = value; }
        }
        public int Contact_Id
        {
            get { return contactId; }
            set { contactId = value; }
        }
        public string Client_Name
        {
            get { return clientName; }
            set { clientName = value; }
        }
        public string Contact_Name
        {
            get { return contactName; }
            set { contactName = value; }
        }
        public string Client_TrackContent
        {
            get { return clientTrackContent; }
            set { clientTrackContent = value; }
        }
        public DateTime Client_TrackDate
        {
            get { return clientTrackDate; }
            set { clientTrackDate = value; }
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
