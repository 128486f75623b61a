/*
 * Holds one row pairing an area and a province with a post number and a tel number, all kept as
 * strings, plus an int Post_Id. It is built empty or from all five values in order. Its properties
 * only read and write their fields, with no checks on format.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Post_Tel:实体类
	/// </summary>
	[Serializable]
	public partial class Model_Post_Tel
	{
		public Model_Post_Tel()
		{}
		public Model_Post_Tel(int post_Id, string area, string province, string postNo, string telNo)
		{
			_post_id = post_Id;
			_area = area;
			_province = province;
			_postno = postNo;
			_telno = telNo;
		}
		#region Model
		private int _post_id;
		private string _area;
		private string _province;
		private string _postno;
		private string _telno;
		public int Post_Id
		{
			set{ _post_id=value;}
			get{return _post_id;}
		}
		public string Area
		{
			set{ _area=value;}
			get{return _area;}
		}
		public string Province
		{
			set{ _province=value;}
			get{return _province;}
		}
		public string PostNo
		{
			set{ _postno=value;}
			get{return _postno;}
		}
		public string TelNo
		{
			set{ _telno=value;}
			get{return _telno;}
		}
		#endregion Model

	}
}
