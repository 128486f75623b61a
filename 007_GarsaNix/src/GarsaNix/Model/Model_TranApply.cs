/*
 * Records one application about a client as a serializable data object. It holds who applied and
 * when (User_ID, User_Name, ApplyDate), the ApplyType and Reason, the AgrState, AgrUser and
 * AgrDate fields, and spare Exp1–Exp8. The client and the user each appear as both an id and a
 * name, and nothing here keeps each pair consistent. The 19-argument constructor and the setters
 * store whatever they are given.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_TranApply 的摘要说明
	/// </summary>
	[Serializable]
	public class Model_TranApply
	{
		#region 私有成员
		
		private int _checkid;
		private int _clientid;
		/// <summary>
		/// ClientName is stored next to ClientID, not derived from it, so setting one leaves the
		/// other unchanged.
		/// </summary>
		private string _clientname;
		private int _user_id;
		private string _user_name;
		private DateTime _applydate;
		/// <summary>
		/// AgrDate is a non-nullable DateTime, so it holds DateTime.MinValue until it is set. Code
		/// reading it can tell "unset" apart from a real date only by comparing against that value.
		/// </summary>
		private DateTime _agrdate;
		private string _applytype;
		/// <summary>
		/// AgrState and AgrUser are plain strings, and this class enforces no state values or
		/// transitions.
		/// </summary>
		private string _agrstate;
		private string _agruser;
		private string _reason;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;

		#endregion

		#region 构造函数

		public Model_TranApply()
		{}
		
		/// <summary>
		/// applyDate and agrDate are adjacent DateTime parameters, so swapping them compiles and
		/// stores each date in the other's field.
		/// </summary>
		public Model_TranApply( int checkID, int clientID, string clientName, int user_ID, string user_Name, DateTime applyDate, DateTime agrDate, string applyType, string agrState, string agrUser, string reason, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8 )
		{ 
			_checkid = checkID;
			_clientid = clientID;
			_clientname = clientName;
			_user_id = user_ID;
			_user_name = user_Name;
			_applydate = applyDate;
			_agrdate = agrDate;
			_applytype = applyType;
			_agrstate = agrState;
			_agruser = agrUser;
			_reason = reason;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
		}

		#endregion

		#region 阐述属性

		public int CheckID
		{
			set{ _checkid = value; }
			get{ return _checkid; }
		}

		public int ClientID
		{
			set{ _clientid = value; }
			get{ return _clientid; }
		}

		public string ClientName
		{
			set{ _clientname = value; }
			get{ return _clientname; }
		}

		public int User_ID
		{
			set{ _user_id = value; }
			get{ return _user_id; }
		}

		public string User_Name
		{
			set{ _user_name = value; }
			get{ return _user_name; }
		}

		public DateTime ApplyDate
		{
			set{ _applydate = value; }
			get{ return _applydate; }
		}

		public DateTime AgrDate
		{
			set{ _agrdate = value; }
			get{ return _agrdate; }
		}

		public string ApplyType
		{
			set{ _applytype = value; }
			get{ return _applytype; }
		}

		public string AgrState
		{
			set{ _agrstate = value; }
			get{ return _agrstate; }
		}

		public string AgrUser
		{
			set{ _agruser = value; }
			get{ return _agruser; }
		}

		public string Reason
		{
			set{ _reason = value; }
			get{ return _reason; }
		}

		public string Exp1
		{
			set{ _exp1 = value; }
			get{ return _exp1; }
		}

		public string Exp2
		{
			set{ _exp2 = value; }
			get{ return _exp2; }
		}

		public string Exp3
		{
			set{ _exp3 = value; }
			get{ return _exp3; }
		}

		public string Exp4
		{
			set{ _exp4 = value; }
			get{ return _exp4; }
		}

		public string Exp5
		{
			set{ _exp5 = value; }
			get{ return _exp5; }
		}

		public int Exp6
		{
			set{ _exp6 = value; }
			get{ return _exp6; }
		}

		public int Exp7
		{
			set{ _exp7 = value; }
			get{ return _exp7; }
		}

		public int Exp8
		{
			set{ _exp8 = value; }
			get{ return _exp8; }
		}

		#endregion

	}
}
