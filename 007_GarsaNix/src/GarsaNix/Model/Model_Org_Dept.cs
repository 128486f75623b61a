/*
 * Describes one node of an organisation tree: id and name, parent, a path number and id list, a
 * type, a manager, role rights, an ordering key and two money amounts, plus eight spare fields.
 * Nodes link only through ParentID and the path fields; nothing here builds or checks the tree, so
 * values stay exactly as callers set them. Objects are filled through setters after the empty
 * constructor or through the twenty-one-argument constructor, which copies each argument into its
 * field in order.
 */
using System;
 namespace GarsaNix.Model{
	/// <summary>
	/// Formatter-based serialization writes every private field, so their names and types form the
	/// stored shape.
	/// </summary>
	[Serializable]
	public class Model_Org_Dept{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Model_Org_Dept(){}
		
		/// <summary>
		/// treeID, parentID and treePath are all Int32, and perPay and productPrice are both
		/// Decimal, so a positional mix-up among them compiles; callers must match this order
		/// exactly.
		/// </summary>
		public Model_Org_Dept(Int32 treeID,String treeName,Int32 parentID,
			String description,DateTime createTime,Int32 treePath,String treeIds,
			String treeType,Int32 userID,String roleRights,Int32 orders,Decimal perPay,
			Decimal productPrice,String exp1,String exp2,String exp3,String exp4,
			String exp5,Int32 exp6,Int32 exp7,Int32 exp8){
				this._treeid = treeID;
				this._treename = treeName;
				this._parentid = parentID;
				this._description = description;
				this._createtime = createTime;
				this._treepath = treePath;
				this._treeids = treeIds;
				this._treetype = treeType;
				this._userid = userID;
				this._rolerights = roleRights;
				this._orders = orders;
				this._perpay = perPay;
				this._productprice = productPrice;
				this._exp1 = exp1;
				this._exp2 = exp2;
				this._exp3 = exp3;
				this._exp4 = exp4;
				this._exp5 = exp5;
				this._exp6 = exp6;
				this._exp7 = exp7;
				this._exp8 = exp8;
			}

		private Int32 _treeid;
		/// <summary>
		/// ID
		/// </summary>
		public Int32 TreeID
		{
			get{ return _treeid; }
			set{ _treeid = value; }
		}

		private String _treename;
		/// <summary>
		/// 名称
		/// </summary>
		public String TreeName
		{
			get{ return _treename; }
			set{ _treename = value; }
		}

		/// <summary>
		/// Nothing here rejects a ParentID equal to TreeID or any other cycle; the empty
		/// constructor leaves 0.
		/// </summary>
		private Int32 _parentid;
		/// <summary>
		/// 父ID
		/// </summary>
		public Int32 ParentID
		{
			get{ return _parentid; }
			set{ _parentid = value; }
		}

		private String _description;
		/// <summary>
		/// 描述
		/// </summary>
		public String Description
		{
			get{ return _description; }
			set{ _description = value; }
		}

		private DateTime _createtime;
		/// <summary>
		/// 创建日期
		/// </summary>
		public DateTime CreateTime
		{
			get{ return _createtime; }
			set{ _createtime = value; }
		}

		/// <summary>
		/// This is an Int32 while TreeIds is a String, so only TreeIds can hold a sequence of ids;
		/// this field holds one number.
		/// </summary>
		private Int32 _treepath;
		/// <summary>
		/// 父路径
		/// </summary>
		public Int32 TreePath
		{
			get{ return _treepath; }
			set{ _treepath = value; }
		}

		private String _treeids;
		/// <summary>
		/// 父路径ID
		/// </summary>
		public String TreeIds
		{
			get{ return _treeids; }
			set{ _treeids = value; }
		}

		private String _treetype;
		/// <summary>
		/// 类型
		/// </summary>
		public String TreeType
		{
			get{ return _treetype; }
			set{ _treetype = value; }
		}

		private Int32 _userid;
		/// <summary>
		/// 主管ID
		/// </summary>
		public Int32 UserID
		{
			get{ return _userid; }
			set{ _userid = value; }
		}

		private String _rolerights;
		/// <summary>
		/// 所拥有的角色,
		/// </summary>
		public String RoleRights
		{
			get{ return _rolerights; }
			set{ _rolerights = value; }
		}

		/// <summary>
		/// A plain integer with no uniqueness check, so siblings sharing a value have no tie-break
		/// defined here.
		/// </summary>
		private Int32 _orders;
		/// <summary>
		/// 排序
		/// </summary>
		public Int32 Orders
		{
			get{ return _orders; }
			set{ _orders = value; }
		}

		private Decimal _perpay;
		/// <summary>
		/// 勤务补贴
		/// </summary>
		public Decimal PerPay
		{
			get{ return _perpay; }
			set{ _perpay = value; }
		}

		private Decimal _productprice;
		/// <summary>
		/// 成品价格
		/// </summary>
		public Decimal ProductPrice
		{
			get{ return _productprice; }
			set{ _productprice = value; }
		}

		private String _exp1;
		public String Exp1
		{
			get{ return _exp1; }
			set{ _exp1 = value; }
		}

		private String _exp2;
		public String Exp2
		{
			get{ return _exp2; }
			set{ _exp2 = value; }
		}

		private String _exp3;
		public String Exp3
		{
			get{ return _exp3; }
			set{ _exp3 = value; }
		}

		private String _exp4;
		public String Exp4
		{
			get{ return _exp4; }
			set{ _exp4 = value; }
		}

		private String _exp5;
		public String Exp5
		{
			get{ return _exp5; }
			set{ _exp5 = value; }
		}

		private Int32 _exp6;
		public Int32 Exp6
		{
			get{ return _exp6; }
			set{ _exp6 = value; }
		}

		private Int32 _exp7;
		public Int32 Exp7
		{
			get{ return _exp7; }
			set{ _exp7 = value; }
		}

		private Int32 _exp8;
		public Int32 Exp8
		{
			get{ return _exp8; }
			set{ _exp8 = value; }
		}

	}
}
