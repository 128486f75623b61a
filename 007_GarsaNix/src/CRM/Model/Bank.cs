/*
 * Holds one bank-account record as a serializable set of fields, filled by the thirteen-argument
 * constructor or through the properties.
 */
namespace CRM.Model
{
	[System.Serializable]
	public class Bank
	{
		private int _bank_id;

		private int _exp6;

		private int _exp7;

		private int _exp8;

		private string _bank_addr = string.Empty;

		/// <summary>
		/// Bank_Card is a string, so leading zeros and long digit runs are kept exactly as given,
		/// where a numeric type would drop the zeros or overflow.
		/// </summary>
		private string _bank_card = string.Empty;

		private string _bank_type = string.Empty;

		private string _exp1 = string.Empty;

		private string _exp2 = string.Empty;

		private string _exp3 = string.Empty;

		private string _exp4 = string.Empty;

		private string _exp5 = string.Empty;

		/// <summary>
		/// Open_User is plain text with no link to any user id, so this class cannot tie an account
		/// to a user record.
		/// </summary>
		private string _open_user = string.Empty;

		public string Bank_Addr
		{
			get
			{
				return _bank_addr;
			}
			set
			{
				_bank_addr = value;
			}
		}

		public string Bank_Card
		{
			get
			{
				return _bank_card;
			}
			set
			{
				_bank_card = value;
			}
		}

		public int Bank_Id
		{
			get
			{
				return _bank_id;
			}
			set
			{
				_bank_id = value;
			}
		}

		public string Bank_Type
		{
			get
			{
				return _bank_type;
			}
			set
			{
				_bank_type = value;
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

		public string Open_User
		{
			get
			{
				return _open_user;
			}
			set
			{
				_open_user = value;
			}
		}

		/// <summary>
		/// Leaves Bank_Id and the int Exp slots at 0 and every string empty.
		/// </summary>
		public Bank()
		{
		}

		/// <summary>
		/// Arguments are positional and alphabetical; bank_Id sits between two strings, so
		/// misplacing it is a compile error, but swapping bank_Addr and bank_Card is not.
		/// </summary>
		public Bank(string bank_Addr, string bank_Card, int bank_Id, string bank_Type, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, string open_User)
		{
			_bank_addr = bank_Addr;
			_bank_card = bank_Card;
			_bank_id = bank_Id;
			_bank_type = bank_Type;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
			_open_user = open_User;
		}
	}
}
