/*
 * Describes one lead record: who took it and when, a restore time, a count, and a check step with
 * its reviewer, state and date, plus eight spare text slots. Each property reads and writes its
 * own private field with no checks. Any combination of values is accepted, including a restore
 * time earlier than the lead time. The object is either built empty and filled, or filled in one
 * call by the full constructor.
 */
using System;
namespace CRM.Model
{
	/// <summary>
	/// Lead_Contract:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Lead_Contract
	{
		public Lead_Contract()
		{}
		/// <summary>
		/// Parameters follow alphabetical order and start with the check fields, while the body
		/// assigns in field order. A positional caller must use the parameter order. isCheck goes
		/// into _lead_ischeck, and lead_UserId goes into _lead_usersid.
		/// </summary>
		public Lead_Contract(DateTime check_Data, string check_People, string check_State, int check_UserId, string contract_TypeName,
			string exp1, string exp2, string exp3, string exp4, string exp5, string exp6, string exp7, string exp8,
			string isCheck, DateTime lead_DataTime, int lead_Id, int lead_Num, string lead_Remark, int lead_UserId,
			string lead_UserName, DateTime restore_DataTime)
		{
			_lead_id=lead_Id;
			_lead_usersid=lead_UserId;
			_lead_username=lead_UserName;
			_lead_datatime=lead_DataTime;
			_restore_datatime=restore_DataTime;
			_lead_num=lead_Num;
			_lead_remark=lead_Remark;
			_check_data=check_Data;
			_check_people=check_People;
			_check_state=check_State;
			_check_usersid=check_UserId;
			_contract_typename=contract_TypeName;
			_lead_ischeck=isCheck;
			_exp1=exp1;
			_exp2=exp2;
			_exp3=exp3;
			_exp4=exp4;
			_exp5=exp5;
			_exp6=exp6;
			_exp7=exp7;
			_exp8=exp8;
		}
		#region Model
		private int _lead_id;
		private int _lead_usersid;
		private string _lead_username="";
		/// <summary>
		/// All three DateTime fields default to DateTime.MinValue. An object made through the empty
		/// constructor reports that value for the lead, restore and check times until each is set.
		/// </summary>
		private DateTime _lead_datatime;
		private DateTime _restore_datatime;
		private int _lead_num;
		private string _lead_remark="";
		private DateTime _check_data;
		private string _check_people="";
		/// <summary>
		/// The check state and the IsCheck flag are free text here rather than numbers, so any
		/// string is accepted.
		/// </summary>
		private string _check_state="";
		private int _check_usersid;
		private string _contract_typename="";
		private string _lead_ischeck="";
		/// <summary>
		/// Unlike the other models shown, all eight spare slots here are strings.
		/// </summary>
		private string _exp1="";
		private string _exp2="";
		private string _exp3="";
		private string _exp4="";
		private string _exp5="";
		private string _exp6="";
		private string _exp7="";
		private string _exp8="";
		public int Lead_Id
		{
			set{ _lead_id=value;}
			get{return _lead_id;}
		}
		public int Lead_UserId
		{
			set{ _lead_usersid=value;}
			get{return _lead_usersid;}
		}
		public string Lead_UserName
		{
			set{ _lead_username=value;}
			get{return _lead_username;}
		}
		public DateTime Lead_DataTime
		{
			set{ _lead_datatime=value;}
			get{return _lead_datatime;}
		}
		public DateTime Restore_DataTime
		{
			set{ _restore_datatime=value;}
			get{return _restore_datatime;}
		}
		public int Lead_Num
		{
			set{ _lead_num=value;}
			get{return _lead_num;}
		}
		public string Lead_Remark
		{
			set{ _lead_remark=value;}
			get{return _lead_remark;}
		}
		public DateTime Check_Data
		{
			set{ _check_data=value;}
			get{return _check_data;}
		}
		public string Check_People
		{
			set{ _check_people=value;}
			get{return _check_people;}
		}
		public string Check_State
		{
			set{ _check_state=value;}
			get{return _check_state;}
		}
		public int Check_UserId
		{
			set{ _check_usersid=value;}
			get{return _check_usersid;}
		}
		public string Contract_TypeName
		{
			set{ _contract_typename=value;}
			get{return _contract_typename;}
		}
		public string IsCheck
		{
			set{ _lead_ischeck=value;}
			get{return _lead_ischeck;}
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
		public string Exp6
		{
			set{ _exp6=value;}
			get{return _exp6;}
		}
		public string Exp7
		{
			set{ _exp7=value;}
			get{return _exp7;}
		}
		public string Exp8
		{
			set{ _exp8=value;}
			get{return _exp8;}
		}
		#endregion Model

	}
}
