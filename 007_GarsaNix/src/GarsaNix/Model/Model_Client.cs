/*
 * Holds one client record as private fields, each exposed through a get/set property that reads or
 * writes its backing field with no checks or conversion. An instance is built in one of two ways:
 * the empty constructor followed by property sets, or the positional constructor that copies all
 * 35 arguments in one step. Alongside its own data the record carries a type id and type name, an
 * owning user id and name, and five string and three int exp slots. The [Serializable] mark lets
 * the runtime's formatters copy the private fields, so a serialized form depends on the field
 * names and types, not on the property names.
 */
using System;

namespace GarsaNix.Model
{
    /// <summary>
    /// Formatters such as BinaryFormatter write the private fields below by name, so renaming,
    /// retyping or removing one changes how data written earlier is read back.
    /// </summary>
    [Serializable]
    public class Model_Client
    {
        /// <summary>
        /// With the empty constructor, clientId and the other int fields start at 0, so within this
        /// class a 0 id looks the same as one that was never set.
        /// </summary>
        private int clientId;
        private string clientName;
        private string clientAddr;
        private string clientCountry;
        private string clientZip;
        private string clientProvince;
        private string clientCity;
        private string clientWay;
        private int clientTypeId;
        /// <summary>
        /// Stored as its own string next to clientTypeId; nothing in this class looks one up from
        /// the other, so changing Client_TypeId leaves Clinet_TypeName as it was.
        /// </summary>
        private string clinetTypeName;
        private string clientPhone;
        private string clientFax;
        private string clientEmail;
        private string clientWeb;
        private string clientIntr;
        private string userName;
        private int userId;
        /// <summary>
        /// Held as a string, not a bool; any text, including null, is accepted here.
        /// </summary>
        private string clientIsPro;
        /// <summary>
        /// DateTime is a value type, so with the empty constructor this date and clientProEndDate
        /// start at DateTime.MinValue rather than null.
        /// </summary>
        private DateTime clientCrDate;
        private DateTime clientProEndDate;
        private int clientLevel;
        private int clientPoint;
        private string clientStateType;
        /// <summary>
        /// A single string; this class never splits or validates it, so any structure inside it is
        /// up to callers.
        /// </summary>
        private string clientDownIds;
        /// <summary>
        /// The five string slots and the three int slots (exp6Value to exp8Value) are carried
        /// unchanged, and this class gives them no meaning.
        /// </summary>
        private string exp1Value;
        private string exp2Value;
        private string exp3Value;
        private string exp4Value;
        private string exp5Value;
        private int exp6Value;
        private int exp7Value;
        private int exp8Value;
        private string clientMobi;
        private string clientQQ;
        private string clentTb;
        /// <summary>
        /// Leaves every string null, every int 0 and both dates at DateTime.MinValue; callers then
        /// set only the properties they need.
        /// </summary>
        public Model_Client() { }

        /// <summary>
        /// Copies each argument into the field of the same position in one pass. Many neighbouring
        /// parameters share a type, such as long runs of strings and int pairs like client_Level
        /// and client_Point. Swapping two of them still compiles and silently stores the values in
        /// the wrong fields, which named arguments avoid.
        /// </summary>
        public Model_Client(int client_Id, string client_Name, string client_Addr, string client_Country, string client_Zip, string client_Province, string client_City, string client_Way, int client_TypeId, string clinet_TypeName, string client_Phone, string client_Fax, string client_Email, string client_Web, string client_Intr, string user_Name, int user_Id, string client_IsPro, DateTime client_CrDate, DateTime client_ProEndDate, int client_Level, int client_Point, string client_StateType, string client_DownIds, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, string client_Mobi, string client_QQ, string clent_Tb)
        {
            clientId = client_Id;
            clientName = client_Name;
            clientAddr = client_Addr;
            clientCountry = client_Country;
            clientZip = client_Zip;
            clientProvince = client_Province;
            clientCity = client_City;
            clientWay = client_Way;
            clientTypeId = client_TypeId;
            clinetTypeName = clinet_TypeName;
            clientPhone = client_Phone;
            clientFax = client_Fax;
            clientEmail = client_Email;
            clientWeb = client_Web;
            clientIntr = client_Intr;
            userName = user_Name;
            userId = user_Id;
            clientIsPro = client_IsPro;
            clientCrDate = client_CrDate;
            clientProEndDate = client_ProEndDate;
            clientLevel = client_Level;
            clientPoint = client_Point;
            clientStateType = client_StateType;
            clientDownIds = client_DownIds;
            exp1Value = exp1;
            exp2Value = exp2;
            exp3Value = exp3;
            exp4Value = exp4;
            exp5Value = exp5;
            exp6Value = exp6;
            exp7Value = exp7;
            exp8Value = exp8;
            clientMobi = client_Mobi;
            clientQQ = client_QQ;
            
            // Last assignment in the constructor; the property that exposes this field is
            // Clent_Tb.
            clentTb = clent_Tb;
        }

        public int Client_Id
        {
            get { return clientId; }
            set { clientId = value; }
        }
        public string Client_Name
        {
            get { return clientName; }
            set { clientName = value; }
        }
        public string Client_Addr
        {
            get { return clientAddr; }
            set { clientAddr = value; }
        }
        public string Client_Country
        {
            get { return clientCountry; }
            set { clientCountry = value; }
        }
        public string Client_Zip
        {
            get { return clientZip; }
            set { clientZip = value; }
        }
        public string Client_Province
        {
            get { return clientProvince; }
            set { clientProvince = value; }
        }
        public string Client_City
        {
            get { return clientCity; }
            set { clientCity = value; }
        }
        public string Client_Way
        {
            get { return clientWay; }
            set { clientWay = value; }
        }
        public int Client_TypeId
        {
            get { return clientTypeId; }
            set { clientTypeId = value; }
        }
        /// <summary>
        /// The property name keeps the spelling of its field, so code that binds or reflects by
        /// name must use Clinet_TypeName.
        /// </summary>
        public string Clinet_TypeName
        {
            get { return clinetTypeName; }
            set { clinetTypeName = value; }
        }
        public string Client_Phone
        {
            get { return clientPhone; }
            set { clientPhone = value; }
        }
        public string Client_Fax
        {
            get { return clientFax; }
            set { clientFax = value; }
        }
        public string Client_Email
        {
            get { return clientEmail; }
            set { clientEmail = value; }
        }
        public string Client_Web
        {
            get { return clientWeb; }
            set { clientWeb = value; }
        }
        public string Client_Intr
        {
            get { return clientIntr; }
            set { clientIntr = value; }
        }
        public string User_Name
        {
            get { return userName; }
            set { userName = value; }
        }
        public int User_Id
        {
            get { return userId; }
            set { userId = value; }
        }
        public string Client_IsPro
        {
            get { return clientIsPro; }
            set { clientIsPro = value; }
        }
        public DateTime Client_CrDate
        {
            get { return clientCrDate; }
            set { clientCrDate = value; }
        }
        /// <summary>
        /// No check ties this date to Client_CrDate, so an end date earlier than the creation date
        /// is stored as given.
        /// </summary>
        public DateTime Client_ProEndDate
        {
            get { return clientProEndDate; }
            set { clientProEndDate = value; }
        }
        public int Client_Level
        {
            get { return clientLevel; }
            set { clientLevel = value; }
        }
        public int Client_Point
        {
            get { return clientPoint; }
            set { clientPoint = value; }
        }
        public string Client_StateType
        {
            get { return clientStateType; }
            set { clientStateType = value; }
        }
        public string Client_DownIds
        {
            get { return clientDownIds; }
            set { clientDownIds = value; }
        }

        /// <summary>
        /// Exp1 to Exp8 map one-to-one onto exp1Value to exp8Value. Exp1 to Exp5 are strings and
        /// Exp6 to Exp8 are ints, in the same order as the constructor's exp parameters.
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
        public string Client_Mobi
        {
            get { return clientMobi; }
            set { clientMobi = value; }
        }
        public string Client_QQ
        {
            get { return clientQQ; }
            set { clientQQ = value; }
        }
        /// <summary>
        /// Returns the field set by the constructor's last argument; like every property here, it
        /// stores null or empty text unchanged.
        /// </summary>
        public string Clent_Tb
        {
            get { return clentTb; }
            set { clentTb = value; }
        }
    }
}
