/*
 * Holds one menu entry: name, link, image, code, group, ordering value and the id of its parent
 * entry, plus spare slots. Entries form a tree only through Menu_ParentId, which points at another
 * entry's MenuId. The class keeps no child list and checks no link.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Menu:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Menu
	{
		public Menu()
		{}
		/// <summary>
		/// With alphabetical parameter order, menuId comes last. menu_Group, menu_ParentId and
		/// menuId are all int, so a misplaced argument compiles silently.
		/// </summary>
		public Menu(string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8,
			string menu_Code, int menu_Group, string menu_Img, string menu_Name, string menu_Order, int menu_ParentId,
			string menu_Url, int menuId)
		{
			_menuid=menuId;
			_menu_name=menu_Name;
			_menu_parentid=menu_ParentId;
			_menu_url=menu_Url;
			_menu_img=menu_Img;
			_menu_code=menu_Code;
			_menu_group=menu_Group;
			_menu_order=menu_Order;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
		}
		#region Model
		private int _menuid;
		private string _menu_name="";
		/// <summary>
		/// This defaults to 0 when it is never set.
		/// </summary>
		private int _menu_parentid;
		private string _menu_url="";
		private string _menu_img="";
		private string _menu_code="";
		/// <summary>
		/// This is a plain int, and no allowed range is enforced.
		/// </summary>
		private int _menu_group;
		/// <summary>
		/// This is kept as a string, so ordering by it compares text. Under ordinal comparison,
		/// "10" sorts before "9".
		/// </summary>
		private string _menu_order="";
		private string _exp1="";
		private string _exp2="";
		private string _exp3="";
		private string _exp4="";
		private string _exp5="";
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public int MenuId
		{
			set{ _menuid=value;}
			get{return _menuid;}
		}
		public string Menu_Name
		{
			set{ _menu_name=value;}
			get{return _menu_name;}
		}
		public int Menu_ParentId
		{
			set{ _menu_parentid=value;}
			get{return _menu_parentid;}
		}
		public string Menu_Url
		{
			set{ _menu_url=value;}
			get{return _menu_url;}
		}
		public string Menu_Img
		{
			set{ _menu_img=value;}
			get{return _menu_img;}
		}
		public string Menu_Code
		{
			set{ _menu_code=value;}
			get{return _menu_code;}
		}
		public int Menu_Group
		{
			set{ _menu_group=value;}
			get{return _menu_group;}
		}
		public string Menu_Order
		{
			set{ _menu_order=value;}
			get{return _menu_order;}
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
		#endregion Model

	}
}
