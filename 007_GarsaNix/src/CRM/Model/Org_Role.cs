/*
 * Holds one role as a serializable RoleID and RoleName, plus a creation time and eight Exp values,
 * each exposed through a property that stores and returns its field with no checks.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Org_Role:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Org_Role
	{
		/// <summary>
		/// Leaves RoleName and the five Exp strings empty rather than null, ints at 0 and
		/// CreateTime at DateTime.MinValue.
		/// </summary>
		public Org_Role()
		{}
		/// <summary>
		/// Positional order is alphabetical by parameter name, so roleID and roleName come after
		/// all the Exp values. Each argument is assigned through its setter unchanged.
		/// </summary>
		public Org_Role(DateTime createTime, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int roleID, string roleName)
		{
			this.CreateTime = createTime;
			this.Exp1 = exp1;
			this.Exp2 = exp2;
			this.Exp3 = exp3;
			this.Exp4 = exp4;
			this.Exp5 = exp5;
			this.Exp6 = exp6;
			this.Exp7 = exp7;
			this.Exp8 = exp8;
			this.RoleID = roleID;
			this.RoleName = roleName;
		}
		#region Model
		private DateTime _createtime;
		private string _exp1=string.Empty;
		private string _exp2=string.Empty;
		private string _exp3=string.Empty;
		private string _exp4=string.Empty;
		private string _exp5=string.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private int _roleid;
		private string _rolename=string.Empty;
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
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
		/// 角色ID
		/// </summary>
		public int RoleID
		{
			set{ _roleid=value;}
			get{return _roleid;}
		}
		/// <summary>
		/// 角色名称
		/// </summary>
		public string RoleName
		{
			set{ _rolename=value;}
			get{return _rolename;}
		}
		#endregion Model

	}
}
