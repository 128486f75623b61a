/*
 * Six lazily created styles with a shared lifecycle. Each property getter builds its style on
 * first read and hands it to Tracked, so a style made after tracking began still records changes.
 * AllStyles forces all six into existence in one fixed order, which Reset, CopyFrom and MergeWith
 * rely on to pair styles by index. Saving reads the backing fields so styles never created stay
 * null in their StateSlots slots. Loading goes through AllStyles so every slot with state finds a
 * style to load into.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using C1.Web.C1Input.C1Common.Json;
using C1.Web.C1Schedule.Common.Styles.Base;

namespace C1.Web.C1Schedule.Common.Styles
{
	/// <summary>
	/// Groups the styles of the day, work week and Office2007 week views and persists them as one
	/// unit of view state. Each style is created on first access and bound to the owning schedule.
	/// </summary>
	public class DayAndWorkWeek : System.ComponentModel.Component, IStateManager
	{
		/// <summary>
		/// Handed to every style constructor.
		/// </summary>
		private C1WebSchedule parentSchedule;
		/// <summary>
		/// Set by TrackViewState and never cleared here; Tracked reads it for each style created
		/// afterwards.
		/// </summary>
		private bool isTrackingViewState;

		/// <summary>
		/// Null until the matching property is first read; a null field saves as a null slot.
		/// </summary>
		private TimeRulerStyle _TimeRuler;
		private C1TableItemStyleHiddenWidthAndHeight _DayHeader;
		private C1TableItemStyleHiddenWidthAndHeight _FreeHour;
		private C1TableItemStyleHiddenWidthAndHeight _WorkHour;
		private DayViewDayNameStyle _DayName;
		private DayViewDayNameStyle _DayNameToday;

		public DayAndWorkWeek(C1WebSchedule parentSchedule)
		{
			this.parentSchedule = parentSchedule;
		}

		/// <summary>
		/// A style created after tracking has begun starts tracking at once, so its changes are
		/// saved.
		/// </summary>
		private T Tracked<T>(T style) where T : Style
		{
			if (isTrackingViewState)
				((IStateManager)style).TrackViewState();
			return style;
		}

		#region ** properties
		[Category("Style"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Time ruler style."),
		TypeConverter(typeof(ExpandableObjectConverter)), Json(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public TimeRulerStyle TimeRuler
		{
			// First read: _TimeRuler is null, so a new style is built, tracked if tracking is on,
			// stored, and returned; later reads return the same instance.
			get { return _TimeRuler ?? (_TimeRuler = Tracked(new TimeRulerStyle(parentSchedule))); }
		}

		[Category("Style"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Style of the all day event cells under the day names."),
		TypeConverter(typeof(ExpandableObjectConverter)), Json(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public C1TableItemStyleHiddenWidthAndHeight DayHeader
		{
			get { return _DayHeader ?? (_DayHeader = Tracked(new C1TableItemStyleHiddenWidthAndHeight(parentSchedule))); }
		}

		[Category("Style"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Style of the hours outside the working time."),
		TypeConverter(typeof(ExpandableObjectConverter)), Json(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public C1TableItemStyleHiddenWidthAndHeight FreeHour
		{
			get { return _FreeHour ?? (_FreeHour = Tracked(new C1TableItemStyleHiddenWidthAndHeight(parentSchedule))); }
		}

		[Category("Style"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Style of the working hours."),
		TypeConverter(typeof(ExpandableObjectConverter)), Json(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public C1TableItemStyleHiddenWidthAndHeight WorkHour
		{
			get { return _WorkHour ?? (_WorkHour = Tracked(new C1TableItemStyleHiddenWidthAndHeight(parentSchedule))); }
		}

		[Category("Style"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Appearance of the day name."),
		TypeConverter(typeof(ExpandableObjectConverter)), Json(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public DayViewDayNameStyle DayName
		{
			get { return _DayName ?? (_DayName = Tracked(new DayViewDayNameStyle(parentSchedule))); }
		}

		[Category("Style"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Appearance of the current day name."),
		TypeConverter(typeof(ExpandableObjectConverter)), Json(true), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public DayViewDayNameStyle DayNameToday
		{
			get { return _DayNameToday ?? (_DayNameToday = Tracked(new DayViewDayNameStyle(parentSchedule))); }
		}
		#endregion

		/// <summary>
		/// Gives the empty string wherever this object is turned into text.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		#region ** utility for rendering
		/// <summary>
		/// All six styles in their fixed order, created where missing.
		/// </summary>
		private Style[] AllStyles
		{
			// Reading this creates any missing style, so callers always get six non-null entries
			// in slot order.
			get { return new Style[] { TimeRuler, DayHeader, FreeHour, WorkHour, DayName, DayNameToday }; }
		}

		/// <summary>
		/// Missing styles are created first, then each is reset.
		/// </summary>
		internal void Reset()
		{
			foreach (Style style in AllStyles)
				style.Reset();
		}

		/// <summary>
		/// Replaces the values set in the given instance; MergeWith only fills unset values.
		/// </summary>
		internal void CopyFrom(DayAndWorkWeek dayAndWorkWeek)
		{
			// Both arrays come from AllStyles, so index i pairs the same style on each side; the
			// source instance also gets its missing styles created.
			Style[] mine = AllStyles, theirs = dayAndWorkWeek.AllStyles;
			for (int i = 0; i < mine.Length; i++)
				mine[i].CopyFrom(theirs[i]);
		}

		internal void MergeWith(DayAndWorkWeek dayAndWorkWeek)
		{
			Style[] mine = AllStyles, theirs = dayAndWorkWeek.AllStyles;
			for (int i = 0; i < mine.Length; i++)
				mine[i].MergeWith(theirs[i]);
		}
		#endregion

		#region IStateManager
		/// <summary>
		/// Fixed slot order: TimeRuler, DayHeader, FreeHour, WorkHour, DayName, DayNameToday. A
		/// style never created keeps a null slot.
		/// </summary>
		private IStateManager[] CreatedStyles
		{
			// Must keep the same order as AllStyles, because Load pairs saved slots with AllStyles
			// by index.
			get { return new IStateManager[] { _TimeRuler, _DayHeader, _FreeHour, _WorkHour, _DayName, _DayNameToday }; }
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			isTrackingViewState = true;
			// The flag is set before the created styles start tracking; styles created later pick
			// it up through Tracked.
			StateSlots.Track(CreatedStyles);
		}

		object IStateManager.SaveViewState()
		{
			// Always returns a six-slot array, even when every slot is null.
			return StateSlots.Save(CreatedStyles);
		}

		void IStateManager.LoadViewState(object state)
		{
			// State that is not an object[] is ignored. For a saved array with only slot 4 set,
			// all six styles are created, but only DayName loads state.
			StateSlots.Load(System.Array.ConvertAll(AllStyles, s => (IStateManager)s), state);
		}
		#endregion
	}
}
