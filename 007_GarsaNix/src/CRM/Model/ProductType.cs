/*
 * Holds one product-type record as plain values: fourteen private fields, each behind a read/write
 * property that passes values through untouched. An instance is built either with the empty
 * constructor followed by property sets or with the fourteen-argument constructor in one step.
 * ProductType_ParentId is a plain int stored beside ProductType_Id, and nothing here relates,
 * looks up or checks the two against each other.
 */
using System;
 
namespace CRM.Model
{
[Serializable]
public class ProductType
{
        /// <summary>
        /// After this constructor, every string reads as string.Empty and every int reads as 0
        /// until a property is set.
        /// </summary>
        public ProductType()   
        {
        }
        /// <summary>
        /// Parameters are assigned in the order given. The ints run from exp6 through
        /// productType_ParentId in one unbroken stretch, so a misplaced argument there compiles
        /// without error. Null strings passed in replace the string.Empty defaults.
        /// </summary>
        public ProductType(string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8,int productType_Group,
                            int productType_Id,int productType_ParentId,string productType_Remark,string producTypet_Name,string proudctType_Ids)
        {
            _exp1=exp1;
            _exp2=exp2;
            _exp3=exp3;
            _exp4=exp4;
            _exp5=exp5;
            _exp6=exp6;
            _exp7=exp7;
            _exp8=exp8;
            _productType_Group=productType_Group;
            _productType_Id=productType_Id;
            _productType_ParentId=productType_ParentId;
            _productType_Remark=productType_Remark;
            _producTypet_Name=producTypet_Name;
            _proudctType_Ids=proudctType_Ids;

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
	private int _productType_Group;
	private int _productType_Id;
	private int _productType_ParentId;
	private string _productType_Remark=string.Empty;
	private string _producTypet_Name=string.Empty;
	/// <summary>
	/// ProudctType_Ids is stored as one string; no splitting, parsing or validation of its contents
	/// happens in this class.
	/// </summary>
	private string _proudctType_Ids=string.Empty;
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
	public int ProductType_Group
	{
		set{ _productType_Group=value;}
		get{return _productType_Group;}
	}
	public int ProductType_Id
	{
		set{ _productType_Id=value;}
		get{return _productType_Id;}
	}
	public int ProductType_ParentId
	{
		set{ _productType_ParentId=value;}
		get{return _productType_ParentId;}
	}
	public string ProductType_Remark
	{
		set{ _productType_Remark=value;}
		get{return _productType_Remark;}
	}
	public string ProducTypet_Name
	{
		set{ _producTypet_Name=value;}
		get{return _producTypet_Name;}
	}
	public string ProudctType_Ids
	{
		set{ _proudctType_Ids=value;}
		get{return _proudctType_Ids;}
	}
	#endregion Model

}
}
