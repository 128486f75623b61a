/*
 * Holds one Post_Id with Province, Area, PostNo and TelNo strings, as a serializable object whose
 * properties store and return their fields with no checks.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Post_Tel:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Post_Tel
	{
		public Post_Tel()
		{}
		/// <summary>
		/// Parameters are alphabetical, area first and telNo last, and are stored unchanged. The
		/// parameterless constructor instead leaves every string empty and Post_Id at 0.
		/// </summary>
		public Post_Tel(string area, int post_Id, string postNo, string province, string telNo)
		{
			this.Area = area;
			this.Post_Id = post_Id;
			this.PostNo = postNo;
			this.Province = province;
			this.TelNo = telNo;
		}
		#region Model
		private string _area=string.Empty;
		private int _post_id;
		private string _postno=string.Empty;
		private string _province=string.Empty;
		private string _telno=string.Empty;
		public string Area
		{
			set{ _area=value;}
			get{return _area;}
		}
		public int Post_Id
		{
			set{ _post_id=value;}
			get{return _post_id;}
		}
		public string PostNo
		{
			set{ _postno=value;}
			get{return _postno;}
		}
		public string Province
		{
			set{ _province=value;}
			get{return _province;}
		}
		public string TelNo
		{
			set{ _telno=value;}
			get{return _telno;}
		}
		#endregion Model

	}
}
