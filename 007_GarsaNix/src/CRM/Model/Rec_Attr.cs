/*
 * Holds one Rec_Attr row as twelve private fields behind pass-through read/write properties. It is
 * filled either by the empty constructor and later property sets or by the twelve-argument
 * constructor. No member validates or derives a value.
 */
using System;
 
namespace CRM.Model
{
[Serializable]
public class Rec_Attr
{
        public Rec_Attr()   
        {
        }
        /// <summary>
        /// Values land in their fields exactly as passed. A null name or path overrides the
        /// string.Empty default, so a later read can return null.
        /// </summary>
        public Rec_Attr(int attr_Id,string attr_Name,string attr_Path,string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,
            int exp8,int rec_ID)
        {
            _attr_Id=attr_Id;
            _attr_Name=attr_Name;
            _attr_Path=attr_Path;
            _exp1=exp1;
            _exp2=exp2;
            _exp3=exp3;
            _exp4=exp4;
            _exp5=exp5;
            _exp6=exp6;
            _exp7=exp7;
            _exp8=exp8;
            _rec_ID=rec_ID;
        }

	#region Model
	private int _attr_Id;
	private string _attr_Name=string.Empty;
	/// <summary>
	/// Attr_Path is kept as an opaque string; nothing here checks, normalises or opens it.
	/// </summary>
	private string _attr_Path=string.Empty;
	private string _exp1=string.Empty;
	private string _exp2=string.Empty;
	private string _exp3=string.Empty;
	private string _exp4=string.Empty;
	private string _exp5=string.Empty;
	private int _exp6;
	private int _exp7;
	private int _exp8;
	/// <summary>
	/// Rec_ID is only stored; no lookup in this class ties it to another object.
	/// </summary>
	private int _rec_ID;
	public int Attr_Id
	{
		set{ _attr_Id=value;}
		get{return _attr_Id;}
	}
	public string Attr_Name
	{
		set{ _attr_Name=value;}
		get{return _attr_Name;}
	}
	public string Attr_Path
	{
		set{ _attr_Path=value;}
		get{return _attr_Path;}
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
	public int Rec_ID
	{
		set{ _rec_ID=value;}
		get{return _rec_ID;}
	}
	#endregion Model

}
}
