/*
 * Stores one Con_Product row as a serializable value object: Contract_ID and Contract_Num, product
 * name, quantity, unit and total prices, a period, begin and end times, a string Is_ForEver and
 * the slots Exp1–Exp8. The object only holds values. It computes no totals, compares no dates, and
 * does not keep the two contract keys consistent with each other.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// Con_Product:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
	[Serializable]
	public class Con_Product
	{
		public Con_Product()
		{}
		/// <summary>
		/// Parameters follow alphabetical order, so product_Num and product_Period (both int) sit
		/// side by side, as do product_SinglePrice and product_TotalPrice (both decimal). Swapping
		/// either pair compiles and stores the wrong figures.
		/// </summary>
		public Con_Product(int contract_ID, string contract_Num, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, string is_ForEver, DateTime product_BeginTime, DateTime product_EndTime, string product_Name, int product_Num, int product_Period, string product_Remark, decimal product_SinglePrice, decimal product_TotalPrice)
		{
			_contract_id=contract_ID;
			_contract_num=contract_Num;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
			_is_forever=is_ForEver;
			_product_begintime=product_BeginTime;
			_product_endtime=product_EndTime;
			_product_name=product_Name;
			_product_num=product_Num;
			_product_period=product_Period;
			_product_remark=product_Remark;
			_product_singleprice=product_SinglePrice;
			_product_totalprice=product_TotalPrice;
		}
		#region Model
		private int _contract_id;
		private string _contract_num=String.Empty;
		private string _exp1=String.Empty;
		private string _exp2=String.Empty;
		private string _exp3=String.Empty;
		private string _exp4=String.Empty;
		private string _exp5=String.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// Is_ForEver is a string, not a bool, so any text a caller writes is stored unchanged and
		/// any test of it must compare text. It starts as String.Empty.
		/// </summary>
		private string _is_forever=String.Empty;
		private DateTime _product_begintime;
		/// <summary>
		/// Both times default to DateTime.MinValue and are never compared, so an end time before
		/// the begin time is kept as given.
		/// </summary>
		private DateTime _product_endtime;
		private string _product_name=String.Empty;
		private int _product_num;
		private int _product_period;
		private string _product_remark=String.Empty;
		private decimal _product_singleprice;
		/// <summary>
		/// The total is stored, not derived. Setting Product_Num to 3 and Product_SinglePrice to
		/// 10.00 leaves Product_TotalPrice at 0 until a caller also sets it to 30.00.
		/// </summary>
		private decimal _product_totalprice;
		public int Contract_ID
		{
			set{ _contract_id=value;}
			get{return _contract_id;}
		}
		public string Contract_Num
		{
			set{ _contract_num=value;}
			get{return _contract_num;}
		}
		public string Exp1
		{
			set{ _exp1=value;}
			get{return _exp1;}
		}
		public string Exp2
		{
			set{ _exp2=value;}
			get{return _exp2;}
		}
		public string Exp3
		{
			set{ _exp3=value;}
			get{return _exp3;}
		}
		public string Exp4
		{
			set{ _exp4=value;}
			get{return _exp4;}
		}
		public string Exp5
		{
			set{ _exp5=value;}
			get{return _exp5;}
		}
		public int Exp6
		{
			set{ _exp6=value;}
			get{return _exp6;}
		}
		public int Exp7
		{
			set{ _exp7=value;}
			get{return _exp7;}
		}
		public int Exp8
		{
			set{ _exp8=value;}
			get{return _exp8;}
		}
		public string Is_ForEver
		{
			set{ _is_forever=value;}
			get{return _is_forever;}
		}
		public DateTime Product_BeginTime
		{
			set{ _product_begintime=value;}
			get{return _product_begintime;}
		}
		public DateTime Product_EndTime
		{
			set{ _product_endtime=value;}
			get{return _product_endtime;}
		}
		public string Product_Name
		{
			set{ _product_name=value;}
			get{return _product_name;}
		}
		public int Product_Num
		{
			set{ _product_num=value;}
			get{return _product_num;}
		}
		public int Product_Period
		{
			set{ _product_period=value;}
			get{return _product_period;}
		}
		public string Product_Remark
		{
			set{ _product_remark=value;}
			get{return _product_remark;}
		}
		public decimal Product_SinglePrice
		{
			set{ _product_singleprice=value;}
			get{return _product_singleprice;}
		}
		public decimal Product_TotalPrice
		{
			set{ _product_totalprice=value;}
			get{return _product_totalprice;}
		}
		#endregion Model

	}
}
