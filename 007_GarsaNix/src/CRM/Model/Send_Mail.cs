/*
 * Holds one Send_Mail record as twenty-two private fields behind pass-through read/write
 * properties. It is built either empty and then filled, or in one call to the twenty-two-argument
 * constructor. Several address strings sit beside an int with a matching prefix: Copy_Mail and
 * Copy_SendId, Sercert_Mail and Sercert_SendID, and Rec_Mail and Rec_UserId. Nothing here keeps a
 * string and its matching int consistent, so the two must be set together.
 */
using System;
namespace CRM.Model
{
    /// <summary>
    /// Serializers that honour this attribute write every field, private ones included, so renaming
    /// or retyping a field changes the stored form of the object.
    /// </summary>
    [Serializable]
    public class Send_Mail
    {
        public Send_Mail()   
        {
        }
        /// <summary>
        /// All twenty-two arguments are copied unchecked and by position. The list contains long
        /// runs of same-typed values: five strings from mail_Content through rec_Mail, then the
        /// three ints rec_UserId, send_ID and send_UserID. A shift anywhere in those runs compiles
        /// and misfiles values. Null strings replace the string.Empty defaults.
        /// </summary>
        public Send_Mail(string copy_Mail,int copy_SendId,string exp1,string exp2,string exp3,string exp4,string exp5,int exp6,int exp7,int exp8,
                        string mail_Content,string mail_Format,string mail_Level,string mail_Subject,string rec_Mail,int rec_UserId,int send_ID,int send_UserID,
                        DateTime sendMail_Date,string sends_Mail,string sercert_Mail,int sercert_SendID)
        {
            _copy_Mail=copy_Mail;
            _copy_SendId=copy_SendId;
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
            _mail_Subject=mail_Subject;
            _rec_Mail=rec_Mail;
            _rec_UserId=rec_UserId;
            _send_ID=send_ID;
            _send_UserID=send_UserID;
            _sendMail_Date=sendMail_Date;
            _sends_Mail=sends_Mail;
            _sercert_Mail=sercert_Mail;
            _sercert_SendID=sercert_SendID;
        }

	#region Model
	private string _copy_Mail=string.Empty;
	private int _copy_SendId;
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
	private string _mail_Subject=string.Empty;
	private string _rec_Mail=string.Empty;
	private int _rec_UserId;
	private int _send_ID;
	private int _send_UserID;
	/// <summary>
	/// SendMail_Date stays at DateTime.MinValue unless it is set; nothing here stamps the current
	/// time.
	/// </summary>
	private DateTime _sendMail_Date;
	private string _sends_Mail=string.Empty;
	/// <summary>
	/// Sercert_Mail is kept apart from Copy_Mail and Rec_Mail as its own string; nothing joins or
	/// splits these address strings.
	/// </summary>
	private string _sercert_Mail=string.Empty;
	private int _sercert_SendID;
	public string Copy_Mail
	{
		set{ _copy_Mail=value;}
		get{return _copy_Mail;}
	}
	public int Copy_SendId
	{
		set{ _copy_SendId=value;}
		get{return _copy_SendId;}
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
	public string Mail_Subject
	{
		set{ _mail_Subject=value;}
		get{return _mail_Subject;}
	}
	public string Rec_Mail
	{
		set{ _rec_Mail=value;}
		get{return _rec_Mail;}
	}
	public int Rec_UserId
	{
		set{ _rec_UserId=value;}
		get{return _rec_UserId;}
	}
	public int Send_ID
	{
		set{ _send_ID=value;}
		get{return _send_ID;}
	}
	public int Send_UserID
	{
		set{ _send_UserID=value;}
		get{return _send_UserID;}
	}
	public DateTime SendMail_Date
	{
		set{ _sendMail_Date=value;}
		get{return _sendMail_Date;}
	}
	public string Sends_Mail
	{
		set{ _sends_Mail=value;}
		get{return _sends_Mail;}
	}
	public string Sercert_Mail
	{
		set{ _sercert_Mail=value;}
		get{return _sercert_Mail;}
	}
	public int Sercert_SendID
	{
		set{ _sercert_SendID=value;}
		get{return _sercert_SendID;}
	}
	#endregion Model

}
}
