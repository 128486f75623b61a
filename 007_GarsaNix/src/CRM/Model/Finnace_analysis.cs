/*
 * Carries one finance summary row: a date, an incoming amount, an outgoing amount and a third
 * stored amount, plus spare string and integer slots. Each value is exposed through a plain
 * get/set property over its own field. The class does no arithmetic, so whatever code fills it
 * decides every value.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Finnace_analysis:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Finnace_analysis
	{
		public Finnace_analysis()
		{}
		/// <summary>
		/// Arguments are in alphabetical order, not field order. finnace_in, finnace_out and
		/// finnace_Outin are all decimal, so swapping two of them compiles without warning. This
		/// model has only seven spare slots: four strings and three ints.
		/// </summary>
		public Finnace_analysis(string exp1, string exp2, string exp3, string exp4, int exp5, int exp6, int exp7,
			int finance_Id, DateTime finnace_Date, decimal finnace_in, decimal finnace_out, decimal finnace_Outin)
		{
			_finance_id=finance_Id;
			_finnace_date=finnace_Date;
			_finnace_in=finnace_in;
			_finnace_out=finnace_out;
			_finnace_outin=finnace_Outin;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
		}
		#region Model
		private int _finance_id;
		private DateTime _finnace_date;
		private decimal _finnace_in;
		private decimal _finnace_out;
		private decimal _finnace_outin;
		private string _exp1="";
		private string _exp2="";
		private string _exp3="";
		private string _exp4="";
		private int _exp5;
		private int _exp6;
		private int _exp7;
		public int Finance_Id
		{
			set{ _finance_id=value;}
			get{return _finance_id;}
		}
		public DateTime Finnace_Date
		{
			set{ _finnace_date=value;}
			get{return _finnace_date;}
		}
		public decimal Finnace_in
		{
			set{ _finnace_in=value;}
			get{return _finnace_in;}
		}
		public decimal Finnace_out
		{
			set{ _finnace_out=value;}
			get{return _finnace_out;}
		}
		/// <summary>
		/// This amount is stored independently, so changing Finnace_in or Finnace_out does not
		/// update it.
		/// </summary>
		public decimal Finnace_Outin
		{
			set{ _finnace_outin=value;}
			get{return _finnace_outin;}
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
		public int Exp5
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
		#endregion Model

	}
}
