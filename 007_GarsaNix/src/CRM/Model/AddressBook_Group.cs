/*
 * Holds one address-book group row as a serializable bag of fields, filled either by the
 * eleven-argument constructor or one property at a time.
 */
namespace CRM.Model
{
	/// <summary>
	/// Serializable lets runtime formatters such as BinaryFormatter copy the private fields by
	/// name, so renaming or retyping a field changes the serialized form.
	/// </summary>
	[System.Serializable]
	public class AddressBook_Group
	{
		private int m_Exp6;

		private int m_Exp7;

		private int m_Exp8;

		private int m_GroupID;

		/// <summary>
		/// String fields start as string.Empty, so a group made with the parameterless constructor
		/// reads back "" rather than null; the setters and the full constructor store whatever they
		/// receive, null included.
		/// </summary>
		private string m_Exp1 = string.Empty;

		private string m_Exp2 = string.Empty;

		private string m_Exp3 = string.Empty;

		private string m_Exp4 = string.Empty;

		private string m_Exp5 = string.Empty;

		private int m_UserID;

		private string m_GroupName = string.Empty;

		public string Exp1
		{
			get
			{
				return m_Exp1;
			}
			set
			{
				m_Exp1 = value;
			}
		}

		public string Exp2
		{
			get
			{
				return m_Exp2;
			}
			set
			{
				m_Exp2 = value;
			}
		}

		public string Exp3
		{
			get
			{
				return m_Exp3;
			}
			set
			{
				m_Exp3 = value;
			}
		}

		public string Exp4
		{
			get
			{
				return m_Exp4;
			}
			set
			{
				m_Exp4 = value;
			}
		}

		public string Exp5
		{
			get
			{
				return m_Exp5;
			}
			set
			{
				m_Exp5 = value;
			}
		}

		public int Exp6
		{
			get
			{
				return m_Exp6;
			}
			set
			{
				m_Exp6 = value;
			}
		}

		public int Exp7
		{
			get
			{
				return m_Exp7;
			}
			set
			{
				m_Exp7 = value;
			}
		}

		public int Exp8
		{
			get
			{
				return m_Exp8;
			}
			set
			{
				m_Exp8 = value;
			}
		}

		public int GroupID
		{
			get
			{
				return m_GroupID;
			}
			set
			{
				m_GroupID = value;
			}
		}

		public string GroupName
		{
			get
			{
				return m_GroupName;
			}
			set
			{
				m_GroupName = value;
			}
		}

		public int UserID
		{
			get
			{
				return m_UserID;
			}
			set
			{
				m_UserID = value;
			}
		}

		/// <summary>
		/// Leaves the ints at 0 and the strings empty, ready to be filled through the properties.
		/// </summary>
		public AddressBook_Group()
		{
		}

		/// <summary>
		/// Copies each argument straight into its field with no checks; arguments are positional,
		/// and the Exp values come before groupID, groupName and userID.
		/// </summary>
		public AddressBook_Group(string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8, int groupID, string groupName, int userID)
		{
			m_Exp1 = exp1;
			m_Exp2 = exp2;
			m_Exp3 = exp3;
			m_Exp4 = exp4;
			m_Exp5 = exp5;
			m_Exp6 = exp6;
			m_Exp7 = exp7;
			m_Exp8 = exp8;
			m_GroupID = groupID;
			m_GroupName = groupName;
			m_UserID = userID;
		}
	}
}
