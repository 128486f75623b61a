/*
 * Records one follow-up with a customer as a serializable set of fields: which client and contact,
 * when, a subject, content and type name, plus eight Exp slots. It keeps Client_Id beside
 * Client_Name and Contact_Id beside Contact_Name as separate values, and nothing here keeps a name
 * in step with its id, so callers set each pair together.
 */
using System;

namespace CRM.Model
{
	[Serializable]
	public class Client_Track
	{
		/// <summary>
		/// Client_TrackDate is DateTime.MinValue on a fresh instance, so an ascending sort by date
		/// puts unset tracks first.
		/// </summary>
		private DateTime _client_trackdate;

		private int _client_id;

		private int _client_trackid;

		private int _contact_id;

		private int _exp6;

		private int _exp7;

		private int _exp8;

		private string _client_name = string.Empty;

		/// <summary>
		/// Subject, content and type name are free text with no length or format checks here.
		/// </summary>
		private string _client_trackcontent = string.Empty;

		private string _client_tracksubject = string.Empty;

		private string _client_tracktypename = string.Empty;

		private string _contact_name = string.Empty;

		private string _exp1 = string.Empty;

		private string _exp2 = string.Empty;

		private string _exp3 = string.Empty;

		private string _exp4 = string.Empty;

		private string _exp5 = string.Empty;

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

		public string Client_TrackContent
		{
			get
			{
				return _client_trackcontent;
			}
			set
			{
				_client_trackcontent = value;
			}
		}

		public DateTime Client_TrackDate
		{
			get
			{
				return _client_trackdate;
			}
			set
			{
				_client_trackdate = value;
			}
		}

		public int Client_TrackID
		{
			get
			{
				return _client_trackid;
			}
			set
			{
				_client_trackid = value;
			}
		}

		public string Client_TrackSubject
		{
			get
			{
				return _client_tracksubject;
			}
			set
			{
				_client_tracksubject = value;
			}
		}

		public string Client_TrackTypeName
		{
			get
			{
				return _client_tracktypename;
			}
			set
			{
				_client_tracktypename = value;
			}
		}

		public int Contact_Id
		{
			get
			{
				return _contact_id;
			}
			set
			{
				_contact_id = value;
			}
		}

		public string Contact_Name
		{
			get
			{
				return _contact_name;
			}
			set
			{
				_contact_name = value;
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

		/// <summary>
		/// Leaves the ids and int Exp slots at 0, the date at DateTime.MinValue and the strings
		/// empty.
		/// </summary>
		public Client_Track()
		{
		}

		/// <summary>
		/// Parameters follow alphabetical order, so client_TrackID comes after client_TrackDate
		/// rather than first; client_Id, client_TrackID and contact_Id are all ints, so swapping
		/// any two of them compiles without error.
		/// </summary>
		public Client_Track(int client_Id, string client_Name, string client_TrackContent, DateTime client_TrackDate, int client_TrackID, string client_TrackSubject, string client_TrackTypeName, int contact_Id, string contact_Name, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8)
		{
			_client_id = client_Id;
			_client_name = client_Name;
			_client_trackcontent = client_TrackContent;
			_client_trackdate = client_TrackDate;
			_client_trackid = client_TrackID;
			_client_tracksubject = client_TrackSubject;
			_client_tracktypename = client_TrackTypeName;
			_contact_id = contact_Id;
			_contact_name = contact_Name;
			_exp1 = exp1;
			_exp2 = exp2;
			_exp3 = exp3;
			_exp4 = exp4;
			_exp5 = exp5;
			_exp6 = exp6;
			_exp7 = exp7;
			_exp8 = exp8;
		}
	}
}
