using System;
using System.ComponentModel;
using System.Web.UI;
using C1.Web.C1Schedule.Common;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
	/// <summary>
	/// Appointment storage. The appointments and the binding settings live in the shared schedule
	/// storage; this class keeps the settings in view state.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebAppointmentStorage : IWebScheduleDesignSupport, IStateManager
	{
		private C1WebSchedule parentControl;
		internal C1.C1Schedule.C1ScheduleStorage winStorage;
		private WebAppointmentStorageMappings _mappings;
		private StateBag viewState;
		private bool isTrackingViewState;
		/// <summary>
		/// Until the first DataSourceID assignment a DataMember stays in view state only.
		/// </summary>
		private bool IsDataSourceSetted = false;

		internal WebAppointmentStorage(C1WebSchedule parentControl, C1.C1Schedule.C1ScheduleStorage winStorage)
		{
			this.parentControl = parentControl;
			this.winStorage = winStorage;
			// Set at construction so the data source ID resolves against the schedule control.
			this.winStorage.AppointmentStorage.OwnerControl = parentControl;
		}

		/// <summary>
		/// Gets the collection of available Mappings.
		/// </summary>
		[Bindable(false)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Data")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
		[Description("Mappings.")]
		public WebAppointmentStorageMappings Mappings
		{
			get
			{
				if (_mappings == null)
					_mappings = new WebAppointmentStorageMappings(this);
				return _mappings;
			}
		}

		/// <summary>
		/// Gets a or sets value indicating the data source ID.
		/// </summary>
		[Category("Data")]
		[Bindable(false)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataSourceIDEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Data source ID.")]
		public string DataSourceID
		{
			get { return (string)ViewState["DataSourceID"] ?? ""; }
			set
			{
				// The DataMember set in markup before DataSourceID is applied on the first
				// assignment only.
				ViewState["DataSourceID"] = value;
				winStorage.AppointmentStorage.DataSourceID = value;
				if (!IsDataSourceSetted)
					winStorage.AppointmentStorage.DataMember = DataMember;
				IsDataSourceSetted = true;
			}
		}

		/// <summary>
		/// Gets a or sets value indicating the data member.
		/// </summary>
		[Category("Data")]
		[Bindable(false)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataMemberEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Data member.")]
		public string DataMember
		{
			get { return (string)ViewState["DataMember"] ?? ""; }
			set
			{
				ViewState["DataMember"] = value;
				if (IsDataSourceSetted)
					winStorage.AppointmentStorage.DataMember = value;
			}
		}

		/// <summary>
		/// Gets an AppointmentCollection object that contains appointment related information.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets an AppointmentCollection object that contains appointment related information.")]
		public C1.C1Schedule.AppointmentCollection Appointments
		{
			get { return winStorage.AppointmentStorage.Appointments; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal StateBag ViewState
		{
			get
			{
				if (viewState == null)
				{
					viewState = new StateBag(false);
					if (isTrackingViewState)
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			isTrackingViewState = true;
			if (viewState != null)
				((IStateManager)viewState).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			// One slot, as in the sibling storages.
			return new object[] { viewState == null ? null : ((IStateManager)viewState).SaveViewState() };
		}

		void IStateManager.LoadViewState(object state)
		{
			object[] stateArr = state as object[];
			if (stateArr != null && stateArr.Length > 0 && stateArr[0] != null)
				((IStateManager)ViewState).LoadViewState(stateArr[0]);
		}

		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Provides access to the parent control.
		/// </summary>
		/// <returns>Parent control.</returns>
		public C1WebSchedule GetParentSchedule()
		{
			return parentControl;
		}
	}
}
