/*
 * Represents one message between users: sender id and name, receiver id, addressee text, content,
 * and the integer flags IsRead, IsWake and IsDel, plus spare slots. Every property maps straight
 * onto one field. Nothing ties the ids to the names, so they must be kept consistent when an
 * object is filled.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Message:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Message
	{
		public Message()
		{}
		/// <summary>
		/// Parameters are alphabetical, so isDel, isRead, isWake, messageID and reciveId sit side
		/// by side as ints and can be swapped without a compile error. _isdel is assigned last, but
		/// no assignment reads another field, so the order has no effect.
		/// </summary>
		public Message(string addressee, string content, string exp1, string exp2, string exp3, string exp4, string exp5,
			int exp6, int exp7, int exp8, int isDel, int isRead, int isWake, int messageID, int reciveId,
			string sender_Name, int senderID)
		{
			_messageid=messageID;
			_senderid=senderID;
			_sender_name=sender_Name;
			_reciveid=reciveId;
			_addressee=addressee;
			_content=content;
			_isread=isRead;
			_iswake=isWake;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
			_isdel=isDel;
		}
		#region Model
		private int _messageid;
		private int _senderid;
		private string _sender_name="";
		private int _reciveid;
		private string _addressee="";
		private string _content="";
		/// <summary>
		/// These flags are plain ints, and nothing here limits them to 0 or 1.
		/// </summary>
		private int _isread;
		private int _iswake;
		private string _exp1="";
		private string _exp2="";
		private string _exp3="";
		private string _exp4="";
		private string _exp5="";
		private int _exp6;
		private int _exp7;
		private int _exp8;
		private int _isdel;
		public int MessageID
		{
			set{ _messageid=value;}
			get{return _messageid;}
		}
		public int SenderID
		{
			set{ _senderid=value;}
			get{return _senderid;}
		}
		/// <summary>
		/// This property name starts with a lowercase letter, unlike its neighbours, and callers
		/// must spell it that way.
		/// </summary>
		public string sender_Name
		{
			set{ _sender_name=value;}
			get{return _sender_name;}
		}
		public int ReciveId
		{
			set{ _reciveid=value;}
			get{return _reciveid;}
		}
		public string Addressee
		{
			set{ _addressee=value;}
			get{return _addressee;}
		}
		public string Content
		{
			set{ _content=value;}
			get{return _content;}
		}
		public int IsRead
		{
			set{ _isread=value;}
			get{return _isread;}
		}
		public int IsWake
		{
			set{ _iswake=value;}
			get{return _iswake;}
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
		public int IsDel
		{
			set{ _isdel=value;}
			get{return _isdel;}
		}
		#endregion Model

	}
}
