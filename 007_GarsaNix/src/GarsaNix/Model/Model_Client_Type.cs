/*
 * Describes one client category as private fields behind get/set properties that store values as
 * given. It holds an int id, a remark, a name and the shared exp slots. Model_Client carries a
 * Client_TypeId and Clinet_TypeName of its own, and nothing here updates them when this object
 * changes. [Serializable] lets formatters copy the private fields.
 */
using System;

namespace GarsaNix.Model
{
    [Serializable]
    public class Model_Client_Type
    {
        private int clientTypeId;
        private string clientRemark;
        private string clientTypeName;
        private string exp1Value;
        private string exp2Value;
        private string exp3Value;
        private string exp4Value;
        private string exp5Value;
        private int exp6Value;
        private int exp7Value;
        private int exp8Value;
        /// <summary>
        /// The empty constructor leaves the id and exp ints at 0 and every string null.
        /// </summary>
        public Model_Client_Type() { }

        /// <summary>
        /// The remark is the second parameter and the name is the third. Passing the name first
        /// still compiles: new Model_Client_Type(3, "Retail", "walk-in", ...) gives Client_Remark
        /// "Retail" and Client_TypeName "walk-in".
        /// </summary>
        public Model_Client_Type(int client_TypeId, string client_Remark, string client_TypeName, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
        {
            clientTypeId = client_TypeId;
            clientRemark = client_Remark;
            clientTypeName = client_TypeName;
            exp1Value = exp1;
            exp2Value = exp2;
            exp3Value = exp3;
            exp4Value = exp4;
            exp5Value = exp5;
            exp6Value = exp6;
            exp7Value = exp7;
            exp8Value = exp8;
        }

        public int Client_TypeId
        {
            get { return clientTypeId; }
            set { clientTypeId = value; }
        }
        public string Client_Remark
        {
            get { return clientRemark; }
            set { clientRemark = value; }
        }
        public string Client_TypeName
        {
            get { return clientTypeName; }
            set { clientTypeName = value; }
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
