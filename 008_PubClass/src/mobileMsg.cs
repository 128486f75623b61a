/*
 * Stores a text message for one or more phone numbers by inserting one row per number into the
 * Content table, all in one transaction. Callers set the properties and then call sendMsg, which
 * checks the input, writes the rows and reports through a ReturnMsg.
 */
using System;

namespace PubClass
{
	/// <summary>
	/// mobileMsg 的摘要说明。
	/// </summary>
	public class mobileMsg
	{
		private string conStrkey="";
		public mobileMsg(string conkey)
		{
			conStrkey=conkey;
		}

		private string _sendUserID="";
		public string sendUserID
		{
			set
			{
				_sendUserID=value;
			}
			get
			{
				return _sendUserID;
			}
		}

		private string _sendUserName="";
		public string sendUserName
		{
			set
			{
				_sendUserName=value;
			}
			get
			{
				return _sendUserName;
			}
		}

		private string _PhoneNu="";
		public string PhoneNu
		{
			set
			{
				_PhoneNu=value;
			}
			get
			{
				return _PhoneNu;
			}
		}

		private string _content="";
		public string content
		{
			set
			{
				_content=value;
			}
			get
			{
				return _content;
			}
		}

		private string _inscribe="";
		public string inscribe
		{
			set
			{
				_inscribe=value;
			}
			get
			{
				return _inscribe;
			}
		}


		
		//--发送消息----------------------------------------
		public ReturnMsg sendMsg()
		{
			ReturnMsg rMsg=new ReturnMsg();
			// Replaces ReturnMsg's success defaults, so each early return reports failure.
			rMsg.Succeed=false;
			rMsg.Msg="";
			rMsg.IfError=false;
			if (_PhoneNu.Trim()=="") 
			{
				rMsg.Msg="接收号码不能为空！";
				rMsg.Succeed=false;
				return rMsg;
			}
			if (_content.Trim()=="") 
			{
				rMsg.Msg="发送内容不能为空！";
				rMsg.Succeed=false;
				return rMsg;
			}
			// The signature is added after a full-width dash; content Hi with an empty inscribe
			// gives Hi－.
			string msgContent=_content.Trim()+"－"+_inscribe.Trim();
			databaseSqlTR Exe_db=new databaseSqlTR(conStrkey);
			Exe_db.sql="insert into Content(Uid,Uname,TelNum,News) values(@Uid,@Uname,@TelNum,@News)";
			try
			{
				Exe_db.BeginTransaction();
				// Numbers are separated by commas, and empty pieces are skipped, so "a,,b" inserts
				// two rows.
				string [] ArrNum=_PhoneNu.Split(',');
				for(int i=0;i<ArrNum.Length;i++)
				{
					if (ArrNum[i]!="")
					{
						System.Data.SqlClient.SqlParameter [] param=
						{
							Exe_db.MakeInParam("@Uid",System.Data.SqlDbType.NVarChar,16,_sendUserID),
							Exe_db.MakeInParam("@Uname",System.Data.SqlDbType.NVarChar,30,_sendUserName),
							Exe_db.MakeInParam("@TelNum",System.Data.SqlDbType.NVarChar,15,ArrNum[i]),
							Exe_db.MakeInParam("@News",System.Data.SqlDbType.NVarChar,400,msgContent)
						};
						Exe_db.ExecuteNonQuery(param);
					}
				}
				Exe_db.Commit();
				rMsg.Msg="发送完成";
				rMsg.Succeed=true;
				rMsg.IfError=false;
			}
			catch (Exception emsg)
			{
				// A failed insert rolls back rows already written, so all numbers are stored or
				// none; Close in finally runs on both paths.
				Exe_db.Rollback();
				rMsg.Msg="发送失败。错误信息"+emsg.ToString();
				rMsg.Succeed=false;
				rMsg.IfError=true;
			}
			finally
			{
				Exe_db.Close();
			}
			return rMsg;
		}
	}
}
