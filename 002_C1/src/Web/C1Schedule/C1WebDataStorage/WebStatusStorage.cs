using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using C1.Web.C1Schedule.Design.Editors;
using C1.C1Schedule;
using C1.Web.C1Schedule.Common;


namespace C1.Web.C1Schedule.C1WebDataStorage
{
	/// <summary>
	/// Represents parameters of data binding.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebStatusStorage : IWebScheduleDesignSupport, IStateManager
	{
		#region ** fields
		private C1WebSchedule parentControl;
		internal C1.C1Schedule.C1ScheduleStorage winStorage;

		/// <summary>
		/// Provides a collection storing the mapping between the control properties and the data fields.
		/// </summary>
		private WebStatusStorageMappings _WebStatusStorageMappings;

		private StateBag viewState;

		private bool isTrackingViewState;
		#endregion ** fields


		#region ** object initialization/finalization

        /// <summary>
        /// Initializes an instance of the WebStatusStorage class.
        /// </summary>
        /// <param name="parentControl">Parent C1WebSchedule object.</param>
        /// <param name="winStorage">C1WebSchedule control underlying winforms C1ScheduleStorage component.</param>
		public WebStatusStorage(C1WebSchedule parentControl, C1.C1Schedule.C1ScheduleStorage winStorage)
		{
			this.parentControl = parentControl;
			this.winStorage = winStorage;
			// The underlying status storage reports to the web control as its owner, so it must be
			// set before any data binding values reach it.
			winStorage.StatusStorage.OwnerControl = parentControl;
		}

		#endregion // object initialization

		#region ** properties


		/// <summary>Provides a collection storing the mapping between the control
		///		properties and the data fields.</summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Description("Mappings.")]
		[Bindable(false)]
		[Category("Data")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
		public WebStatusStorageMappings Mappings
		{
			get
			{
				// The mappings collection is created on first access and then reused, so the same
				// instance is returned for the life of this object.
				if (this._WebStatusStorageMappings == null)
				{
					this._WebStatusStorageMappings = new WebStatusStorageMappings(this);
				}
				return this._WebStatusStorageMappings;
			}
		}

        private bool IsDataSourceSetted = false;

		/// <summary>Gets or sets the control's unique ID for data source control.</summary>
		[DefaultValue("")]
		[Description("Data source ID.")]
		[Bindable(false)]
		[NotifyParentProperty(true)]
		[Category("Data")]
		[Editor(typeof(C1DataSourceIDEditor), typeof(UITypeEditor))]
		public string DataSourceID
		{
			get
			{
				object o = this.ViewState["DataSourceID"];
				// A missing entry reads as an empty string, matching the DefaultValue attribute so
				// the designer does not persist it.
				return o == null ? String.Empty : (string) o;
			}
			set
			{
				this.ViewState["DataSourceID"] = value;
				winStorage.StatusStorage.DataSourceID = value;
                // The first DataSourceID assignment pushes any DataMember already held in view
                // state down to the store, so a DataMember set before DataSourceID is not lost.
                // Later assignments leave the store's DataMember as it is.
                if (!IsDataSourceSetted)
                {
                    winStorage.StatusStorage.DataMember = DataMember;
                }
                IsDataSourceSetted = true;
			}
		}

		/// <summary>
		/// Gets or sets a specific list that the control is to bind to when the DataSource property refers to a multimember data source.
		///		Equivalent to the DisplayMember property of the ListControl class.
		/// </summary>
		[Description("Data member.")]
		[Bindable(false)]
		[NotifyParentProperty(true)]
		[Category("Data")]
		[Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataMemberEditor), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string DataMember
		{
			get
			{
				object o = this.ViewState["DataMember"];
				return o == null ? String.Empty : (string) o;
			}
			set
			{
				this.ViewState["DataMember"] = value;
                // Until DataSourceID has been set on this instance, DataMember is only kept in
                // view state; the DataSourceID setter forwards it later. The flag is a plain field
                // and starts false again on every new instance.
                if (IsDataSourceSetted)
                {
                    winStorage.StatusStorage.DataMember = value;
                }
			}
		}

		#region **** private internal statuses (not serialized into ASPX)

		/// <summary>
		/// Gets a System.Collections.IList object that contains items related to the status storage.
		/// </summary>
		/// <remarks>
		/// <para>The StatusStorageStorage.<see cref="C1.C1Schedule.StatusStorage.Statuses"/> property is not intended to be visible in the Microsoft Visual Studio Integrated
		///		Development Environment (IDE) because this type of collection is read-only and cannot be created using the IDE.
		///	Use the C1WebSchedule1.DataStorage.StatusStorage object to set the data source for the C1WebSchedule,
		///		and to specify the name of the column that contains the appointments and the name of the column that contains
		///		the statuses.</para>
		/// </remarks>
		[Description("Gets a StatusCollection object that contains Statuses related information.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public C1.C1Schedule.StatusCollection Statuses
		{
			get
			{
				// The collection belongs to the underlying store; it is returned as is, not
				// copied.
				return winStorage.StatusStorage.Statuses;
			}
		}
		#endregion // private internal statuses (not serialized into ASPX)


		#region ** IStateManager Members

		/// <summary>
		/// Gets the collection of properties that have been added in the Schedule1.DataStorage.StatusStorage.
		///		used to save the current user settings.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					// The bag is created lazily and is case-sensitive. If tracking already started
					// before the bag existed, it starts tracking now so that later changes are
					// marked dirty and saved.
					this.viewState = new StateBag(false);
					if (this.isTrackingViewState)
					{
						((IStateManager) viewState).TrackViewState();
					}
				}
				return this.viewState;
			}
		}

		private bool IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}
		}

		void IStateManager.TrackViewState()
		{
			try
			{
				// The flag is set first so a bag created later by the ViewState getter also begins
				// tracking.
				this.isTrackingViewState = true;
				if (this.viewState != null)
				{
					((IStateManager) this.viewState).TrackViewState();
				}
			}
			catch (Exception)
			{
			}
		}

		object IStateManager.SaveViewState()
		{
			try
			{
				// State is always a one-element array; slot 0 stays null when no bag was ever
				// created. LoadViewState relies on this shape.
				object[] state = new object[1];
				if (this.viewState != null)
				{
					state[0] = ((IStateManager) this.viewState).SaveViewState();
				}
				return state;
			}
			catch (Exception)
			{
				// On failure an empty one-element array is returned, which LoadViewState treats as
				// having no saved state.
				return new object[1];
			}
		}

		void IStateManager.LoadViewState(object state)
		{
			try
			{
				if (state != null)
				{
					// A state object that is not an object array throws here, and the exception is
					// swallowed, leaving view state unchanged.
					object[] stateClasses = (object[]) state;
					int count = stateClasses.Length;

					// A null or empty slot means nothing was saved, so no bag is created. Reading
					// ViewState here creates the bag on demand before loading into it.
					if (count > 0 && stateClasses[0] != null)
					{
						((IStateManager) this.ViewState).LoadViewState(stateClasses[0]);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion // ** IStateManager Members

		#endregion ** properties


		#region ** Overridden Methods

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		/// <returns>System.String</returns>
		public override string ToString()
		{
			// An empty string keeps the designer's property grid from showing the type name next
			// to the expandable property.
			return String.Empty;
		}

		#endregion // Overridden Methods Region

        #region ** IWebScheduleDesignSupport Members

        /// <summary>
        /// Gets parent C1WebSchedule object.
        /// </summary>
        /// <returns>Parent C1WebSchedule object.</returns>
        public C1WebSchedule GetParentSchedule()
        {
            return this.parentControl;
        }

        #endregion
    }
}
