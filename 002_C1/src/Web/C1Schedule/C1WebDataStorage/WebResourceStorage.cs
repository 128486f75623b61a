/*
 * Adapts the resource part of a shared schedule storage so the web schedule control can persist it
 * as an inner property. DataSourceID and DataMember live in a lazily created StateBag, so they
 * round-trip through view state. Each setter also pushes its value into the wrapped storage's
 * ResourceStorage. DataMember reaches that storage only once DataSourceID has been assigned, and
 * at that point the DataMember already held is copied across. The IStateManager members wrap the
 * StateBag's own state in a one-element array.
 */
using System;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
	/// <summary>
	/// Represent storage of <see cref="Resource"/> objects.
	/// </summary>
	[PersistenceMode(PersistenceMode.InnerProperty)]
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public class WebResourceStorage: Common.IWebScheduleDesignSupport, IStateManager
	{
		private C1WebSchedule parentControl;
		internal C1.C1Schedule.C1ScheduleStorage winStorage;
		private WebResourceStorageMappings _WebResourceStorageMappings = null;
			
		internal WebResourceStorage(C1WebSchedule parentControl, C1.C1Schedule.C1ScheduleStorage winStorage)
		{
			this.parentControl = parentControl;
			this.winStorage = winStorage;
			// Ties the wrapped resource storage to the owning control as soon as this wrapper is
			// built.
			this.winStorage.ResourceStorage.OwnerControl = parentControl;
		}

		#region Public properties
		/// <summary>
		/// Gets an object that enables you to configure the mapping between a C1WebSchedule data storage 
		/// (<b>ResourceStorage</b>) and a database 
		/// (<b>Mappings</b>).
		/// </summary>
		[Description("Mappings.")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(true), Bindable(false), Category("Data")]
		[NotifyParentProperty(true)]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public WebResourceStorageMappings Mappings
		{
			get
			{
				// Created on first read and then reused, so every caller gets the same mappings
				// object bound to this storage.
				if (_WebResourceStorageMappings == null)
				{
					_WebResourceStorageMappings = new WebResourceStorageMappings(this);
				}
				return _WebResourceStorageMappings;
			}
		}

		/// <summary>
		/// Gets or sets the data source that <see cref="C1WebSchedule"/> retrieves the data from.
		/// </summary>
		[Bindable(false)]
		[Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataSourceIDEditor), typeof(UITypeEditor))]
		[Category("Data")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Description("Data source ID.")]
		public string DataSourceID
		{
			get
			{
				object s = this.ViewState["DataSourceID"];
				if (s != null)
				{
					return (string)s;
				}
				else
				{
					// An unset value reads as the empty string, which matches the DefaultValue
					// attribute.
					return "";
				}
			}
			set
			{
				this.ViewState["DataSourceID"] = value;
				winStorage.ResourceStorage.DataSourceID = value;
				// On the first assignment, the DataMember set earlier is forwarded; until now it
				// was held only in view state. Later assignments skip this because DataMember's
				// setter already forwards directly once the flag is true.
				if (!IsDataSourceSetted)
				{
					winStorage.ResourceStorage.DataMember = DataMember;
				}
				IsDataSourceSetted = true;
			}
		}

		/// <summary>
		/// Gets or sets the specific table in the DataSource to bind to the control.
		/// </summary>
		[NotifyParentProperty(true)]
		[Category("Data")]
		[Description("Data member.")]
		[DefaultValue("")]
		[Bindable(false)]
		[Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataMemberEditor), typeof(UITypeEditor))]
		public string DataMember
		{
			get
			{
				object s = this.ViewState["DataMember"];
				if (s != null)
				{
					return (string)s;
				}
				else
				{
					return "";
				}
			}
			set
			{
				this.ViewState["DataMember"] = value;
				// Before any DataSourceID assignment, the value is kept only in view state, and
				// the DataSourceID setter forwards it later.
				if (IsDataSourceSetted)
				{
					winStorage.ResourceStorage.DataMember = value;
				}
			}
		}

		/// <summary>
		/// Gets a <see cref="ResourceCollection"/> object that contains <see cref="Resource"/>
		/// objects associated with this storage.
		/// </summary>
		[Description("Gets a ResourceCollection object that contains Resources related information.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1.C1Schedule.ResourceCollection Resources
		{
			get
			{
				return winStorage.ResourceStorage.Resources;
			}
		}
		#endregion
		
		/// <summary>
		/// Becomes true on the first DataSourceID assignment and is never reset here; it is a plain
		/// field, not kept in view state.
		/// </summary>
		private bool IsDataSourceSetted;
		#region IStateManager Members
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal StateBag ViewState
		{
			get
			{
				if (viewState == null)
				{
					viewState = new StateBag(false);
					// A bag created after tracking began must start tracking too, or changes made
					// to it would not be saved.
					if (isTrackingViewState)
					{
						((IStateManager) viewState).TrackViewState();
					}
				}
				return viewState;
			}
		}

		private StateBag viewState = null;
		private bool isTrackingViewState = false;

		private bool IsTrackingViewState
		{
			get {return isTrackingViewState;}
		}
		bool IStateManager.IsTrackingViewState
		{
			get {return isTrackingViewState;}
		}
		void IStateManager.TrackViewState()
		{
			try
			{
				isTrackingViewState = true;
				// If no bag exists yet, nothing is started here; the ViewState getter starts
				// tracking when it creates the bag.
				if (viewState != null)
				{
					((IStateManager) viewState).TrackViewState();
				}
			}
			catch(Exception) {}
		}

		object IStateManager.SaveViewState()
		{
			try
			{
				// Slot 0 holds the StateBag's saved state and stays null when no bag was created;
				// on any exception an empty one-element array is returned instead.
				object[] state = new object[1];
				if (viewState != null)
				{
					state[0] = ((IStateManager) viewState).SaveViewState();
				}
				return state;
			}
			catch(Exception) 
			{
				return new object[1];
			}
		}
		void IStateManager.LoadViewState(object savedState)
		{
			try
			{
				if (savedState != null) 
				{
					object[] state = (object[]) savedState;
					int size = state.Length;
					// Goes through the ViewState getter rather than the field, so a bag is created
					// to receive the loaded state; any exception during loading is swallowed.
					if (size > 0 && state[0] != null) 
					{
						((IStateManager) ViewState).LoadViewState(state[0]);
					}
				}
			}
			catch(Exception) {}
		}
		#endregion

		/// <summary>
		/// Returns the empty string always.
		/// </summary>
		/// <returns>Returns the empty string.</returns>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Gets parent schedule.
		/// </summary>
		/// <returns>Reference to parent schedule.</returns>
		public C1WebSchedule GetParentSchedule()
		{
			return parentControl;
		}
	}
}
