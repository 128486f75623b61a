/*
 * Holds one record of a product problem handled for a client. It stores a service date; the client
 * and the contact, each as an id beside a name; the product name, reason and handling text; a
 * finish flag; a product id; a creation time; and eight spare values. Names are stored copies next
 * to their ids, so a later change to the client or contact does not reach this object unless a
 * caller sets the name again. An instance is built empty or from all twenty values in order.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Product_Services:实体类
	/// </summary>
	[Serializable]
	public partial class Model_Product_Services
	{
		public Model_Product_Services()
		{}
		/// <summary>
		/// After the first two arguments the types run int, int, five strings, int, int, DateTime.
		/// Values can be swapped within a run with no compiler error: client_Id with contact_Id,
		/// any of the five text values, or isFinish with poduct_ConID.
		/// </summary>
		public Model_Product_Services(int product_ServicesID, DateTime service_Date, int client_Id, int contact_Id, string client_Name, string contact_Name, string product_Name, string product_Reason, string deal_Method, int isFinish, int poduct_ConID, DateTime creadata, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_product_servicesid = product_ServicesID;
			_service_date = service_Date;
			_client_id = client_Id;
			_contact_id = contact_Id;
			_client_name = client_Name;
			_contact_name = contact_Name;
			_product_name = product_Name;
			_product_reason = product_Reason;
			_deal_method = deal_Method;
			// The setter stores any int, so the 0 or 1 meaning is kept only by callers, and a
			// value such as 2 is stored as is.
			_isfinish = isFinish;
			// Product_Name holds the product as text, while Poduct_ConID holds it as an id. The
			// two are set separately, and nothing checks that they refer to the same product.
			_poduct_conid = poduct_ConID;
			_creadata = creadata;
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
		private int _product_servicesid;
		private DateTime _service_date;
		private int _client_id;
		private int _contact_id;
		private string _client_name;
		private string _contact_name;
		private string _product_name;
		private string _product_reason;
		private string _deal_method;
		private int _isfinish;
		private int _poduct_conid;
		/// <summary>
		/// Creadata and Service_Date are separate DateTimes. An empty instance leaves both at
		/// DateTime.MinValue rather than the current time.
		/// </summary>
		private DateTime _creadata;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		/// <summary>
		/// 产品问题解决记录编号
		/// </summary>
		public int Product_ServicesID
		{
			set{ _product_servicesid=value;}
			get{return _product_servicesid;}
		}
		/// <summary>
		/// 服务日期
		/// </summary>
		public DateTime Service_Date
		{
			set{ _service_date=value;}
			get{return _service_date;}
		}
		/// <summary>
		/// 客户编号
		/// </summary>
		public int Client_Id
		{
			set{ _client_id=value;}
			get{return _client_id;}
		}
		/// <summary>
		/// 客户联系人编号
		/// </summary>
		public int Contact_Id
		{
			set{ _contact_id=value;}
			get{return _contact_id;}
		}
		/// <summary>
		/// 客户名称
		/// </summary>
		public string Client_Name
		{
			set{ _client_name=value;}
			get{return _client_name;}
		}
		/// <summary>
		/// 联系人
		/// </summary>
		public string Contact_Name
		{
			set{ _contact_name=value;}
			get{return _contact_name;}
		}
		/// <summary>
		/// 问题产品
		/// </summary>
		public string Product_Name
		{
			set{ _product_name=value;}
			get{return _product_name;}
		}
		/// <summary>
		/// 问题原因
		/// </summary>
		public string Product_Reason
		{
			set{ _product_reason=value;}
			get{return _product_reason;}
		}
		/// <summary>
		/// 处理方法
		/// </summary>
		public string Deal_Method
		{
			set{ _deal_method=value;}
			get{return _deal_method;}
		}
		/// <summary>
		/// 是否结案（0否1是）
		/// </summary>
		public int IsFinish
		{
			set{ _isfinish=value;}
			get{return _isfinish;}
		}
		/// <summary>
		/// 产品编号
		/// </summary>
		public int Poduct_ConID
		{
			set{ _poduct_conid=value;}
			get{return _poduct_conid;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime Creadata
		{
			set{ _creadata=value;}
			get{return _creadata;}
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
