/*
 * Holds one record with address and contact details, an owning user id and a creation date,
 * alongside five string and three int exp slots. Every value sits in a private field behind a
 * get/set property that stores it unchanged. Its address and contact fields repeat those of
 * Model_Client, without a zip, type or level, and the two classes share no code. Instances come
 * from the empty constructor plus property sets or from the 22-argument constructor, and
 * [Serializable] lets formatters copy the fields.
 */
using System;

namespace GarsaNix.Model
{
    [Serializable]
    public class Model_Client_War
    {
        /// <summary>
        /// Defaults to 0 under the empty constructor, as does userId.
        /// </summary>
        private int warId;
        private string warName;
        private string warAddr;
        private string warCountry;
        private string warProvince;
        private string warCity;
        private string warWay;
        private string warPhone;
        private string warFax;
        private string warEmail;
        private string warWeb;
        private string warIntr;
        /// <summary>
        /// A bare int; nothing here checks that it names an existing user.
        /// </summary>
        private int userId;
        /// <summary>
        /// A DateTime value, so an unset creation date reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime warCrDate;
        private string exp1Value;
        private string exp2Value;
        private string exp3Value;
        private string exp4Value;
        private string exp5Value;
        private int exp6Value;
        private int exp7Value;
        private int exp8Value;
        public Model_Client_War() { }

        /// <summary>
        /// The arguments run name, address, country, province, city, way, phone, fax, email, web
        /// and intr, which is eleven strings in a row. A shifted or swapped argument still compiles
        /// and lands in a neighbouring field. user_Id and war_CrDate follow before the exp slots.
        /// </summary>
        public Model_Client_War(int war_Id, string war_Name, string war_Addr, string war_Country, string war_Province, string war_City, string war_Way, string war_Phone, string war_Fax, string war_Email, string war_Web, string war_Intr, int user_Id, DateTime war_CrDate, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
        {
            warId = war_Id;
            warName = war_Name;
            warAddr = war_Addr;
            warCountry = war_Country;
            warProvince = war_Province;
            warCity = war_City;
            warWay = war_Way;
            warPhone = war_Phone;
            warFax = war_Fax;
            warEmail = war_Email;
            warWeb = war_Web;
            warIntr = war_Intr;
            userId = user_Id;
            warCrDate = war_CrDate;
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
        /// These properties hold no logic, so setting one after construction simply overwrites the
        /// value the constructor stored.
        /// </summary>
        public int War_Id
        {
            get { return warId; }
            set { warId = value; }
        }
        public string War_Name
        {
            get { return warName; }
            set { warName = value; }
        }
        public string War_Addr
        {
            get { return warAddr; }
            set { warAddr = value; }
        }
        public string War_Country
        {
            get { return warCountry; }
            set { warCountry = value; }
        }
        public string War_Province
        {
            get { return warProvince; }
            set { warProvince = value; }
        }
        public string War_City
        {
            get { return warCity; }
            set { warCity = value; }
        }
        public string War_Way
        {
            get { return warWay; }
            set { warWay = value; }
        }
        public string War_Phone
        {
            get { return warPhone; }
            set { warPhone = value; }
        }
        public string War_Fax
        {
            get { return warFax; }
            set { warFax = value; }
        }
        public string War_Email
        {
            get { return warEmail; }
            set { warEmail = value; }
        }
        public string War_Web
        {
            get { return warWeb; }
            set { warWeb = value; }
        }
        public string War_Intr
        {
            get { return warIntr; }
            set { warIntr = value; }
        }
        public int User_Id
        {
            get { return userId; }
            set { userId = value; }
        }
        /// <summary>
        /// Stored as given, including its DateTimeKind; no conversion to local or UTC time happens
        /// here.
        /// </summary>
        public DateTime War_CrDate
        {
            get { return warCrDate; }
            set { warCrDate = value; }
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
