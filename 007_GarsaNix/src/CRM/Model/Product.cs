/*
 * Holds one product record as plain values: thirteen private fields, each behind a read/write
 * property that stores and returns the value unchanged. An instance is filled either field by
 * field after the empty constructor or all at once through the long constructor. No member checks,
 * converts or derives anything, so whatever a caller writes is exactly what a later read returns,
 * including null, negative ids or a negative price.
 */
using System;
 
namespace CRM.Model
{
/// <summary>
/// The attribute lets serializers that honour it write out every field below, private ones
/// included, so renaming or retyping a field changes the serialized form of the object.
/// </summary>
[Serializable]
public class Product
{
        public Product()   
        {
        }
        /// <summary>
        /// Arguments are copied to their fields in order. A null string here replaces the
        /// string.Empty default. Because produc_Id and productType_Id are both ints, exchanging
        /// them still compiles and silently swaps the two values.
        /// </summary>
        public Product(string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8,
                        int produc_Id,decimal product_Price,string product_Remark,int productType_Id,string producTypet_Name)
        {
            _exp1=exp1;
            _exp2=exp2;
            _exp3=exp3;
            _exp4=exp4;
            _exp5=exp5;
            _exp6=exp6;
            _exp7=exp7;
            _exp8=exp8;
            _produc_Id=produc_Id;
            _product_Price=product_Price;
            _product_Remark=product_Remark;
            _productType_Id=productType_Id;
            _producTypet_Name=producTypet_Name;

        }

	#region Model
	private string _exp1=string.Empty;
	private string _exp2=string.Empty;
	private string _exp3=string.Empty;
	private string _exp4=string.Empty;
	private string _exp5=string.Empty;
	private int _exp6;
	private int _exp7;
	private int _exp8;
	private int _produc_Id;
	private decimal _product_Price;
	private string _product_Remark=string.Empty;
	private int _productType_Id;
	private string _producTypet_Name=string.Empty;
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
	public int Produc_Id
	{
		set{ _produc_Id=value;}
		get{return _produc_Id;}
	}
	public decimal Product_Price
	{
		set{ _product_Price=value;}
		get{return _product_Price;}
	}
	public string Product_Remark
	{
		set{ _product_Remark=value;}
		get{return _product_Remark;}
	}
	public int ProductType_Id
	{
		set{ _productType_Id=value;}
		get{return _productType_Id;}
	}
	public string ProducTypet_Name
	{
		set{ _producTypet_Name=value;}
		get{return _producTypet_Name;}
	}
	#endregion Model

}
}
