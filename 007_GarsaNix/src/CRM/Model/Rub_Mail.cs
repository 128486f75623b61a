/*
 * Holds one mail record keyed by Rub_Id together with a Rec_Id: eighteen private fields behind
 * read/write properties that only store and return values. It shares most of its mail fields with
 * Rec_Mail but has a single Rec_Time instead of two dates and no read-state field. This class has
 * no conversion to or from Rec_Mail, so any copying between the two is done field by field.
 */
using System;
 
namespace CRM.Model
{
[Serializable]
public class Rub_Mail
{
        /// <summary>
        /// After this constructor, strings are string.Empty, ints are 0 and Rec_Time is
        /// DateTime.MinValue.
        /// </summary>
        public Rub_Mail()   
        {
        }
        /// <summary>
        /// Copies each argument to its field in the order listed. rec_Id and rub_Id are both ints
        /// with only two parameters between them, so passing one in the other's place compiles and
        /// silently swaps the two ids.
        /// </summary>
        public Rub_Mail(string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8,
                        string mail_Content,string mail_Format,string mail_Level,int mail_Size,string mail_Subject,int rec_Id,string rec_Mail,
                        DateTime rec_Time,int rub_Id,string send_Mail)
        {
            _exp1=exp1;
            _exp2=exp2;
            _exp3=exp3;
            _exp4=exp4;
            _exp5=exp5;
            _exp6=exp6;
            _exp7=exp7;
            _exp8=exp8;
            _mail_Content=mail_Content;
            _mail_Format=mail_Format;
            _mail_Level=mail_Level;
            _mail_Size=mail_Size;
            _mail_Subject=mail_Subject;
            _rec_Id=rec_Id;
            _rec_Mail=rec_Mail;
            _rec_Time=rec_Time;
            _rub_Id=rub_Id;
            _send_Mail=send_Mail;
        }

	#region Model
	private string _exp1=string.Empty;
	private string _exp2=string.Empty;
	private string _exp3=string.Empty;
	private string _exp4=string.Empty;
	private string _exp5=string.Empty;
	private int _exp6;
	private int _exp7;
	private int _exp8;
	private string _mail_Content=string.Empty;
	private string _mail_Format=string.Empty;
	private string _mail_Level=string.Empty;
	/// <summary>
	/// Mail_Size is stored as given and is not derived from Mail_Content.
	/// </summary>
	private int _mail_Size;
	private string _mail_Subject=string.Empty;
	private int _rec_Id;
	private string _rec_Mail=string.Empty;
	private DateTime _rec_Time;
	private int _rub_Id;
	private string _send_Mail=string.Empty;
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
	public int Rec_Id
	{
		set{ _rec_Id=value;}
		get{return _rec_Id;}
	}
	public string Rec_Mail
	{
		set{ _rec_Mail=value;}
		get{return _rec_Mail;}
	}
	public DateTime Rec_Time
	{
		set{ _rec_Time=value;}
		get{return _rec_Time;}
	}
	public int Rub_Id
	{
		set{ _rub_Id=value;}
		get{return _rub_Id;}
	}
	/// <summary>
	/// Within this class the bare name Send_Mail refers to this string property, which hides the
	/// Send_Mail class of the same namespace.
	/// </summary>
	public string Send_Mail
	{
		set{ _send_Mail=value;}
		get{return _send_Mail;}
	}
	#endregion Model

}
}
