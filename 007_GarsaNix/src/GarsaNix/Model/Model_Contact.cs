/*
 * Holds one contact person who belongs to a client. It carries a name, phone numbers, sex,
 * department, duty, QQ, email, remark, home address, the owning client's int id and the shared exp
 * slots. Each value lives in a private field behind a get/set property that returns and stores it
 * unchanged. Model_Client_Track keeps its own contactId and contactName, and nothing here updates
 * them. It is built empty or through the 21-argument constructor, and [Serializable] lets
 * formatters copy the fields.
 */
using System;

namespace GarsaNix.Model
{
    [Serializable]
    public class Model_Contact
    {
        /// <summary>
        /// Defaults to 0 with the empty constructor, as does clientId.
        /// </summary>
        private int contactId;
        private string contactRelName;
        private string contactMobile;
        private string contactTel;
        /// <summary>
        /// Free text; the class enforces no fixed set of values.
        /// </summary>
        private string contactSex;
        private string contactDep;
        private string contactDuty;
        private string contactOfficeTel;
        private string contactQQ;
        private string contactEmail;
        private string contactRemark;
        private string contactFamAddr;
        /// <summary>
        /// Ties the contact to a Model_Client through that class's Client_Id. It is a plain int,
        /// with no check that such a client exists.
        /// </summary>
        private int clientId;
        private string exp1Value;
        private string exp2Value;
        private string exp3Value;
        private string exp4Value;
        private string exp5Value;
        private int exp6Value;
        private int exp7Value;
        private int exp8Value;
        /// <summary>
        /// Leaves every string null and both ids and the exp ints at 0.
        /// </summary>
        public Model_Contact() { }

        /// <summary>
        /// Mobile and tel come in a row, and office tel follows after department and duty. A
        /// misplaced argument still compiles and stores a number in the wrong field. client_Id
        /// comes after contact_FamAddr, just before the exp slots.
        /// </summary>
        public Model_Contact(int contact_Id, string contact_RelName, string contact_Mobile, string contact_Tel, string contact_Sex, string contact_Dep, string contact_Duty, string contact_OfficeTel, string contact_QQ, string contact_Email, string contact_Remark, string contact_FamAddr, int client_Id, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
        {
            contactId = contact_Id;
            contactRelName = contact_RelName;
            contactMobile = contact_Mobile;
            contactTel = contact_Tel;
            contactSex = contact_Sex;
            contactDep = contact_Dep;
            contactDuty = contact_Duty;
            contactOfficeTel = contact_OfficeTel;
            contactQQ = contact_QQ;
            contactEmail = contact_Email;
            contactRemark = contact_Remark;
            contactFamAddr = contact_FamAddr;
            clientId = client_Id;
            exp1Value = exp1;
            exp2Value = exp2;
            exp3Value = exp3;
            exp4Value = exp4;
            exp5Value = exp5;
            exp6Value = exp6;
            exp7Value = exp7;
            exp8Value = exp8;
        }

        public int Contact_Id
        {
            get { return contactId; }
            set { contactId = value; }
        }
        public string Contact_RelName
        {
            get { return contactRelName; }
            set { contactRelName = value; }
        }
        public string Contact_Mobile
        {
            get { return contactMobile; }
            set { contactMobile = value; }
        }
        public string Contact_Tel
        {
            get { return contactTel; }
            set { contactTel = value; }
        }
        public string Contact_Sex
        {
            get { return contactSex; }
            set { contactSex = value; }
        }
        public string Contact_Dep
        {
            get { return contactDep; }
            set { contactDep = value; }
        }
        public string Contact_Duty
        {
            get { return contactDuty; }
            set { contactDuty = value; }
        }
        public string Contact_OfficeTel
        {
            get { return contactOfficeTel; }
            set { contactOfficeTel = value; }
        }
        public string Contact_QQ
        {
            get { return contactQQ; }
            set { contactQQ = value; }
        }
        public string Contact_Email
        {
            get { return contactEmail; }
            set { contactEmail = value; }
        }
        public string Contact_Remark
        {
            get { return contactRemark; }
            set { contactRemark = value; }
        }
        public string Contact_FamAddr
        {
            get { return contactFamAddr; }
            set { contactFamAddr = value; }
        }
        public int Client_Id
        {
            get { return clientId; }
            set { clientId = value; }
        }
        /// <summary>
        /// Exp1 to Exp5 are strings and Exp6 to Exp8 are ints, matching the order of the exp
        /// parameters in the constructor.
        /// </summary>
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
