/*
 * Holds one customer record as a serializable set of fields: identity, contact details, address
 * parts, type, level, points and two dates, plus eight Exp slots. Client_TypeId sits beside
 * Clinet_TypeName and User_Id beside User_Name, each pairing a number with text; nothing here
 * keeps a pair consistent, so callers set both together. The 35-argument constructor sets every
 * field; the parameterless one leaves ints at 0, both dates at DateTime.MinValue and strings
 * empty.
 */
using System;

namespace CRM.Model
{
	[Serializable]
	public class Client
	{
		private DateTime _client_crdate;

		/// <summary>
		/// An unset Client_ProEndDate stays DateTime.MinValue, which is earlier than any real date,
		/// so a date comparison on a fresh instance treats it as long past.
		/// </summary>
		private DateTime _client_proenddate;

		private int _client_id;

		/// <summary>
		/// Level and points are plain ints with no bounds: negatives and anything up to
		/// int.MaxValue are accepted.
		/// </summary>
		private int _client_level;

		private int _client_point;

		private int _client_typeid;

		private int _exp6;

		private int _exp7;

		private int _exp8;

		private int _userid;

		/// <summary>
		/// This field is exposed as the property Clent_Tb and set from the constructor parameter
		/// clent_Tb; field, property and parameter are spelled differently, so search for all three
		/// when tracing it.
		/// </summary>
		private string _client_tb = string.Empty;

		private string _client_addr = string.Empty;

		private string _client_city = string.Empty;

		private string _client_country = string.Empty;

		/// <summary>
		/// Client_DownIds is held as one string; this class neither splits nor checks its contents.
		/// </summary>
		private string _client_downids = string.Empty;

		private string _client_email = string.Empty;

		private string _client_fax = string.Empty;

		private string _client_intr = string.Empty;

		/// <summary>
		/// Client_IsPro is a string, not a bool, and is stored apart from Client_ProEndDate;
		/// nothing here works out one from the other.
		/// </summary>
		private string _client_ispro = string.Empty;

		private string _client_mobi = string.Empty;

		private string _client_name = string.Empty;

		private string _client_phone = string.Empty;

		private string _client_province = string.Empty;

		private string _client_qq = string.Empty;

		private string _client_statetype = string.Empty;

		private string _client_way = string.Empty;

		private string _client_web = string.Empty;

		private string _client_zip = string.Empty;

		private string _exp1 = string.Empty;

		private string _exp2 = string.Empty;

		private string _exp3 = string.Empty;

		private string _exp4 = string.Empty;

		private string _exp5 = string.Empty;

		private string _username = string.Empty;

		/// <summary>
		/// Clinet_TypeName holds text beside the numeric Client_TypeId; it is not looked up from
		/// the id here, so it keeps whatever value it was given.
		/// </summary>
		private string _clinet_typename = string.Empty;

		public string Clent_Tb
		{
			get
			{
				return _client_tb;
			}
			set
			{
				_client_tb = value;
			}
		}

		public string Client_Addr
		{
			get
			{
				return _client_addr;
			}
			set
			{
				_client_addr = value;
			}
		}

		public string Client_City
		{
			get
			{
				return _client_city;
			}
			set
			{
				_client_city = value;
			}
		}

		public string Client_Country
		{
			get
			{
				return _client_country;
			}
			set
			{
				_client_country = value;
			}
		}

		public DateTime Client_CrDate
		{
			get
			{
				return _client_crdate;
			}
			set
			{
				_client_crdate = value;
			}
		}

		public string Client_DownIds
		{
			get
			{
				return _client_downids;
			}
			set
			{
				_client_downids = value;
			}
		}

		public string Client_Email
		{
			get
			{
				return _client_email;
			}
			set
			{
				_client_email = value;
			}
		}

		public string Client_Fax
		{
			get
			{
				return _client_fax;
			}
			set
			{
				_client_fax = value;
			}
		}

		public int Client_Id
		{
			get
			{
				return _client_id;
			}
			set
			{
				_client_id = value;
			}
		}

		public string Client_Intr
		{
			get
			{
				return _client_intr;
			}
			set
			{
				_client_intr = value;
			}
		}

		public string Client_IsPro
		{
			get
			{
				return _client_ispro;
			}
			set
			{
				_client_ispro = value;
			}
		}

		public int Client_Level
		{
			get
			{
				return _client_level;
			}
			set
			{
				_client_level = value;
			}
		}

		public string Client_Mobi
		{
			get
			{
				return _client_mobi;
			}
			set
			{
				_client_mobi = value;
			}
		}

		public string Client_Name
		{
			get
			{
				return _client_name;
			}
			set
			{
				_client_name = value;
			}
		}

		public string Client_Phone
		{
			get
			{
				return _client_phone;
			}
			set
			{
				_client_phone = value;
			}
		}

		public int Client_Point
		{
			get
			{
				return _client_point;
			}
			set
			{
				_client_point = value;
			}
		}

		public DateTime Client_ProEndDate
		{
			get
			{
				return _client_proenddate;
			}
			set
			{
				_client_proenddate = value;
			}
		}

		public string Client_Province
		{
			get
			{
				return _client_province;
			}
			set
			{
				_client_province = value;
			}
		}

		public string Client_QQ
		{
			get
			{
				return _client_qq;
			}
			set
			{
				_client_qq = value;
			}
		}

		public string Client_StateType
		{
			get
			{
				return _client_statetype;
			}
			set
			{
				_client_statetype = value;
			}
		}

		public int Client_TypeId
		{
			get
			{
				return _client_typeid;
			}
			set
			{
				_client_typeid = value;
			}
		}

		public string Client_Way
		{
			get
			{
				return _client_way;
			}
			set
			{
				_client_way = value;
			}
		}

		public string Client_Web
		{
			get
			{
				return _client_web;
			}
			set
			{
				_client_web = value;
			}
		}

		public string Client_Zip
		{
			get
			{
				return _client_zip;
			}
			set
			{
				_client_zip = value;
			}
		}

		public string Exp1
		{
			get
			{
				return _exp1;
			}
			set
			{
				_exp1 = value;
			}
		}

		public string Exp2
		{
			get
			{
				return _exp2;
			}
			set
			{
				_exp2 = value;
			}
		}

		public string Exp3
		{
			get
			{
				return _exp3;
			}
			set
			{
				_exp3 = value;
			}
		}

		public string Exp4
		{
			get
			{
				return _exp4;
			}
			set
			{
				_exp4 = value;
			}
		}

		public string Exp5
		{
			get
			{
				return _exp5;
			}
			set
			{
				_exp5 = value;
			}
		}

		public int Exp6
		{
			get
			{
				return _exp6;
			}
			set
			{
				_exp6 = value;
			}
		}

		public int Exp7
		{
			get
			{
				return _exp7;
			}
			set
			{
				_exp7 = value;
			}
		}

		public int Exp8
		{
			get
			{
				return _exp8;
			}
			set
			{
				_exp8 = value;
			}
		}

		public int User_Id
		{
			get
			{
				return _userid;
			}
			set
			{
				_userid = value;
			}
		}

		public string User_Name
		{
			get
			{
				return _username;
			}
			set
			{
				_username = value;
			}
		}

		public string Clinet_TypeName
		{
			get
			{
				return _clinet_typename;
			}
			set
			{
				_clinet_typename = value;
			}
		}

		/// <summary>
		/// Leaves ints at 0, both dates at DateTime.MinValue and every string at string.Empty.
		/// </summary>
		public Client()
		{
		}

		/// <summary>
		/// Parameters are alphabetical, so clent_Tb comes first and clinet_TypeName lands after
		/// client_Zip rather than beside client_TypeId; with this many string parameters, most
		/// accidental swaps compile silently.
		/// </summary>
		public Client(string clent_Tb, string client_Addr, string client_City, string client_Country, DateTime client_CrDate, string client_DownIds, string client_Email, string client_Fax, int client_Id, string client_Intr, string client_IsPro, int client_Level, string client_Mobi, string client_Name, string client_Phone, int client_Point, DateTime client_ProEndDate, string client_Province, string client_QQ, string client_StateType, int client_TypeId, string client_Way, string client_Web, string client_Zip, string clinet_TypeName, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int user_Id, string user_Name)
		{
			_client_tb = clent_Tb;
			_client_addr = client_Addr;
			_client_city = client_City;
			_client_country = client_Country;
			_client_crdate = client_CrDate;
			_client_downids = client_DownIds;
			_client_email = client_Email;
			_client_fax = client_Fax;
			_client_id = client_Id;
			_client_intr = client_Intr;
			_client_ispro = client_IsPro;
			_client_level = client_Level;
			_client_mobi = client_Mobi;
			_client_name = client_Name;
			_client_phone = client_Phone;
			_client_point = client_Point;
			_client_proenddate = client_ProEndDate;
			_client_province = client_Province;
			_client_qq = client_QQ;
			_client_statetype = client_StateType;
			_client_typeid = client_TypeId;
			_client_way = client_Way;
			_client_web = client_Web;
			_client_zip = client_Zip;
			_clinet_typename = clinet_TypeName;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
			_userid = user_Id;
			_username = user_Name;
		}
	}
}
