/*
 * Holds one product type node: its id and name, a group number, a parent id, a string of hierarchy
 * ids, a remark and eight spare values. Parent and hierarchy data are stored exactly as given.
 * Building or walking the type tree is left to the code that reads these objects. An instance is
 * built empty or from all fourteen values in order.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_ProductType:实体类
	/// </summary>
	[Serializable]
	public partial class Model_ProductType
	{
		/// <summary>
		/// An empty instance has ProductType_ParentId 0 and a null hierarchy string. Whether 0
		/// means top level is decided by the code that reads it.
		/// </summary>
		public Model_ProductType()
		{}
		/// <summary>
		/// Takes productType_Id first and producTypet_Name second, the reverse of Model_Product's
		/// constructor. productType_Group and productType_ParentId are adjacent ints, so swapping
		/// them produces no compiler error.
		/// </summary>
		public Model_ProductType(int productType_Id, string producTypet_Name, int productType_Group, int productType_ParentId, string proudctType_Ids, string productType_Remark, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_producttype_id = productType_Id;
			_producttypet_name = producTypet_Name;
			_producttype_group = productType_Group;
			_producttype_parentid = productType_ParentId;
			_proudcttype_ids = proudctType_Ids;
			_producttype_remark = productType_Remark;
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
		private int _producttype_id;
		private string _producttypet_name;
		/// <summary>
		/// The group is a plain int. No range is checked when it is set.
		/// </summary>
		private int _producttype_group;
		private int _producttype_parentid;
		/// <summary>
		/// The hierarchy string is kept alongside _producttype_parentid, and neither is derived
		/// from the other. Moving a type under a new parent therefore needs both values updated by
		/// the caller.
		/// </summary>
		private string _proudcttype_ids;
		private string _producttype_remark;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// 产品类别编号
		/// </summary>
		public int ProductType_Id
		{
			set{ _producttype_id=value;}
			get{return _producttype_id;}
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
		/// 组别（顶级类获对大类）
		/// </summary>
		public int ProductType_Group
		{
			set{ _producttype_group=value;}
			get{return _producttype_group;}
		}
		/// <summary>
		/// 父级编号
		/// </summary>
		public int ProductType_ParentId
		{
			set{ _producttype_parentid=value;}
			get{return _producttype_parentid;}
		}
		/// <summary>
		/// 产品层级关系编号
		/// </summary>
		public string ProudctType_Ids
		{
			set{ _proudcttype_ids=value;}
			get{return _proudcttype_ids;}
		}
		/// <summary>
		/// 产品描述
		/// </summary>
		public string ProductType_Remark
		{
			set{ _producttype_remark=value;}
			get{return _producttype_remark;}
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
