/*
 * Holds one planning record as plain mutable state: a user id, StateTime and EndTime, content
 * text, creation and remind times, two int flags and eight spare slots. An instance is either
 * built empty and filled through its setters, or built from every value at once in a fixed order.
 * No property validates, converts or depends on another. The Serializable attribute lets runtime
 * serializers copy the private fields directly.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Planning_Main:实体类
	/// </summary>
	[Serializable]
	public partial class Model_Planning_Main
	{
		/// <summary>
		/// Leaves every int at 0, every string null and every DateTime at DateTime.MinValue, so
		/// callers must set each property they rely on.
		/// </summary>
		public Model_Planning_Main()
		{}
		/// <summary>
		/// Copies each argument into its field in parameter order. The four DateTime arguments and
		/// the five string spares sit side by side, so swapping two of them still compiles and
		/// stores values in the wrong properties.
		/// </summary>
		public Model_Planning_Main(int planningID, int userID, DateTime stateTime, DateTime endTime, string planningContent, DateTime createTime, DateTime remindTime, int isWake, int isFinish, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_planningid = planningID;
			_userid = userID;
			_statetime = stateTime;
			_endtime = endTime;
			_planningcontent = planningContent;
			_createtime = createTime;
			_remindtime = remindTime;
			_iswake = isWake;
			_isfinish = isFinish;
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
		/// <summary>
		/// Each field backs exactly one property. Under binary serialization the field names are
		/// part of the stored shape, so renaming a field changes what stored data the class can
		/// read back.
		/// </summary>
		private int _planningid;
		private int _userid;
		private DateTime _statetime;
		private DateTime _endtime;
		private string _planningcontent;
		private DateTime _createtime;
		private DateTime _remindtime;
		private int _iswake;
		private int _isfinish;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		public int PlanningID
		{
			set{ _planningid=value;}
			get{return _planningid;}
		}
		public int UserID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public DateTime StateTime
		{
			set{ _statetime=value;}
			get{return _statetime;}
		}
		public DateTime EndTime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
		public string PlanningContent
		{
			set{ _planningcontent=value;}
			get{return _planningcontent;}
		}
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public DateTime RemindTime
		{
			set{ _remindtime=value;}
			get{return _remindtime;}
		}
		/// <summary>
		/// IsWake and IsFinish are plain ints and their setters accept any value, so any meaning
		/// such as 0 or 1 is kept only by callers.
		/// </summary>
		public int IsWake
		{
			set{ _iswake=value;}
			get{return _iswake;}
		}
		public int IsFinish
		{
			set{ _isfinish=value;}
			get{return _isfinish;}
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
