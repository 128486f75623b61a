/*
 * Carries one department node as a serializable set of values. ParentID, TreeID, TreeIds, TreePath
 * and TreeType place the node in a tree, while PerPay, ProductPrice and RoleRights hold money and
 * role data attached to it. Every property is a pass-through to a private field with no checks, so
 * keeping parent links and path values consistent is left to the code that creates and saves these
 * objects. Values get in either through the empty constructor and setters or through the full
 * constructor.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Org_Dept:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Org_Dept
	{
		/// <summary>
		/// Starts with empty strings for all string fields, zero for ints and decimals, and
		/// DateTime.MinValue for CreateTime, so an unfilled node reads as TreeID 0 with ParentID 0.
		/// </summary>
		public Org_Dept()
		{}
		/// <summary>
		/// Parameters run alphabetically by name, which puts treeID sixteenth and userID last, so a
		/// positional call must follow this order rather than the field list. Null strings passed
		/// here overwrite the empty-string defaults.
		/// </summary>
		public Org_Dept(DateTime createTime, string description, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int orders, int parentID, decimal perPay, decimal productPrice, string roleRights, int treeID, string treeIds, string treeName, int treePath, string treeType, int userID)
		{
			this.CreateTime = createTime;
			this.Description = description;
			this.Exp1 = exp1;
			this.Exp2 = exp2;
			this.Exp3 = exp3;
			this.Exp4 = exp4;
			this.Exp5 = exp5;
			this.Exp6 = exp6;
			this.Exp7 = exp7;
			this.Exp8 = exp8;
			this.Orders = orders;
			this.ParentID = parentID;
			this.PerPay = perPay;
			this.ProductPrice = productPrice;
			this.RoleRights = roleRights;
			this.TreeID = treeID;
			this.TreeIds = treeIds;
			this.TreeName = treeName;
			this.TreePath = treePath;
			this.TreeType = treeType;
			this.UserID = userID;
		}
		#region Model
		private DateTime _createtime;
		private string _description=string.Empty;
		private string _exp1=string.Empty;
		private string _exp2=string.Empty;
		private string _exp3=string.Empty;
		private string _exp4=string.Empty;
		private string _exp5=string.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private int _orders;
		private int _parentid;
		private decimal _perpay;
		private decimal _productprice;
		/// <summary>
		/// Backs RoleRights despite the shorter name. Serialization of this [Serializable] class
		/// records private field names, so renaming this field breaks reading data serialized
		/// before the rename.
		/// </summary>
		private string _roleright=string.Empty;
		private int _treeid;
		private string _treeids=string.Empty;
		private string _treename=string.Empty;
		private int _treepath;
		private string _treetype=string.Empty;
		private int _userid;
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Description
		{
			set{ _description=value;}
			get{return _description;}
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
		/// <summary>
		/// 排序字段
		/// </summary>
		public int Orders
		{
			set{ _orders=value;}
			get{return _orders;}
		}
		/// <summary>
		/// 上级节点
		/// </summary>
		public int ParentID
		{
			set{ _parentid=value;}
			get{return _parentid;}
		}
		/// <summary>
		/// 员工月薪额
		/// </summary>
		public decimal PerPay
		{
			set{ _perpay=value;}
			get{return _perpay;}
		}
		/// <summary>
		/// 产品成本额
		/// </summary>
		public decimal ProductPrice
		{
			set{ _productprice=value;}
			get{return _productprice;}
		}
		/// <summary>
		/// 角色关联
		/// </summary>
		public string RoleRights
		{
			set{ _roleright=value;}
			get{return _roleright;}
		}
		/// <summary>
		/// 主键
		/// </summary>
		public int TreeID
		{
			set{ _treeid=value;}
			get{return _treeid;}
		}
		/// <summary>
		/// 树节点路径值
		/// </summary>
		public string TreeIds
		{
			set{ _treeids=value;}
			get{return _treeids;}
		}
		/// <summary>
		/// 节点名称
		/// </summary>
		public string TreeName
		{
			set{ _treename=value;}
			get{return _treename;}
		}
		/// <summary>
		/// 树的层级
		/// </summary>
		public int TreePath
		{
			set{ _treepath=value;}
			get{return _treepath;}
		}
		/// <summary>
		/// 节点类型
		/// </summary>
		public string TreeType
		{
			set{ _treetype=value;}
			get{return _treetype;}
		}
		/// <summary>
		/// 用户
		/// </summary>
		public int UserID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		#endregion Model

	}
}
