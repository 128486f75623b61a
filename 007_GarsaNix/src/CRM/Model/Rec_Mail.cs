/*
 * Holds one mail record as plain values: nineteen private fields, each behind a read/write
 * property that stores and returns exactly what it is given. The record carries two timestamps,
 * Do_Date and Fetch_Date, along with subject, content, format, level, size and two address
 * strings. Nothing here derives one field from another, so Mail_Size is not computed from
 * Mail_Content and has to be supplied separately.
 */
using System;
 
namespace CRM.Model
{
[Serializable]
public class Rec_Mail
{
        /// <summary>
        /// After this constructor, strings read as string.Empty, ints as 0, and both dates as
        /// DateTime.MinValue.
        /// </summary>
        public Rec_Mail()   
        {
        }
        /// <summary>
        /// Parameters are taken by position and copied without checks. mail_Content, mail_Format,
        /// mail_IsRead and mail_Level are four strings in a row, so passing them in the wrong order
        /// compiles and stores text in the wrong fields.
        /// </summary>
        public Rec_Mail(DateTime do_Date, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8,
                        DateTime fetch_Date, string mail_Content, string mail_Format, string mail_IsRead, string mail_Level, int mail_Size,
                        string mail_Subject, int rec_ID, string recs_Mail, string send_Mail)
        {
            _do_Date=do_Date;
            _exp1=exp1;
            _exp2=exp2;
            _exp3=exp3;
            _exp4=exp4;
            _exp5=exp5;
            _exp6=exp6;
            _exp7=exp7;
            _exp8=exp8;
            _fetch_Date=fetch_Date;
            _mail_Content=mail_Content;
            _mail_Format=mail_Format;
            _mail_IsRead=mail_IsRead;
            _mail_Level=mail_Level;
            _mail_Size=mail_Size;
            _mail_Subject=mail_Subject;
            _rec_ID=rec_ID;
            _recs_Mail=recs_Mail;
            _send_Mail=send_Mail;

        }

	#region Model
	private DateTime _do_Date;
	private string _exp1=string.Empty;
	private string _exp2=string.Empty;
	private string _exp3=string.Empty;
	private string _exp4=string.Empty;
	private string _exp5=string.Empty;
	private int _exp6;
	private int _exp7;
	private int _exp8;
	private DateTime _fetch_Date;
	private string _mail_Content=string.Empty;
	private string _mail_Format=string.Empty;
	/// <summary>
	/// Mail_IsRead is a string, not a bool, so the read state is whatever text is stored; this
	/// class fixes no particular values for it.
	/// </summary>
	private string _mail_IsRead=string.Empty;
	private string _mail_Level=string.Empty;
	/// <summary>
	/// An int holds the size, so the largest size it can represent is int.MaxValue.
	/// </summary>
	private int _mail_Size;
	private string _mail_Subject=string.Empty;
	private int _rec_ID;
	private string _recs_Mail=string.Empty;
	private string _send_Mail=string.Empty;
	public DateTime Do_Date
	{
		set{ _do_Date=value;}
		get{return _do_Date;}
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
	public DateTime Fetch_Date
	{
		set{ _fetch_Date=value;}
		get{return _fetch_Date;}
	}
	public string Mail_Content
	{
		set{ _mail_Content=value;}
		get{return _mail_Content;}
	}
	public string Mail_Format
	{
		set{ _mail_Format=value;}
		get{return _mail_Format;}
	}
	public string Mail_IsRead
	{
		set{ _mail_IsRead=value;}
		get{return _mail_IsRead;}
	}
	public string Mail_Level
	{
		set{ _mail_Level=value;}
		get{return _mail_Level;}
	}
	public int Mail_Size
	{
		set{ _mail_Size=value;}
		get{return _mail_Size;}
	}
	public string Mail_Subject
	{
		set{ _mail_Subject=value;}
		get{return _mail_Subject;}
	}
	public int Rec_ID
	{
		set{ _rec_ID=value;}
		get{return _rec_ID;}
	}
	public string Recs_Mail
	{
		set{ _recs_Mail=value;}
		get{return _recs_Mail;}
	}
	/// <summary>
	/// Inside this class the bare name Send_Mail resolves to this string property, not to the
	/// Send_Mail class in the same namespace.
	/// </summary>
	public string Send_Mail
	{
		set{ _send_Mail=value;}
		get{return _send_Mail;}
	}
	#endregion Model

}
}
