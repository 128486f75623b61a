/*
 * Holds one planning entry as a serializable set of values: its content, a UserID, creation,
 * start, end and reminder times, and the IsFinish and IsWake flags. Properties are plain
 * pass-throughs with no checks, so nothing here keeps the start before the end or the reminder
 * inside that span.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// 实体类Planning_Main 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Planning_Main
	{
		/// <summary>
		/// All four DateTime fields start at DateTime.MinValue, strings at empty and ints at 0, so
		/// a new object reads as not finished and not enabled under the 0 meanings given on those
		/// two properties.
		/// </summary>
		public Planning_Main()
		{}
		/// <summary>
		/// Parameters are alphabetical, so the times arrive as createTime and endTime first, then
		/// remindTime and stateTime after the Exp values, content and planningID. Each is stored
		/// through its setter unchanged.
		/// </summary>
		public Planning_Main(DateTime createTime, DateTime endTime, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int isFinish, int isWake, string planningContent, int planningID, DateTime remindTime, DateTime stateTime, int userID)
		{
			this.CreateTime = createTime;
			this.EndTime = endTime;
			this.Exp1 = exp1;
			this.Exp2 = exp2;
			this.Exp3 = exp3;
			this.Exp4 = exp4;
			this.Exp5 = exp5;
			this.Exp6 = exp6;
			this.Exp7 = exp7;
			this.Exp8 = exp8;
			this.IsFinish = isFinish;
			this.IsWake = isWake;
			this.PlanningContent = planningContent;
			this.PlanningID = planningID;
			this.RemindTime = remindTime;
			this.StateTime = stateTime;
			this.UserID = userID;
		}
		#region Model
		private DateTime _createtime;
		private DateTime _endtime;
		private string _exp1=string.Empty;
		private string _exp2=string.Empty;
		private string _exp3=string.Empty;
		private string _exp4=string.Empty;
		private string _exp5=string.Empty;
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private int _isfinish;
		private int _iswake;
		private string _planningcontent=string.Empty;
		private int _planningid;
		private DateTime _remindtime;
		/// <summary>
		/// Backs the StateTime property, which the constructor fills from stateTime. The serialized
		/// form records this field name, so renaming it breaks reading data serialized before the
		/// rename.
		/// </summary>
		private DateTime _starttime;
		private int _userid;
		public DateTime CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public DateTime EndTime
		{
			set{ _endtime=value;}
			get{return _endtime;}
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
		/// 0：没有完成 1：计划已经完成
		/// </summary>
		public int IsFinish
		{
			set{ _isfinish=value;}
			get{return _isfinish;}
		}
		/// <summary>
		/// 0：表示不启用 1：表示启用
		/// </summary>
		public int IsWake
		{
			set{ _iswake=value;}
			get{return _iswake;}
		}
		public string PlanningContent
		{
			set{ _planningcontent=value;}
			get{return _planningcontent;}
		}
		public int PlanningID
		{
			set{ _planningid=value;}
			get{return _planningid;}
		}
		public DateTime RemindTime
		{
			set{ _remindtime=value;}
			get{return _remindtime;}
		}
		public DateTime StateTime
		{
			set{ _starttime=value;}
			get{return _starttime;}
		}
		public int UserID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		#endregion Model

	}
}
