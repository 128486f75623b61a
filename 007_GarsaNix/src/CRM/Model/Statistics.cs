/*
 * Holds one Statistics row as sixteen private fields behind pass-through read/write properties. It
 * has six Add-prefixed values (one decimal, five ints), a DateNow timestamp, seven Expr values of
 * mixed types, indexs and UserId. The class computes no totals or differences, so every figure is
 * whatever the caller stored. Setting or reading DateNow never consults the clock.
 */
using System;
 
namespace CRM.Model
{
[Serializable]
public class Statistics
{
        public Statistics()   
        {
        }
        /// <summary>
        /// Parameters map to fields one for one in order. expr4 and expr5 are decimals while expr1
        /// to expr3 are ints, so an int argument such as 5 given for expr4 converts implicitly to
        /// 5m and still compiles, which hides a misplaced argument.
        /// </summary>
        public Statistics(decimal addAmount,int addContract,int addCustomer,int addIntention,int addLost,int addPotential,
            DateTime dateNow,int expr1,int expr2,int expr3,decimal expr4,decimal expr5,DateTime expr6,string expr7,int indexs,int userId)
        {
            _AddAmount=addAmount;
            _AddContract=addContract;
            _AddCustomer=addCustomer;
            _AddIntention=addIntention;
            _AddLost=addLost;
            _AddPotential=addPotential;
            _DateNow=dateNow;
            _Expr1=expr1;
            _Expr2=expr2;
            _Expr3=expr3;
            _Expr4=expr4;
            _Expr5=expr5;
            _Expr6=expr6;
            _Expr7=expr7;
            _indexs=indexs;
            _userId=userId;
        }

	#region Model
	/// <summary>
	/// AddAmount, Expr4 and Expr5 use decimal, so their values are held exactly in base 10 and are
	/// not rounded by this class.
	/// </summary>
	private decimal _AddAmount;
	private int _AddContract;
	private int _AddCustomer;
	private int _AddIntention;
	private int _AddLost;
	private int _AddPotential;
	private DateTime _DateNow;
	private int _Expr1;
	private int _Expr2;
	private int _Expr3;
	private decimal _Expr4;
	private decimal _Expr5;
	private DateTime _Expr6;
	/// <summary>
	/// _Expr7 has no initializer, so unlike the string fields of the other model classes it reads
	/// as null until it is set.
	/// </summary>
	private string _Expr7;
	private int _indexs;
	private int _userId;
	public decimal AddAmount
	{
		set{ _AddAmount=value;}
		get{return _AddAmount;}
	}
	public int AddContract
	{
		set{ _AddContract=value;}
		get{return _AddContract;}
	}
	public int AddCustomer
	{
		set{ _AddCustomer=value;}
		get{return _AddCustomer;}
	}
	public int AddIntention
	{
		set{ _AddIntention=value;}
		get{return _AddIntention;}
	}
	public int AddLost
	{
		set{ _AddLost=value;}
		get{return _AddLost;}
	}
	public int AddPotential
	{
		set{ _AddPotential=value;}
		get{return _AddPotential;}
	}
	public DateTime DateNow
	{
		set{ _DateNow=value;}
		get{return _DateNow;}
	}
	public int Expr1
	{
		set{ _Expr1=value;}
		get{return _Expr1;}
	}
	public int Expr2
	{
		set{ _Expr2=value;}
		get{return _Expr2;}
	}
	public int Expr3
	{
		set{ _Expr3=value;}
		get{return _Expr3;}
	}
	public decimal Expr4
	{
		set{ _Expr4=value;}
		get{return _Expr4;}
	}
	public decimal Expr5
	{
		set{ _Expr5=value;}
		get{return _Expr5;}
	}
	public DateTime Expr6
	{
		set{ _Expr6=value;}
		get{return _Expr6;}
	}
	public string Expr7
	{
		set{ _Expr7=value;}
		get{return _Expr7;}
	}
	/// <summary>
	/// This property keeps the lowercase name indexs, matching its field rather than the
	/// capitalised style of the other properties, so code that uses it must spell it exactly that
	/// way.
	/// </summary>
	public int indexs
	{
		set{ _indexs=value;}
		get{return _indexs;}
	}
	public int UserId
	{
		set{ _userId=value;}
		get{return _userId;}
	}
	#endregion Model

}
}
