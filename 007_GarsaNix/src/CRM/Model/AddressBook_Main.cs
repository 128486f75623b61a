/*
 * Carries one address-book contact entry as a serializable set of fields; GroupID and UserID are
 * plain ints, and nothing in these classes checks that they match an existing AddressBook_Group or
 * user.
 */
using System;

namespace CRM.Model
{
	[Serializable]
	public class AddressBook_Main
	{
		private int _addressbookid;

		/// <summary>
		/// DateTime fields get no initializer, so a default-constructed entry reports
		/// DateTime.MinValue (January 1 of year 1) for BirthDay and CreateTime until they are set.
		/// </summary>
		private DateTime _birthday;

		private DateTime _createtime;

		private int _exp6;

		private int _exp7;

		private int _exp8;

		private int _groupid;

		/// <summary>
		/// Sex is stored as a bare int; this class attaches no meaning to particular numbers and
		/// accepts any value.
		/// </summary>
		private int _sex;

		private int _userid;

		/// <summary>
		/// Every string field starts as string.Empty, so reading Address, Email or Name on a fresh
		/// instance gives "" rather than null.
		/// </summary>
		private string _address = string.Empty;

		private string _company = string.Empty;

		private string _duty = string.Empty;

		private string _email = string.Empty;

		private string _exp1 = string.Empty;

		private string _exp2 = string.Empty;

		private string _exp3 = string.Empty;

		private string _exp4 = string.Empty;

		private string _exp5 = string.Empty;

		private string _mobiletel = string.Empty;

		private string _name = string.Empty;

		private string _remark = string.Empty;

		public string Address
		{
			get
			{
				return _address;
			}
			set
			{
				_address = value;
			}
		}

		public int AddressBookID
		{
			get
			{
				return _addressbookid;
			}
			set
			{
				_addressbookid = value;
			}
		}

		public DateTime BirthDay
		{
			get
			{
				return _birthday;
			}
			set
			{
				_birthday = value;
			}
		}

		public string Company
		{
			get
			{
				return _company;
			}
			set
			{
				_company = value;
			}
		}

		public DateTime CreateTime
		{
			get
			{
				return _createtime;
			}
			set
			{
				_createtime = value;
			}
		}

		public string Duty
		{
			get
			{
				return _duty;
			}
			set
			{
				_duty = value;
			}
		}

		public string Email
		{
			get
			{
				return _email;
			}
			set
			{
				_email = value;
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

		public int GroupID
		{
			get
			{
				return _groupid;
			}
			set
			{
				_groupid = value;
			}
		}

		public string MobileTel
		{
			get
			{
				return _mobiletel;
			}
			set
			{
				_mobiletel = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public string Remark
		{
			get
			{
				return _remark;
			}
			set
			{
				_remark = value;
			}
		}

		public int Sex
		{
			get
			{
				return _sex;
			}
			set
			{
				_sex = value;
			}
		}

		public int UserID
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

		/// <summary>
		/// Leaves ints at 0, both dates at DateTime.MinValue and strings empty.
		/// </summary>
		public AddressBook_Main()
		{
		}

		/// <summary>
		/// Parameters run alphabetically by property name (address, addressBookID, birthDay and so
		/// on), not in field declaration order; a positional call that swaps two neighbouring
		/// strings such as mobileTel and name compiles without warning and stores each value in the
		/// other's field.
		/// </summary>
		public AddressBook_Main(string address, int addressBookID, DateTime birthDay, string company, DateTime createTime, string duty, string email, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int groupID, string mobileTel, string name, string remark, int sex, int userID)
		{
			_address = address;
			_addressbookid = addressBookID;
			_birthday = birthDay;
			_company = company;
			_createtime = createTime;
			_duty = duty;
			_email = email;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
			_groupid = groupID;
			_mobiletel = mobileTel;
			_name = name;
			_remark = remark;
			_sex = sex;
			_userid = userID;
		}
	}
}
