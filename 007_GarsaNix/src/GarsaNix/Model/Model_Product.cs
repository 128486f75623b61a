/*
 * Holds one product: an id, the name and id of its type, a description, a decimal price and eight
 * spare values. The type name is stored next to the type id rather than looked up, so the two can
 * drift apart unless callers update both. It is built empty or from all thirteen values in order.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Product:实体类
	/// </summary>
	[Serializable]
	public partial class Model_Product
	{
		public Model_Product()
		{}
		/// <summary>
		/// Parameters run id, type name, type id, remark, price, then spares. Here the type name
		/// comes before the type id, the reverse of Model_ProductType's constructor, so copying a
		/// call from one to the other misplaces arguments.
		/// </summary>
		public Model_Product(int produc_Id, string producTypet_Name, int productType_Id, string product_Remark, decimal product_Price, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_produc_id = produc_Id;
			_producttypet_name = producTypet_Name;
			_producttype_id = productType_Id;
			// Product_Remark has no field of its own name: both the product_Remark argument and
			// the Product_Remark property go through _product_desc.
			_product_desc = product_Remark;
			_product_price = product_Price;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
		}
		#region Model
		private int _produc_id;
		private string _producttypet_name;
		private int _producttype_id;
		private string _product_desc;
		/// <summary>
		/// A decimal keeps prices exact in base ten, so 0.10 plus 0.20 gives exactly 0.30, without
		/// the rounding error a double would add.
		/// </summary>
		private decimal _product_price;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// 产品编号
		/// </summary>
		public int Produc_Id
		{
			set{ _produc_id=value;}
			get{return _produc_id;}
		}
		/// <summary>
		/// 产品类别名称
		/// </summary>
		public string ProducTypet_Name
		{
			set{ _producttypet_name=value;}
			get{return _producttypet_name;}
		}
		/// <summary>
		/// 产品类别编号
		/// </summary>
		public int ProductType_Id
		{
			set{ _producttype_id=value;}
			get{return _producttype_id;}
		}
		/// <summary>
		/// 产品描述
		/// </summary>
		public string Product_Remark
		{
			set{ _product_desc=value;}
			get{return _product_desc;}
		}
		/// <summary>
		/// 产品价格
		/// </summary>
		public decimal Product_Price
		{
			set{ _product_price=value;}
			get{return _product_price;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public string Exp1
		{
			set{ _exp1=value;}
			get{return _exp1;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public string Exp2
		{
			set{ _exp2=value;}
			get{return _exp2;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public string Exp3
		{
			set{ _exp3=value;}
			get{return _exp3;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public string Exp4
		{
			set{ _exp4=value;}
			get{return _exp4;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public string Exp5
		{
			set{ _exp5=value;}
			get{return _exp5;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public int Exp6
		{
			set{ _exp6=value;}
			get{return _exp6;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public int Exp7
		{
			set{ _exp7=value;}
			get{return _exp7;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public int Exp8
		{
			set{ _exp8=value;}
			get{return _exp8;}
		}
		#endregion Model

	}
}
