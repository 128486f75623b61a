using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using C1.Web.C1Input.C1Common.Json;
using C1.Web.C1Schedule.Common.Styles.Base;
using C1.Web.C1Schedule.Design.Editors;

namespace C1.Web.C1Schedule.Common.Styles
{
	/// <summary>
	/// Represents the style of the time ruler of the day, work week and Office2007 week views:
	/// the hour cells, the cell of the current hour and the smaller minutes label.
	/// </summary>
	public class TimeRulerStyle : C1TableItemStyle, IStateManager
	{
		private static readonly string[] Formats = { "FormatOfHoursPart", "FormatOfMinutesPart" };
		private C1WebSchedule parentSchedule;
		/// <summary>
		/// FontInfo can only be had from a style, so the minutes font is held by an inner style.
		/// </summary>
		private Style _minutes = new Style();
		private C1TableItemStyle _currentTime;

		public TimeRulerStyle(C1WebSchedule parentSchedule) : base(parentSchedule == null ? null : parentSchedule.cssStyleTranslatorHelper)
		{
			this.parentSchedule = parentSchedule;
		}

		/// <summary>
		/// Font of the minutes part of a time label.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance"), Description("Font of the minutes part of the time labels."), Json(true)]
		public FontInfo FontForMinutes
		{
			get { return _minutes.Font; }
		}

		/// <summary>
		/// Style of the time ruler cell of the current hour.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter)),
		Category("Appearance"), Description("Style of the current hour."), Json(true)]
		public C1TableItemStyle CurrentTime
		{
			get
			{
				if (_currentTime == null)
				{
					_currentTime = new C1TableItemStyle(parentSchedule == null ? null : parentSchedule.cssStyleTranslatorHelper);
					if (IsTrackingViewState) ((IStateManager)_currentTime).TrackViewState();
				}
				return _currentTime;
			}
		}

		/// <summary>
		/// Format of the hours part of a time label.
		/// </summary>
		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.All), DefaultValue("%h"),
		Description("Format of the hours part of the time labels."), Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor)), Category("Style")]
		public string FormatOfHoursPart
		{
			get { return (string)ViewState["FormatOfHoursPart"] ?? "%h"; }
			set { ViewState["FormatOfHoursPart"] = value; }
		}

		/// <summary>
		/// Format of the minutes part of a time label.
		/// </summary>
		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.All), DefaultValue("mm"),
		Description("Format of the minutes part of the time labels."), Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor)), Category("Style")]
		public string FormatOfMinutesPart
		{
			get { return (string)ViewState["FormatOfMinutesPart"] ?? "mm"; }
			set { ViewState["FormatOfMinutesPart"] = value; }
		}

		public override void CopyFrom(Style s)
		{
			if (s == null) return;
			base.CopyFrom(s);
			TimeRulerStyle t = s as TimeRulerStyle;
			if (t != null)
			{
				StyleFormats.Copy(ViewState, t.ViewState, false, Formats);
				_minutes.Font.CopyFrom(t.FontForMinutes);
				CurrentTime.CopyFrom(t.CurrentTime);
			}
		}

		public override void MergeWith(Style s)
		{
			if (s == null) return;
			base.MergeWith(s);
			TimeRulerStyle t = s as TimeRulerStyle;
			if (t != null)
			{
				StyleFormats.Copy(ViewState, t.ViewState, true, Formats);
				_minutes.Font.MergeWith(t.FontForMinutes);
				CurrentTime.MergeWith(t.CurrentTime);
			}
		}

		public override void Reset()
		{
			StyleFormats.Reset(ViewState, Formats);
			_minutes.Reset();
			CurrentTime.Reset();
			base.Reset();
		}

		#region view state of the inner styles
		// Style.LoadViewState cannot be overridden, so the interface is implemented again to take
		// the inner styles along.
		bool IStateManager.IsTrackingViewState
		{
			get { return IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			TrackViewState();
			((IStateManager)_minutes).TrackViewState();
			if (_currentTime != null) ((IStateManager)_currentTime).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			object[] state = { SaveViewState(), ((IStateManager)_minutes).SaveViewState(),
				_currentTime == null ? null : ((IStateManager)_currentTime).SaveViewState() };
			return (state[0] == null && state[1] == null && state[2] == null) ? null : state;
		}

		void IStateManager.LoadViewState(object state)
		{
			object[] states = state as object[];
			if (states == null)
				return;
			LoadViewState(states[0]);
			if (states[1] != null) ((IStateManager)_minutes).LoadViewState(states[1]);
			if (states[2] != null) ((IStateManager)CurrentTime).LoadViewState(states[2]);
		}
		#endregion
	}
}
