/*
 * Holds one role: its id, name and creation date, plus eight spare fields (five strings, three
 * integers). The empty constructor leaves the id at 0, the name null and the date at
 * DateTime.MinValue; the eleven-argument constructor copies every argument into its field in
 * order, with no checks.
 */
using System;
 namespace GarsaNix.Model{
	/// <summary>
	/// Formatter-based serialization writes every private field, so they form part of the stored
	/// shape.
	/// </summary>
	[Serializable]
	public class Model_Org_Role{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Model_Org_Role(){}
		
		/// <summary>
		/// exp1 to exp5 share String and exp6 to exp8 share Int32, so swapping neighbours within
		/// either run compiles and silently misplaces values.
		/// </summary>
		public Model_Org_Role(Int32 roleID,String roleName,DateTime createTime,
			String exp1,String exp2,String exp3,String exp4,String exp5,Int32 exp6,
			Int32 exp7,Int32 exp8){
				this._roleid = roleID;
				this._rolename = roleName;
				this._createtime = createTime;
				this._exp1 = exp1;
				this._exp2 = exp2;
				this._exp3 = exp3;
				this._exp4 = exp4;
				this._exp5 = exp5;
				this._exp6 = exp6;
				this._exp7 = exp7;
				this._exp8 = exp8;
			}

		private Int32 _roleid;
		/// <summary>
		/// 角色ID
		/// </summary>
		public Int32 RoleID
		{
			get{ return _roleid; }
			set{ _roleid = value; }
		}

		private String _rolename;
		/// <summary>
		/// 角色名称
		/// </summary>
		public String RoleName
		{
			get{ return _rolename; }
			set{ _rolename = value; }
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
