/*
 * Holds one message record as plain mutable state: sender, recipient, text, integer flags for
 * reminder, deletion and read status, and eight spare fields. Callers either build it empty and
 * set properties one by one, or pass every value at once to the long constructor, which copies
 * each argument straight into its backing field. No property checks its value, so null strings and
 * any integer flag are stored as given.
 */
using System;
 namespace GarsaNix.Model{
	/// <summary>
	/// Formatter-based serialization writes every private field of a serializable class, so
	/// renaming or retyping a backing field changes the serialized shape.
	/// </summary>
	[Serializable]
	public class Model_Message{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Model_Message(){}
		
		/// <summary>
		/// Arguments reach fields purely by position. exp1 to exp5 are all String and exp6 to exp8
		/// all Int32, so swapping two neighbours in either run still compiles and puts a value in
		/// the wrong property.
		/// </summary>
		public Model_Message(Int32 messageID,String sender_Name,Int32 senderID,
			Int32 isWake,Int32 reciveId,String addressee,String content,Int32 isDel,
			Int32 isRead,String exp1,String exp2,String exp3,String exp4,String exp5,
			Int32 exp6,Int32 exp7,Int32 exp8){
				this._messageid = messageID;
				this._sender_name = sender_Name;
				this._senderid = senderID;
				this._iswake = isWake;
				this._reciveid = reciveId;
				this._addressee = addressee;
				this._content = content;
				this._isdel = isDel;
				this._isread = isRead;
				this._exp1 = exp1;
				this._exp2 = exp2;
				this._exp3 = exp3;
				this._exp4 = exp4;
				this._exp5 = exp5;
				this._exp6 = exp6;
				this._exp7 = exp7;
				this._exp8 = exp8;
			}

		private Int32 _messageid;
		public Int32 MessageID
		{
			get{ return _messageid; }
			set{ _messageid = value; }
		}

		private String _sender_name;
		public String Sender_Name
		{
			get{ return _sender_name; }
			set{ _sender_name = value; }
		}

		private Int32 _senderid;
		public Int32 SenderID
		{
			get{ return _senderid; }
			set{ _senderid = value; }
		}

		/// <summary>
		/// The empty constructor leaves this at 0, which on the documented scale means no reminder,
		/// until a caller sets it.
		/// </summary>
		private Int32 _iswake;
		/// <summary>
		/// 是否提醒0 不提醒 1 提醒
		/// </summary>
		public Int32 IsWake
		{
			get{ return _iswake; }
			set{ _iswake = value; }
		}

		private Int32 _reciveid;
		public Int32 ReciveId
		{
			get{ return _reciveid; }
			set{ _reciveid = value; }
		}

		private String _addressee;
		/// <summary>
		/// 收件人
		/// </summary>
		public String Addressee
		{
			get{ return _addressee; }
			set{ _addressee = value; }
		}

		private String _content;
		/// <summary>
		/// 内容
		/// </summary>
		public String Content
		{
			get{ return _content; }
			set{ _content = value; }
		}

		/// <summary>
		/// IsDel and IsRead also start at 0 under the empty constructor; any other integer is
		/// stored unchanged.
		/// </summary>
		private Int32 _isdel;
		/// <summary>
		/// 是否删除
		/// </summary>
		public Int32 IsDel
		{
			get{ return _isdel; }
			set{ _isdel = value; }
		}

		private Int32 _isread;
		/// <summary>
		/// 是否已读取
		/// </summary>
		public Int32 IsRead
		{
			get{ return _isread; }
			set{ _isread = value; }
		}

		private String _exp1;
		public String Exp1
		{
			get{ return _exp1; }
			set{ _exp1 = value; }
		}

		private String _exp2;
		public String Exp2
		{
			get{ return _exp2; }
			set{ _exp2 = value; }
		}

		private String _exp3;
		public String Exp3
		{
			get{ return _exp3; }
			set{ _exp3 = value; }
		}

		private String _exp4;
		public String Exp4
		{
			get{ return _exp4; }
			set{ _exp4 = value; }
		}

		private String _exp5;
		public String Exp5
		{
			get{ return _exp5; }
			set{ _exp5 = value; }
		}

		private Int32 _exp6;
		public Int32 Exp6
		{
			get{ return _exp6; }
			set{ _exp6 = value; }
		}

		private Int32 _exp7;
		public Int32 Exp7
		{
			get{ return _exp7; }
			set{ _exp7 = value; }
		}

		private Int32 _exp8;
		public Int32 Exp8
		{
			get{ return _exp8; }
			set{ _exp8 = value; }
		}

	}
}
