/*
 * Groups the six style objects for a schedule: navigation bar, status bar, appointment, day and
 * work-week, week and month, and dialogs. It saves and restores their view state as one unit. Each
 * style is created in its getter on first use from the parent schedule. If view-state tracking has
 * already begun, the new style starts tracking at once. TrackViewState, SaveViewState and
 * LoadViewState pass each call on to the theme's own StateBag and to every style created so far,
 * storing the result as a seven-slot array in a fixed order. Reset, CopyFrom and MergeWith go
 * through the public getters, so they create any style that does not yet exist before working on
 * it.
 */
namespace C1.Web.C1Schedule.Common
{
    using System.ComponentModel;

    using System.Web.UI;
    using System.Web.UI.WebControls;

    using C1.Web.C1Input.C1Common.Json;
    using C1.Web.C1Schedule;
    using C1.Web.C1Schedule.Common.Styles;
    using C1.Web.C1Schedule.Common.Styles.Base;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class C1WebScheduleTheme : Component, IStateManager
    {
        #region members
        /// <summary>
        /// Handed to every style constructor; only the status bar style checks it for null, passing
        /// a null translator in that case.
        /// </summary>
        private C1WebSchedule parentSchedule;
        #endregion

        public C1WebScheduleTheme(C1WebSchedule parentSchedule)
        {
            this.parentSchedule = parentSchedule;
        }


        #region public properties
        [Json(true)]
        [Category("Style")]
        [Description("Navigation Bar style.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
        public NavigationBarStyle NavigationBar
        {
            get
            {
                if (_NavigationBarStyle == null)
                {
                    _NavigationBarStyle = new NavigationBarStyle(parentSchedule);
                    // A style created after TrackViewState ran was not reached by that method's
                    // loop, so it starts tracking here; without this, changes made to it would not
                    // be marked dirty and would not be saved.
                    if (IsTrackingViewState)
                        ((IStateManager)_NavigationBarStyle).TrackViewState();
                }
                return _NavigationBarStyle;
            }
        }

        [Browsable(true)]
        [Json(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Status Bar style.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Category("Style")]
        public C1TableItemStyleHiddenWidth StatusBar
        {
            get
            {
                if ( _StatusBarStyle == null )
                {
                    // The status bar style receives the schedule's CSS translator helper rather
                    // than the schedule itself, or null when there is no parent.
                    _StatusBarStyle = new C1TableItemStyleHiddenWidth( parentSchedule == null ? null : parentSchedule.cssStyleTranslatorHelper );
                    if ( IsTrackingViewState ) ( (IStateManager)_StatusBarStyle ).TrackViewState();
                }
                return _StatusBarStyle;
            }
        }

		[Browsable(true)]
		[Json(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Appointment style.")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Style")]
		public AppointmentStyle Appointment
		{
			get
			{
				if (_Appointment == null)
				{
					_Appointment = new AppointmentStyle(parentSchedule);
					if (IsTrackingViewState)
						((IStateManager)_Appointment).TrackViewState();
				}
				return _Appointment;
			}
		}

		[Browsable(true)]
		[Json(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Style for Day and WorkWeek views.")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Style")]
		public DayAndWorkWeek DayAndWorkWeek
		{
			get
			{
				if (_DayAndWorkWeek == null)
				{
					_DayAndWorkWeek = new DayAndWorkWeek(parentSchedule);
					if (IsTrackingViewState)
						((IStateManager)_DayAndWorkWeek).TrackViewState();
				}
				return _DayAndWorkWeek;
			}
		}

		[Browsable(true)]
		[Json(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Style for Week And Month views.")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Style")]
		public WeekAndMonth WeekAndMonth
		{
			get
			{
				if (_WeekAndMonth == null)
				{
					_WeekAndMonth = new WeekAndMonth(parentSchedule);
					if (IsTrackingViewState)
						((IStateManager)_WeekAndMonth).TrackViewState();
				}
				return _WeekAndMonth;
			}
		}

		[Browsable(true)]
		[Json(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Dialogs style.")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Category("Style")]
		public C1DialogsStyle Dialogs
		{
			get
			{
				if (_Dialogs == null)
				{
					_Dialogs = new C1DialogsStyle(parentSchedule);
					if (IsTrackingViewState)
						((IStateManager)_Dialogs).TrackViewState();
				}
				return _Dialogs;
			}
		} 
        #endregion

 

        #region IStateManager
        #region Members
        /// <summary>
        /// Each style field stays null until its getter runs, and SaveViewState and TrackViewState
        /// skip null fields.
        /// </summary>
        private StateBag _ViewState;
        private bool isTrackingViewState;

        private NavigationBarStyle _NavigationBarStyle;
		private C1TableItemStyleHiddenWidth _StatusBarStyle;

		private AppointmentStyle _Appointment;
		private C1DialogsStyle _Dialogs;

		private DayAndWorkWeek _DayAndWorkWeek;
		private WeekAndMonth _WeekAndMonth;
        #endregion

		#region Members
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal StateBag ViewState
        {
            get
            {
                if (_ViewState == null)
                {
                    // The false argument makes keys case-sensitive. Because _ViewState is assigned
                    // before tracking runs, the theme-wide TrackViewState call that follows
                    // reaches the new bag as well as any existing styles.
                    _ViewState = new StateBag(false);
                    if (isTrackingViewState)
                        ((IStateManager)this).TrackViewState();
                }
                return _ViewState;
            }
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Private mirror of the explicit interface property, so the getters can test the flag
        /// without casting.
        /// </summary>
        private bool IsTrackingViewState
        {
            get { return isTrackingViewState; }
        }
        #endregion

        #region IStateManager methods
        bool IStateManager.IsTrackingViewState
        {
            get { return isTrackingViewState; }
        }

        /// <summary>
        /// The flag is set first so that any style created later starts tracking in its getter;
        /// only styles that already exist are tracked here.
        /// </summary>
        void IStateManager.TrackViewState()
        {
            isTrackingViewState = true;
            if (_ViewState != null)
                ((IStateManager)_ViewState).TrackViewState();

	
            if ( _Appointment != null )
                ( (IStateManager)_Appointment ).TrackViewState();
            if ( _StatusBarStyle != null )
                ( (IStateManager)_StatusBarStyle ).TrackViewState();
            if (_NavigationBarStyle != null)
                ( (IStateManager)_NavigationBarStyle ).TrackViewState();

            if (_DayAndWorkWeek != null)
                ((IStateManager)_DayAndWorkWeek).TrackViewState();
            if (_WeekAndMonth != null)
                ((IStateManager)_WeekAndMonth).TrackViewState();
            if (_Dialogs != null)
                ((IStateManager)_Dialogs).TrackViewState();

        }

        object IStateManager.SaveViewState()
        {
            // Slot layout: 0 is the theme's own bag, 1 Appointment, 2 StatusBar, 3 NavigationBar,
            // 4 DayAndWorkWeek, 5 WeekAndMonth, 6 Dialogs. A style that was never created leaves
            // its slot null. An array is returned even when all seven slots are null.
            // LoadViewState reads the same positions, so the two orders must change together.
            object[] states = new object[ 7 ];

            if (_ViewState != null)
                states[ 0 ] = ( (IStateManager)_ViewState ).SaveViewState();
            if ( _Appointment != null )
                states[ 1 ] = ( (IStateManager)_Appointment ).SaveViewState();
            if ( _StatusBarStyle != null )
                states[ 2 ] = ( (IStateManager)_StatusBarStyle ).SaveViewState();
            if (_NavigationBarStyle != null)
                states[ 3 ] = ( (IStateManager)_NavigationBarStyle ).SaveViewState();

            if (_DayAndWorkWeek != null)
                states[4] = ((IStateManager)_DayAndWorkWeek).SaveViewState();
            if (_WeekAndMonth != null)
                states[5] = ((IStateManager)_WeekAndMonth).SaveViewState();
            if (_Dialogs != null)
                states[6] = ((IStateManager)_Dialogs).SaveViewState();
                
            return states;
        }

        /// <summary>
        /// A null state is ignored, and a state that is not an object array throws
        /// InvalidCastException at the cast. Each length check lets a shorter array load only the
        /// slots it has; a four-element array, for example, restores slots 0 to 3 and leaves the
        /// others untouched.
        /// </summary>
        void IStateManager.LoadViewState(object state)
        {
            if (state != null)
            {
                object[] states = (object[])state;
                int length = states.Length;
                // Only non-null slots are loaded, and loading goes through the public getters, so
                // a style with saved state is created (and tracked, if tracking is on) just before
                // its state is applied.
                if (length > 0 && states[0] != null)
                    ((IStateManager)ViewState).LoadViewState(states[0]);
                if ( length > 1 && states[ 1 ] != null )
                    ( (IStateManager)Appointment ).LoadViewState( states[ 1 ] );
                if ( length > 2 && states[ 2 ] != null )
                    ( (IStateManager)StatusBar ).LoadViewState( states[ 2 ] );
                if (length > 3 && states[3] != null)
                    ((IStateManager)NavigationBar).LoadViewState(states[3]);

                if (length > 4 && states[4] != null)
                    ((IStateManager)DayAndWorkWeek).LoadViewState(states[4]);
                if (length > 5 && states[5] != null)
                    ((IStateManager)WeekAndMonth).LoadViewState(states[5]);
                if (length > 6 && states[6] != null)
                    ((IStateManager)Dialogs).LoadViewState(states[6]);
            }
        }
        #endregion
        #endregion

		/// <summary>
		/// Returns an empty string, so the expandable theme object shows no text of its own.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Each getter creates its style if it is missing, so a reset leaves all six styles
		/// created.
		/// </summary>
		internal void Reset()
		{
			NavigationBar.Reset();
			StatusBar.Reset();
			Appointment.Reset();
			DayAndWorkWeek.Reset();
			WeekAndMonth.Reset();
			Dialogs.Reset();
		}

		/// <summary>
		/// A null argument throws NullReferenceException at the first line. The source theme's
		/// getters also create any missing styles on that theme while they are being read.
		/// </summary>
		internal void CopyFrom(C1WebScheduleTheme c1WebScheduleTheme)
		{
			NavigationBar.CopyFrom(c1WebScheduleTheme.NavigationBar);
			StatusBar.CopyFrom(c1WebScheduleTheme.StatusBar);
			Appointment.CopyFrom(c1WebScheduleTheme.Appointment);
			DayAndWorkWeek.CopyFrom(c1WebScheduleTheme.DayAndWorkWeek);
			WeekAndMonth.ApplyStyle(c1WebScheduleTheme.WeekAndMonth);
			Dialogs.CopyFrom(c1WebScheduleTheme.Dialogs);
		}

		/// <summary>
		/// Uses the same style order as CopyFrom and likewise creates missing styles on both
		/// themes.
		/// </summary>
		internal void MergeWith(C1WebScheduleTheme c1WebScheduleTheme)
		{
			NavigationBar.MergeWith(c1WebScheduleTheme.NavigationBar);
			StatusBar.MergeWith(c1WebScheduleTheme.StatusBar);
			Appointment.MergeWith(c1WebScheduleTheme.Appointment);
			DayAndWorkWeek.MergeWith(c1WebScheduleTheme.DayAndWorkWeek);
			WeekAndMonth.MergeWith(c1WebScheduleTheme.WeekAndMonth);
			Dialogs.MergeWith(c1WebScheduleTheme.Dialogs);
		}
    }
}
