/*
 * Holds the nine cell and day-name styles that a C1WebSchedule uses for its week and month views.
 * Each style is created on first read and, through Tracked, put into view-state tracking at once
 * if tracking has already begun. Reset, ApplyStyle and MergeWith walk all nine styles through
 * their getters, so calling them creates any style not yet built. The IStateManager members save
 * this object's own StateBag plus each created style into a fixed ten-slot array. LoadViewState
 * reads the slots back by the same positions, so the slot order in both methods must stay in step.
 */
using System;
using System.ComponentModel;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing.Design;
using C1.Web.C1Schedule.Common.Styles.Base;
using C1.Web.C1Schedule.Converters;
using C1.Web.C1Input.C1Common.Json;


namespace C1.Web.C1Schedule.Common.Styles
{
	public class WeekAndMonth : System.ComponentModel.Component, IStateManager
	{
		/// <summary>
		/// Passed to every style's constructor; nothing else in this type reads it.
		/// </summary>
		private C1WebSchedule parentSchedule;

		#region ** constructor

		public WeekAndMonth(C1WebSchedule parentSchedule)
		{
			this.parentSchedule = parentSchedule;
		}


		#endregion
		
		#region ** fields

		/// <summary>
		/// Each style field stays null until its property getter first runs. While null, it is
		/// skipped by TrackViewState and leaves its SaveViewState slot empty.
		/// </summary>
		private C1TableItemStyleHiddenWidthAndHeight _DayStyle;
		private C1TableItemStyleHiddenWidthAndHeight _DayInactiveStyle;

		private MonthDayNameStyle _MonthDayName;
		private MonthDayNameStyle _MonthDayNameToday;
		private MonthDayNameStyle _MonthDayNameInactive;
  
		private WeekDayNameStyle _WeekDayName;
		private WeekDayNameStyle _WeekDayNameToday;
		private WeekDayNameStyle _WeekDayNameInactive;

		private MonthHeaderDayNameStyle _MonthHeaderDayName;
		#endregion

		/// <summary>
		/// A style created after tracking has begun starts tracking at once, so its changes are
		/// saved.
		/// </summary>
		private T Tracked<T>(T style) where T : Style
		{
			// Without this call, a style first read after tracking started would hold untracked
			// values. Its StateBag would not mark them dirty, so SaveViewState would not carry
			// them to the next request.
			if (isTrackingViewState)
				((IStateManager)style).TrackViewState();
			return style;
		}

		#region ** properties

		/// <summary>
		/// Gets the C1TableItemStyle that represents the Day 
		/// cell style.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Day cell style.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public C1TableItemStyleHiddenWidthAndHeight  Day  
		{
			get
			{
				if (_DayStyle == null)
				{
					// Example: if TrackViewState has already run, reading Day here creates the
					// style and starts its tracking in the same step, so a BackColor set right
					// after is saved.
					_DayStyle = Tracked(new C1TableItemStyleHiddenWidthAndHeight(parentSchedule));
				}
				return _DayStyle;
			}
		}
		/// <summary>
		/// Gets the C1TableItemStyle that represents the inactive Day 
		/// cell style.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Inactive Day cell style.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public C1TableItemStyleHiddenWidthAndHeight  DayInactive
		{
			get
			{
				if (_DayInactiveStyle == null)
				{
					_DayInactiveStyle = Tracked(new C1TableItemStyleHiddenWidthAndHeight(parentSchedule));
				}
				return _DayInactiveStyle;
			}
		}
		/// <summary>
		/// Gets appearance of the day name in the MonthView.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Appearance of the day name in the MonthView.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public MonthDayNameStyle MonthDayName
		{
			get
			{
				if (_MonthDayName == null)
				{
					_MonthDayName = Tracked(new MonthDayNameStyle(parentSchedule));
				}
				return _MonthDayName;
			}
		}
		/// <summary>
		/// Gets appearance of the current day name in the MonthView.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Appearance of the current day name in the MonthView.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public MonthDayNameStyle MonthDayNameToday
		{
			get
			{
				if (_MonthDayNameToday == null)
				{
					_MonthDayNameToday = Tracked(new MonthDayNameStyle(parentSchedule));
				}
				return _MonthDayNameToday;
			}
		}
		/// <summary>
		/// Gets appearance of the inactive day name in the MonthView.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Appearance of the inactive day name in the MonthView.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public MonthDayNameStyle MonthDayNameInactive
		{
			get
			{
				if (_MonthDayNameInactive == null)
				{
					_MonthDayNameInactive = Tracked(new MonthDayNameStyle(parentSchedule));
				}
				return _MonthDayNameInactive;
			}
		}

		/// <summary>
		/// Gets appearance of the day name in the WeekView.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Appearance of the day name in the WeekView.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public WeekDayNameStyle WeekDayName
		{
			get
			{
				if (_WeekDayName == null)
				{
					_WeekDayName = Tracked(new WeekDayNameStyle(parentSchedule));
				}
				return _WeekDayName;
			}
		}
		/// <summary>
		/// Gets appearance of the current day name in the WeekView.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Appearance of the current day name in the WeekView.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public WeekDayNameStyle WeekDayNameToday
		{
			get
			{
				if (_WeekDayNameToday == null)
				{
					_WeekDayNameToday = Tracked(new WeekDayNameStyle(parentSchedule));
				}
				return _WeekDayNameToday;
			}
		}
		/// <summary>
		/// Gets appearance of the inactive day name in the WeekView.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Appearance of the inactive day name in the WeekView.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public WeekDayNameStyle WeekDayNameInactive
		{
			get
			{
				if (_WeekDayNameInactive == null)
				{
					_WeekDayNameInactive = Tracked(new WeekDayNameStyle(parentSchedule));
				}
				return _WeekDayNameInactive;
			}
		}

		/// <summary>
		/// Gets Header Day Name style for Month view.
		/// </summary>
		[Category("Style")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Header Day Name style for Month view.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Json(true)]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public MonthHeaderDayNameStyle MonthHeaderDayName
		{
			get
			{
				if (_MonthHeaderDayName == null)
				{
					// Same lazy pattern as the other getters; this.parentSchedule is the same
					// field they pass.
					_MonthHeaderDayName = Tracked(new MonthHeaderDayNameStyle(this.parentSchedule));
				}
				return _MonthHeaderDayName;
			}
		}
		#endregion
		
		#region ** toString

		/// <summary>
		/// Returns a string that represents the current style object.
		/// </summary>
		/// <returns>String that represents the current style object</returns>
		public override string ToString()
		{
			// Overrides Component.ToString so the object yields no text wherever its string form
			// is shown.
			return "";
		}
		#endregion

		#region ** utility for rendering
		/// <summary>
		/// Clears all nine styles. It reads them through the getters, so a style that did not exist
		/// is created, and tracked if tracking is on, before it is reset.
		/// </summary>
		internal void Reset()
		{
			Day.Reset();
			DayInactive.Reset();
			MonthDayName.Reset();
			MonthDayNameToday.Reset();
			MonthDayNameInactive.Reset();
			MonthHeaderDayName.Reset();
			WeekDayName.Reset();
			WeekDayNameToday.Reset();
			WeekDayNameInactive.Reset();
		}
		/// <summary>
		/// Overwrites each style with the matching style of weekAndMonth through CopyFrom, which in
		/// its Style form takes only the values set on the source. weekAndMonth must not be null,
		/// and its own getters create any of its styles still missing as they are read.
		/// </summary>
		internal void ApplyStyle(WeekAndMonth weekAndMonth)
		{
			Day.CopyFrom(weekAndMonth.Day);
			DayInactive.CopyFrom(weekAndMonth.DayInactive);
			MonthDayName.CopyFrom(weekAndMonth.MonthDayName);
			MonthDayNameInactive.CopyFrom(weekAndMonth.MonthDayNameInactive);
			MonthHeaderDayName.CopyFrom(weekAndMonth.MonthHeaderDayName);
			WeekDayName.CopyFrom(weekAndMonth.WeekDayName);
			WeekDayNameInactive.CopyFrom(weekAndMonth.WeekDayNameInactive);

			// The today styles come after the others here, in MergeWith and in state slots 8 and
			// 9. Order within this method does not change the result, since each call touches a
			// different style.
			MonthDayNameToday.CopyFrom(weekAndMonth.MonthDayNameToday);
			WeekDayNameToday.CopyFrom(weekAndMonth.WeekDayNameToday);
		}
		/// <summary>
		/// Fills each style from the matching style of weekAndMonth with MergeWith. In its Style
		/// form, MergeWith only sets values this instance has not set itself, so local settings win
		/// over the ones passed in.
		/// </summary>
		internal void MergeWith(WeekAndMonth weekAndMonth)
		{
			Day.MergeWith(weekAndMonth.Day);
			DayInactive.MergeWith(weekAndMonth.DayInactive);
			MonthDayName.MergeWith(weekAndMonth.MonthDayName);
			MonthDayNameInactive.MergeWith(weekAndMonth.MonthDayNameInactive);
			MonthHeaderDayName.MergeWith(weekAndMonth.MonthHeaderDayName);
			WeekDayName.MergeWith(weekAndMonth.WeekDayName);
			WeekDayNameInactive.MergeWith(weekAndMonth.WeekDayNameInactive);

			MonthDayNameToday.MergeWith(weekAndMonth.MonthDayNameToday);
			WeekDayNameToday.MergeWith(weekAndMonth.WeekDayNameToday);
		}
		#endregion

		#region IStateManager Interface implementation
		
		/// <summary>
		/// A collection of name/value pairs that lets you persist your instance's state across page requests.
		/// </summary>
		private StateBag _ViewState;

		/// <summary>
		/// A collection of name/value pairs that lets you persist your instance's state across page requests.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal StateBag ViewState
		{
			// The bag is created on first read. If tracking is already on, the full TrackViewState
			// runs again, which tracks the new bag and re-marks every style created so far.
			get 
			{
				if (_ViewState == null)
				{
					_ViewState = new StateBag(false);
					// _ViewState is already assigned at this point, so the TrackViewState call
					// reaches the new bag through its null check.
					if (isTrackingViewState)
					{
						((IStateManager)this).TrackViewState();
					}
				}
				return _ViewState;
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
			// The flag is set first so that styles and the bag created later start tracking in
			// Tracked and in the ViewState getter. The calls below cover the ones that already
			// exist.
			isTrackingViewState = true;
			if (_ViewState != null) ((IStateManager)_ViewState).TrackViewState();

			// Styles not yet created are skipped here and pick up tracking when their getter runs.
			if (_DayStyle != null) ((IStateManager)_DayStyle).TrackViewState();
			if (_DayInactiveStyle != null) ((IStateManager)_DayInactiveStyle).TrackViewState();

			if (_MonthDayName != null) ((IStateManager)_MonthDayName).TrackViewState();
			if (_MonthDayNameInactive != null) ((IStateManager)_MonthDayNameInactive).TrackViewState();
			if (_MonthHeaderDayName != null) ((IStateManager)_MonthHeaderDayName).TrackViewState();
			if (_WeekDayName != null) ((IStateManager)_WeekDayName).TrackViewState();
			if (_WeekDayNameInactive != null) ((IStateManager)_WeekDayNameInactive).TrackViewState();

			if (_MonthDayNameToday != null) ((IStateManager)_MonthDayNameToday).TrackViewState();
			if (_WeekDayNameToday != null) ((IStateManager)_WeekDayNameToday).TrackViewState();
		}
		object IStateManager.SaveViewState()
		{
			// Ten slots: 0 is this object's own bag, then 1 Day, 2 DayInactive, 3 MonthDayName, 4
			// MonthDayNameInactive, 5 MonthHeaderDayName, 6 WeekDayName, 7 WeekDayNameInactive, 8
			// MonthDayNameToday and 9 WeekDayNameToday. A slot stays null when its style or bag
			// was never created.
			object[] state = new object[10];
			if (_ViewState!=null) state[0]=((IStateManager)_ViewState).SaveViewState();
			if (_DayStyle!=null) state[1]=((IStateManager)_DayStyle).SaveViewState();
			if (_DayInactiveStyle!=null) state[2]=((IStateManager)_DayInactiveStyle).SaveViewState();

			if (_MonthDayName!=null) state[3]=((IStateManager)_MonthDayName).SaveViewState(); 
			if (_MonthDayNameInactive!=null) state[4]=((IStateManager)_MonthDayNameInactive).SaveViewState(); 
			if (_MonthHeaderDayName!=null) state[5]=((IStateManager)_MonthHeaderDayName).SaveViewState(); 
			if (_WeekDayName!=null) state[6]=((IStateManager)_WeekDayName).SaveViewState(); 
			if (_WeekDayNameInactive!=null) state[7]=((IStateManager)_WeekDayNameInactive).SaveViewState(); 

			if (_MonthDayNameToday!=null) state[8]=((IStateManager)_MonthDayNameToday).SaveViewState(); 
			if (_WeekDayNameToday!=null) state[9]=((IStateManager)_WeekDayNameToday).SaveViewState(); 

			// The array is returned even when every slot is null, so what this method saves is
			// always an object[].
			return state;
		}

		/// <summary>
		/// Restores in the slot order written by SaveViewState. A null state or a null slot leaves
		/// the matching style untouched.
		/// </summary>
		void IStateManager.LoadViewState(object state)
		{
			if (state != null) 
			{
				object[] t_state = (object[])state;
				// Each slot is read only when the array is long enough, so a shorter array loads
				// its leading slots and leaves the rest as they are. For example, with a length of
				// 3 only the bag, Day and DayInactive are restored.
				int cnt = t_state.Length;
				// Loading goes through the getters rather than the fields, so a style that has
				// saved state but was not yet created on this request is built first and then
				// filled.
				if (cnt > 0 && t_state[0] != null) ((IStateManager)ViewState).LoadViewState(t_state[0]);
				if (cnt > 1 && t_state[1] != null) ((IStateManager)Day).LoadViewState(t_state[1]);
				if (cnt > 2 && t_state[2] != null) ((IStateManager)DayInactive).LoadViewState(t_state[2]);
				if (cnt > 3 && t_state[3] != null) ((IStateManager)MonthDayName).LoadViewState(t_state[3]);
				if (cnt > 4 && t_state[4] != null) ((IStateManager)MonthDayNameInactive).LoadViewState(t_state[4]);
				if (cnt > 5 && t_state[5] != null) ((IStateManager)MonthHeaderDayName).LoadViewState(t_state[5]);
				if (cnt > 6 && t_state[6] != null) ((IStateManager)WeekDayName).LoadViewState(t_state[6]);
				if (cnt > 7 && t_state[7] != null) ((IStateManager)WeekDayNameInactive).LoadViewState(t_state[7]);
				// Slots 8 and 9 are the today styles, matching their position in SaveViewState
				// rather than their order among the properties.
				if (cnt > 8 && t_state[8] != null) ((IStateManager)MonthDayNameToday).LoadViewState(t_state[8]);
				if (cnt > 9 && t_state[9] != null) ((IStateManager)WeekDayNameToday).LoadViewState(t_state[9]);
			}
		}
		#endregion
	}
}
