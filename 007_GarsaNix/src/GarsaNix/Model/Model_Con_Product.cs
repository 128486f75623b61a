/*
 * Holds one product line attached to a contract. It carries a contract id and number, product
 * name, quantity, period, unit and total price, begin and end times, an is-forever flag kept as
 * text, a remark and the shared exp slots. Every value sits in a private field behind a get/set
 * property that stores it unchanged, so no amount is computed and no date range is checked. It is
 * built empty or through the 19-argument constructor, and [Serializable] lets formatters copy the
 * fields.
 */
using System;

namespace GarsaNix.Model
{
    [Serializable]
    public class Model_Con_Product
    {
        /// <summary>
        /// Links the line to its contract by int, while contractNum carries a text value beside it;
        /// nothing keeps the two consistent.
        /// </summary>
        private int contractId;
        private string contractNum;
        private string productName;
        private int productNum;
        private int productPeriod;
        /// <summary>
        /// Using decimal keeps prices free of binary floating-point rounding: 0.1m * 3 is exactly
        /// 0.3m.
        /// </summary>
        private decimal productSinglePrice;
        /// <summary>
        /// This value is stored, not derived. With productNum 3 and productSinglePrice 9.50m, it
        /// still holds whatever total was passed in rather than 28.50m, unless the caller sets it
        /// that way.
        /// </summary>
        private decimal productTotalPrice;
        private DateTime productBeginTime;
        /// <summary>
        /// Both times are DateTime values that default to DateTime.MinValue, and an end time before
        /// the begin time is accepted.
        /// </summary>
        private DateTime productEndTime;
        /// <summary>
        /// A string rather than a bool, so any text or null is accepted; setting it does not clear
        /// or change the begin and end times.
        /// </summary>
        private string isForEver;
        private string productRemark;
        private string exp1Value;
        private string exp2Value;
        private string exp3Value;
        private string exp4Value;
        private string exp5Value;
        private int exp6Value;
        private int exp7Value;
        private int exp8Value;
        public Model_Con_Product() { }

        /// <summary>
        /// product_Num and product_Period are adjacent ints, and the two prices are adjacent
        /// decimals, so swapping either pair compiles without error and stores the wrong values.
        /// </summary>
        public Model_Con_Product(int contract_ID, string contract_Num, string product_Name, int product_Num, int product_Period, decimal product_SinglePrice, decimal product_TotalPrice, DateTime product_BeginTime, DateTime product_EndTime, string is_ForEver, string product_Remark, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
        {
            contractId = contract_ID;
            contractNum = contract_Num;
            productName = product_Name;
            productNum = product_Num;
            productPeriod = product_Period;
            productSinglePrice = product_SinglePrice;
            productTotalPrice = product_TotalPrice;
            productBeginTime = product_BeginTime;
            productEndTime = product_EndTime;
            isForEver = is_ForEver;
            productRemark = product_Remark;
            exp1Value = exp1;
            exp2Value = exp2;
            exp3Value = exp3;
            exp4Value = exp4;
            exp5Value = exp5;
            exp6Value = exp6;
            exp7Value = exp7;
            exp8Value = exp8;
        }

        public int Contract_ID
        {
            get { return contractId; }
            set { contractId = value; }
        }
        public string Contract_Num
        {
            get { return contractNum; }
            set { contractNum = value; }
        }
        public string Product_Name
        {
            get { return productName; }
            set { productName = value; }
        }
        public int Product_Num
        {
            get { return productNum; }
            set { productNum = value; }
        }
        public int Product_Period
        {
            get { return productPeriod; }
            set { productPeriod = value; }
        }
        public decimal Product_SinglePrice
        {
            get { return productSinglePrice; }
            set { productSinglePrice = value; }
        }
        public decimal Product_TotalPrice
        {
            get { return productTotalPrice; }
            set { productTotalPrice = value; }
        }
        public DateTime Product_BeginTime
        {
            get { return productBeginTime; }
            set { productBeginTime = value; }
        }
        public DateTime Product_EndTime
        {
            get { return productEndTime; }
            set { productEndTime = value; }
        }
        public string Is_ForEver
        {
            get { return isForEver; }
            set { isForEver = value; }
        }
        public string Product_Remark
        {
            get { return productRemark; }
            set { productRemark = value; }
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
