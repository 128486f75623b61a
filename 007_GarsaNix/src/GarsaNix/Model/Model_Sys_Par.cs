/*
 * Holds one row of system parameters as a serializable data object. It has a Sys_ID, five settings
 * kept as text, eight spare strings, two spare dates and two spare ints. Values pass through the
 * 18-argument constructor or the setters unchanged. No parsing or range check is done anywhere in
 * this class.
 */
using System;
namespace GarsaNix.Model
{
	/// <summary>
	/// Model_Sys_Par 的摘要说明
	/// </summary>
	[Serializable]
	public class Model_Sys_Par
	{
		#region 私有成员
		private int _sys_id;
		/// <summary>
		/// Although several of these names end in Date, the fields are strings. Nothing here parses
		/// them, so a malformed value is stored and returned as is, and comparing two of them
		/// compares text rather than time.
		/// </summary>
		private string _sys_cp_date;
		private string _sys_cl_date;
		private string _sys_cwake_date;
		private string _sys_cw_point;
		private string _sys_conwake_date;
		private string _exp1;
		private string _exp2;
		private string _exp3;
		private string _exp4;
		private string _exp5;
		private string _exp6;
		private string _exp7;
		private string _exp8;
		/// <summary>
		/// Exp9 and Exp10 are DateTime, unlike the text settings above. They hold a real time value
		/// and default to DateTime.MinValue when the empty constructor is used.
		/// </summary>
		private DateTime _exp9;
		private DateTime _exp10;
		private int _exp11;
		private int _exp12;

		#endregion

		#region 构造函数
		public Model_Sys_Par()
		{}
		
		/// <summary>
		/// Thirteen string parameters follow sys_ID in a row, so misordered arguments compile
		/// silently. Match them to the field declaration order above.
		/// </summary>
		public Model_Sys_Par( int sys_ID, string sys_Cp_Date, string sys_CL_Date, string sys_CWake_Date, string sys_CW_Point, string sys_ConWake_Date, string exp1, string exp2, string exp3, string exp4, string exp5, string exp6, string exp7, string exp8, DateTime exp9, DateTime exp10, int exp11, int exp12 )
		{ 
			_sys_id = sys_ID;
			_sys_cp_date = sys_Cp_Date;
			_sys_cl_date = sys_CL_Date;
			_sys_cwake_date = sys_CWake_Date;
			_sys_cw_point = sys_CW_Point;
			_sys_conwake_date = sys_ConWake_Date;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
			_exp9 = exp9;
			_exp10 = exp10;
			_exp11 = exp11;
			_exp12 = exp12;
		}

		#endregion

		#region 阐述属性

		public int Sys_ID
		{
			set{ _sys_id = value; }
			get{ return _sys_id; }
		}

		public string Sys_Cp_Date
		{
			set{ _sys_cp_date = value; }
			get{ return _sys_cp_date; }
		}

		public string Sys_CL_Date
		{
			set{ _sys_cl_date = value; }
			get{ return _sys_cl_date; }
		}

		public string Sys_CWake_Date
		{
			set{ _sys_cwake_date = value; }
			get{ return _sys_cwake_date; }
		}

		public string Sys_CW_Point
		{
			set{ _sys_cw_point = value; }
			get{ return _sys_cw_point; }
		}

		public string Sys_ConWake_Date
		{
			set{ _sys_conwake_date = value; }
			get{ return _sys_conwake_date; }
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

		public string Exp6
		{
			set{ _exp6 = value; }
			get{ return _exp6; }
		}

		public string Exp7
		{
			set{ _exp7 = value; }
			get{ return _exp7; }
		}

		public string Exp8
		{
			set{ _exp8 = value; }
			get{ return _exp8; }
		}

		public DateTime Exp9
		{
			set{ _exp9 = value; }
			get{ return _exp9; }
		}

		public DateTime Exp10
		{
			set{ _exp10 = value; }
			get{ return _exp10; }
		}

		public int Exp11
		{
			set{ _exp11 = value; }
			get{ return _exp11; }
		}

		public int Exp12
		{
			set{ _exp12 = value; }
			get{ return _exp12; }
		}

		#endregion

	}
}
