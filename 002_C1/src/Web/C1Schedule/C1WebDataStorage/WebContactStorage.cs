using System;
using System.ComponentModel;
using C1.C1Schedule;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using C1.Web.C1Schedule.Common;
using C1.Web.C1Schedule.Design.Editors;
using System.Drawing.Design;
using System.Security.Permissions;
using C1.Web.C1Schedule.Converters;


namespace C1.Web.C1Schedule.C1WebDataStorage
{
	/// <summary>
	/// Web wrapper around the contact part of the shared schedule storage. The data source settings
	/// are held in view state and passed through to that storage.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter)),
	PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebContactStorage : IWebScheduleDesignSupport, IStateManager
	{
		#region ** fields
		private C1WebSchedule parentControl;
		internal C1ScheduleStorage winStorage;
		private WebContactStorageMappings _WebContactStorageMappings;
		/// <summary>
		/// Remains false until DataSourceID is assigned for the first time. Until then, DataMember
		/// values are only stored in view state.
		/// </summary>
		private bool IsDataSourceSetted;
		#endregion

		#region ** Constructor
		internal WebContactStorage(C1WebSchedule parentControl, C1ScheduleStorage winStorage)
		{
			this.parentControl = parentControl;
			this.winStorage = winStorage;
			// The contact storage gets the web control as its owner as soon as this wrapper is
			// built.
			this.winStorage.ContactStorage.OwnerControl = parentControl;
		}
		#endregion

		#region ** options
		#region ** Mappings
		/// <summary>
		/// Gets the ContactStorageMappings object that contains describes how fields are related to the Contact objects.
		/// </summary>
		[Category("Data"),
		Description("Mappings."), 
		NotifyParentProperty(true), 
		PersistenceMode(PersistenceMode.InnerProperty),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public WebContactStorageMappings Mappings
		{
			get
			{
				if (_WebContactStorageMappings == null)
				{
					_WebContactStorageMappings = new WebContactStorageMappings(this);
				}
				return _WebContactStorageMappings;
			}
		}
		#endregion

		#region ** DataSourceID
		/// <summary>
		/// Gets or sets the ID of the data-bound control from which the data source control should retrieve its list of data.
		/// </summary>
		[Category("Data"),
		DefaultValue(""), 
		Editor(typeof(C1DataSourceIDEditor), typeof(UITypeEditor)), 
		Bindable(false),
		Description("Data source ID."),
		NotifyParentProperty(true)]
		public string DataSourceID
		{ 
			get
			{
				// An unset or missing value reads as an empty string, never null.
				object obj = ViewState["DataSourceID"];
				if (obj != null)
					return (string)obj;
				return "";
			}
			set
			{
				// A null value is passed to the storage as it stands. The getter later reads it
				// back as an empty string.
				ViewState["DataSourceID"] = value;
				this.winStorage.ContactStorage.DataSourceID = value;
				// The first time a source is assigned, any DataMember set earlier is flushed to
				// the storage. Later assignments keep the member the storage already has.
				if (!IsDataSourceSetted)
				{
					this.winStorage.ContactStorage.DataMember = DataMember;
				}
				IsDataSourceSetted = true;
			}
		}
		#endregion

		#region ** DataMember
		/// <summary>
		/// Gets or sets the name of the list or table in the data source for data binding.
		/// </summary>
		[Category("Data"),
		DefaultValue(""), 
		Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataMemberEditor), typeof(UITypeEditor)), 
		Bindable(false), 
		Description("Data member."),
		NotifyParentProperty(true)]
		public string DataMember
		{
			get
			{
				// An unset or missing value reads as an empty string, never null.
				object obj = ViewState["DataMember"];
				if (obj != null)
					return (string)obj;
				return "";
			}
			set
			{
				ViewState["DataMember"] = value;
				// Before any DataSourceID has been assigned, the value is only kept here. The
				// DataSourceID setter forwards it later, so the two can be set in either order.
				if (IsDataSourceSetted) 
				{
					this.winStorage.ContactStorage.DataMember = value;
				}
			}
		}
		#endregion
		#endregion

		#region ** data 
		/// <summary>
		/// Gets a ContactCollection object that contains Contacts related information.
		/// </summary>
        [Description("Gets a ContactCollection object that contains Contacts related information."),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContactCollection Contacts
		{
			get { return this.winStorage.ContactStorage.Contacts; }
		}
		#endregion

		#region ** IStateManager Interface implementation
		
		/// <summary>
		/// A collection of name/value pairs that lets you persist your instance's state across page requests.
		/// </summary>
		private StateBag viewState;

		/// <summary>
		/// A collection of name/value pairs that lets you persist your instance's state across page requests.
		/// </summary>
		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal StateBag ViewState
		{
			get 
			{
				if (viewState == null)
				{
					// The false argument makes the bag case sensitive for keys, so DataSourceID
					// and DataMember must always be spelled the same way.
					viewState = new StateBag(false);
					if (isTrackingViewState)
					{
						((IStateManager)viewState).TrackViewState();
					}
				}
				return viewState;
			}
		}

		/// <summary>
		///  Tell if style mark to tracking state
		/// </summary>
		private bool isTrackingViewState = false;

		/// <summary>
		///  Tell if style mark to tracking state
		/// </summary>
		private bool IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		/// <summary>
		/// Tell if style mark to tracking state
		/// </summary>
		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		/// <summary>
		/// Enable tracking state for nested styles
		/// </summary>
		void IStateManager.TrackViewState()
		{
			// Exceptions are caught and discarded, so a failure here leaves tracking partly set up
			// without any error being reported.
			try
			{
				isTrackingViewState = true;
				if (viewState != null) ((IStateManager)viewState).TrackViewState();
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
		}
		object IStateManager.SaveViewState()
		{
			try
			{
				// There is a single slot, index 0, for the bag. LoadViewState reads that same
				// index.
				object[] state = new object[1];
				if (viewState!=null) state[0]=((IStateManager)viewState).SaveViewState(); 
			
				return state;
			}
			catch(Exception ex)
			{
				ex.ToString();
				// If saving fails, an empty one slot array is returned. On the next postback the
				// data source settings therefore revert to their defaults.
				return new object[1];
			}
		}

		void IStateManager.LoadViewState(object state)
		{
			try
			{
				// Loading goes through the ViewState property, so the bag is created on demand and
				// tracks if tracking has already begun. A cast failure on malformed state is
				// swallowed.
				if (state != null) 
				{
					object[] t_state = (object[])state;
					int cnt = t_state.Length;
					if (cnt > 0 && t_state[0] != null) ((IStateManager)ViewState).LoadViewState(t_state[0]);
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}	
		}
		#endregion

		#region ** toString
		/// <summary>
		/// An empty string keeps the property grid from showing a type name for this expandable
		/// object.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
		#endregion

		#region ** additional props
		public C1WebSchedule GetParentSchedule()
		{
			return parentControl;
		}

		#endregion
	}
}
