/*
 * Implements an ASP.NET server control that renders a schedule of appointments and keeps it in
 * step with a client-side script object. Settings live in view state, which is split into three
 * slots: the control's own values, the theme and the data storage. On each request the client
 * sends a URL-encoded JSON object, either through a hidden field on postback or as the argument of
 * an ASP.NET callback. That object is routed through loadPostOrCallBackData into the storages. The
 * reply is a list of JSON fragments, or a whole new HTML body. Data is read from and written to
 * the XML file at DataFilePath when a storage is not bound to a data source.
 */
namespace C1.Web.C1Schedule
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Globalization;
	using System.Reflection;
	using System.Web.UI.WebControls;

	using System.Collections;
	using System.Collections.Specialized;
	using System.Drawing;
	using System.ComponentModel.Design;

	using C1.Util;
	using C1.Util.Localization;
	using C1.Web.C1Schedule.Common;
	using C1.Web.C1Schedule.Common.Json;
	using C1.Web.C1Schedule.Common.Json.Converter;
	using C1.Web.C1Schedule.Common.Convertors;
	using C1.Web.C1Schedule.C1WebDataStorage;
	using C1.Web.C1Input.C1Common;
	using C1.Web.C1Schedule.Common.Internal;
	using System.IO;
	using System.Runtime.Serialization;
	using System.Drawing.Design;
	using System.Text;

	/// <summary>
	/// The C1WebSchedule control is designed for managing arbitrary appointments and events 
	/// with support for appointment state, recurring appointments, reminders, and much more. 
	/// This control features four views; Day, WorkWeek, Week, and Month, and can be bound 
	/// directly to data. Date/time information is extremely user friendly.
	/// </summary>
	[
	ToolboxData("<{0}:C1WebSchedule runat=\"server\"></{0}:C1WebSchedule>"),
	LicenseProvider(typeof(C1.Win.ProviderInfo)),
	ToolboxBitmap(typeof(C1WebSchedule), "C1WebSchedule.C1WebSchedule.bmp"),
	Designer("C1.Web.C1Schedule.Design.C1WebScheduleDesigner")
	]
	public class C1WebSchedule : WebControl, IPostBackDataHandler, IPostBackEventHandler, ICallbackEventHandler, IC1UrlResolutionService, C1.Win.IC1LibrarySupport
	{
		#region ** fields
		/// <summary>
		/// Built in the constructor together with cssStyleTranslatorHelper and renderer, and only
		/// once a license has been obtained; used to serialize the rendering theme into the client
		/// init script.
		/// </summary>
		internal C1.Web.C1Input.C1Common.Json.JsonHelper jsonHelper;
		internal C1.Web.C1Input.C1Common.CssStyleTranslatorHelper cssStyleTranslatorHelper;

		/// <summary>
		/// Created lazily by the DataStorage getter, so SaveViewState and TrackViewState check this
		/// field rather than the property; checking the property would create an empty storage.
		/// </summary>
		private C1WebScheduleStorage _C1WebScheduleStorage = null;
		/// <summary>
		/// Shared between full-page rendering in Render and the partial HTML produced for the
		/// "need_html" client command; SetWriter must be called before each use.
		/// </summary>
		private C1.Web.C1Schedule.Render.C1WebScheduleRenderer renderer = null;
		private C1WebScheduleTheme _C1WebScheduleTheme = null;
		private C1.Web.C1Schedule.C1WebDataStorage.C1WebCalendarInfo _C1WebCalendarInfo = null;
		/// <summary>
		/// Set by the first loadPostOrCallBackData call so that the data file is read at most once
		/// per control instance, even when several postback or callback payloads arrive.
		/// </summary>
		bool _dataLoaded = false;
		/// <summary>
		/// Captured as a field initializer while the instance is constructed; GetCallingAssembly
		/// returns it.
		/// </summary>
		Assembly _callingAssembly = Assembly.GetCallingAssembly();
		private System.ComponentModel.License _license = null;
		/// <summary>
		/// True only when the validated license key parses as a full license; when it is false,
		/// OnPreRender adds the evaluation alert on first page loads.
		/// </summary>
		private bool _productLicensed = false;
		/// <summary>
		/// Fixed at construction: with no current HttpContext the control is treated as running
		/// inside the designer. File loading and saving are then skipped, and design-time helpers
		/// are used instead.
		/// </summary>
		internal bool IsDesignMode = System.Web.HttpContext.Current == null;
		/// <summary>
		/// Static, so it is shared by every instance in the process. ResolveClientUrl stores the
		/// designer's page here and reuses it when no request page is available.
		/// </summary>
		internal static System.Web.UI.Page _ASP_PAGE = null;
		private System.Web.UI.WebControls.SelectedDatesCollection selectedDates = null;
		/// <summary>
		/// Backing list for the SelectedDatesCollection created in SelectedDates; the collection
		/// stores its dates here.
		/// </summary>
		private System.Collections.ArrayList dateList = null;

		/// <summary>
		/// Ensures that Render loads the data file only on the first render of this instance, and
		/// only when there are no pending changes to save first.
		/// </summary>
		private bool _isDataFileLoaded = false;
		/// <summary>
		/// The four static keys identify the server events in the control's Events list, so each
		/// event stores just one delegate entry per instance.
		/// </summary>
		private static readonly object BeforeAppointmentCreateEventKey = new object();
		private static readonly object BeforeAppointmentDeleteEventKey = new object();
		private static readonly object BeforeAppointmentUpdateEventKey = new object();
		private static readonly object BeforeViewChangeEventKey = new object();

		/// <summary>
		/// Holds the current <see cref="C1WebScheduleTheme"/> used to render the control.
		/// </summary>
		internal C1WebScheduleTheme _CurrentRenderingScheduleTheme = null;

		/// <summary>
		/// Holds the argument from RaiseCallbackEvent until ASP.NET asks for GetCallbackResult,
		/// which consumes it and clears it.
		/// </summary>
		private string _callbackArg;
		/// <summary>
		/// Counter behind GenerateUIDString. It starts at zero for every new instance and is not
		/// kept in view state.
		/// </summary>
		private int _UidsCount;

		#endregion
		
		#region ** construction
		
		/// <summary>
		/// Initializes a new instance of the C1WebSchedule class.
		/// </summary>
		public C1WebSchedule()
		{
			// Licensing runs first; jsonHelper, cssStyleTranslatorHelper and renderer are assigned
			// only after a license has been returned.
			_CurrentRenderingScheduleTheme = null;
			//
			// licensing
			//
			_license = LicenseManager.Validate(typeof(C1WebSchedule), this);

			// When validation gives no license, the constructor stops here and the helper fields
			// stay null.
			if (_license == null)
			{
				return;
			}

			// The key's Full flag decides between a licensed build and an evaluation build.
			if (C1.Win.ProviderInfo.ParseLicenseKey(_license.LicenseKey).Full)
				_productLicensed = true;
			else
				_productLicensed = false;

			//
			// initialize fields
			//

			this.jsonHelper = new C1.Web.C1Input.C1Common.Json.JsonHelper(this);
			this.cssStyleTranslatorHelper = new C1.Web.C1Input.C1Common.CssStyleTranslatorHelper(this);

			// create rendering helpers
			this.renderer = new C1.Web.C1Schedule.Render.C1WebScheduleRenderer(this);
		}
		#endregion ** construction

		/// <summary>
		/// Builds a script block that declares a global Culture_&lt;LCID&gt; object holding the
		/// date and number formatting data of UsedCulture, so client scripts can parse and format
		/// values the same way the server does. OnPreRender registers it under a key built from the
		/// LCID, so controls that share a culture register it only once.
		/// </summary>
		internal string GetCultureInfoScriptBlockText()
		{
			// The variable name carries the LCID; for example, culture 1033 produces "var
			// Culture_1033 = new Object();".
			string scrblockVarName = "Culture_" + UsedCulture.LCID;
			string resText = "";
			resText += "\r\n<!-- " + UsedCulture.LCID + " Culture initialization : -->\r\n";
			resText += "\r\n<script type=\"text/javascript\">\r\n";
			//
			resText += "var " + scrblockVarName + " = new Object();\r\n";
			resText += scrblockVarName + ".NumberFormat = new Object();";
			resText += scrblockVarName + ".NumberFormat.LCID = " + UsedCulture.LCID + ";\r\n";
			resText += scrblockVarName + ".NumberFormat.Name = \"" + UsedCulture.Name + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.NativeName = \"" + UsedCulture.NativeName + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.DisplayName = \"" + UsedCulture.DisplayName + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.EnglishName = \"" + UsedCulture.EnglishName + "\";\r\n";
			//
			resText += scrblockVarName + ".DateTimeFormat = new Object();";
			resText += scrblockVarName + ".DateTimeFormat.DateSeparator = \"" + UsedCulture.DateTimeFormat.DateSeparator + "\";\r\n";
			resText += scrblockVarName + ".DateTimeFormat.TimeSeparator = \"" + UsedCulture.DateTimeFormat.TimeSeparator + "\";\r\n";

			// Each name array is written as a JavaScript array literal with ", " between entries.
			// Only the first element is written without a leading comma, which is why every loop
			// branches on i.
			string[] arrDateTimeStrings = UsedCulture.DateTimeFormat.AbbreviatedDayNames;
			resText += scrblockVarName + ".DateTimeFormat.AbbreviatedDayNames = new Array(";
			for (int i = 0; i < arrDateTimeStrings.Length; i++)
			{
				if (i != 0)
				{
					resText += ", \"" + arrDateTimeStrings[i] + "\"";
				}
				else
				{
					resText += "\"" + arrDateTimeStrings[i] + "\"";
				}
			}
			resText += ");\r\n";

			arrDateTimeStrings = UsedCulture.DateTimeFormat.DayNames;
			resText += scrblockVarName + ".DateTimeFormat.DayNames = new Array(";
			for (int i = 0; i < arrDateTimeStrings.Length; i++)
			{
				if (i != 0)
				{
					resText += ", \"" + arrDateTimeStrings[i] + "\"";
				}
				else
				{
					resText += "\"" + arrDateTimeStrings[i] + "\"";
				}
			}
			resText += ");\r\n";

			// Month name arrays from DateTimeFormatInfo have thirteen entries, the last usually
			// empty, and all of them are written out.
			arrDateTimeStrings = UsedCulture.DateTimeFormat.AbbreviatedMonthGenitiveNames;
			resText += scrblockVarName + ".DateTimeFormat.AbbreviatedMonthGenitiveNames = new Array(";
			for (int i = 0; i < arrDateTimeStrings.Length; i++)
			{
				if (i != 0)
				{
					resText += ", \"" + arrDateTimeStrings[i] + "\"";
				}
				else
				{
					resText += "\"" + arrDateTimeStrings[i] + "\"";
				}
			}
			resText += ");\r\n";

			arrDateTimeStrings = UsedCulture.DateTimeFormat.AbbreviatedMonthNames;
			resText += scrblockVarName + ".DateTimeFormat.AbbreviatedMonthNames = new Array(";
			for (int i = 0; i < arrDateTimeStrings.Length; i++)
			{
				if (i != 0)
				{
					resText += ", \"" + arrDateTimeStrings[i] + "\"";
				}
				else
				{
					resText += "\"" + arrDateTimeStrings[i] + "\"";
				}
			}
			resText += ");\r\n";

			arrDateTimeStrings = UsedCulture.DateTimeFormat.MonthNames;
			resText += scrblockVarName + ".DateTimeFormat.MonthNames = new Array(";
			for (int i = 0; i < arrDateTimeStrings.Length; i++)
			{
				if (i != 0)
				{
					resText += ", \"" + arrDateTimeStrings[i] + "\"";
				}
				else
				{
					resText += "\"" + arrDateTimeStrings[i] + "\"";
				}
			}
			resText += ");\r\n";

			resText += scrblockVarName + ".DateTimeFormat.AMDesignator = \"" + UsedCulture.DateTimeFormat.AMDesignator + "\";\r\n";
			resText += scrblockVarName + ".DateTimeFormat.PMDesignator = \"" + UsedCulture.DateTimeFormat.PMDesignator + "\";\r\n";
			resText += scrblockVarName + ".DateTimeFormat.FirstDayOfWeek = \"" + UsedCulture.DateTimeFormat.FirstDayOfWeek + "\";\r\n";
			//
			resText += scrblockVarName + ".NumberFormat = new Object();";
			resText += scrblockVarName + ".NumberFormat.CurrencySymbol = \"" + UsedCulture.NumberFormat.CurrencySymbol + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.PercentSymbol = \"" + UsedCulture.NumberFormat.PercentSymbol + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.NumberDecimalDigits = " + UsedCulture.NumberFormat.NumberDecimalDigits + ";\r\n";
			resText += scrblockVarName + ".NumberFormat.PercentDecimalDigits = " + UsedCulture.NumberFormat.PercentDecimalDigits + ";\r\n";
			resText += scrblockVarName + ".NumberFormat.CurrencyDecimalDigits = " + UsedCulture.NumberFormat.CurrencyDecimalDigits + ";\r\n";
			resText += scrblockVarName + ".NumberFormat.NumberDecimalSeparator = \"" + UsedCulture.NumberFormat.NumberDecimalSeparator + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.PercentDecimalSeparator = \"" + UsedCulture.NumberFormat.PercentDecimalSeparator + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.CurrencyDecimalSeparator = \"" + UsedCulture.NumberFormat.CurrencyDecimalSeparator + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.NumberGroupSeparator = \"" + UsedCulture.NumberFormat.NumberGroupSeparator + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.PercentGroupSeparator = \"" + UsedCulture.NumberFormat.PercentGroupSeparator + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.CurrencyGroupSeparator = \"" + UsedCulture.NumberFormat.CurrencyGroupSeparator + "\";\r\n";
			resText += scrblockVarName + ".NumberFormat.NumberNegativePattern = " + UsedCulture.NumberFormat.NumberNegativePattern + ";\r\n";
			resText += scrblockVarName + ".NumberFormat.PercentPositivePattern = " + UsedCulture.NumberFormat.PercentPositivePattern + ";\r\n";
			resText += scrblockVarName + ".NumberFormat.PercentNegativePattern = " + UsedCulture.NumberFormat.PercentNegativePattern + ";\r\n";
			resText += scrblockVarName + ".NumberFormat.CurrencyPositivePattern = " + UsedCulture.NumberFormat.CurrencyPositivePattern + ";\r\n";
			resText += scrblockVarName + ".NumberFormat.CurrencyNegativePattern = " + UsedCulture.NumberFormat.CurrencyNegativePattern + ";\r\n";

			int[] arrIntegers;
			resText += scrblockVarName + ".NumberFormat.NumberGroupSizes = new Array(";
			arrIntegers = UsedCulture.NumberFormat.NumberGroupSizes;
			// Group sizes are copied entry by entry. For example, NumberGroupSizes {3} becomes new
			// Array("3").
			for (int i = 0; i < arrIntegers.Length; i++)
			{
				if (i != 0)
				{
					resText += ", \"" + arrIntegers[i] + "\"";
				}
				else
				{
					resText += "\"" + arrIntegers[i] + "\"";
				}
			}
			resText += ");\r\n";

			resText += scrblockVarName + ".NumberFormat.PercentGroupSizes = new Array(";
			arrIntegers = UsedCulture.NumberFormat.PercentGroupSizes;
			for (int i = 0; i < arrIntegers.Length; i++)
			{
				if (i != 0)
				{
					resText += ", \"" + arrIntegers[i] + "\"";
				}
				else
				{
					resText += "\"" + arrIntegers[i] + "\"";
				}
			}
			resText += ");\r\n";

			resText += scrblockVarName + ".NumberFormat.CurrencyGroupSizes = new Array(";
			arrIntegers = UsedCulture.NumberFormat.CurrencyGroupSizes;
			for (int i = 0; i < arrIntegers.Length; i++)
			{
				if (i != 0)
				{
					resText += ", \"" + arrIntegers[i] + "\"";
				}
				else
				{
					resText += "\"" + arrIntegers[i] + "\"";
				}
			}
			resText += ");\r\n";
			// The closing tag ends the block; OnPreRender registers the whole string as a startup
			// script.
			resText += "</script>\r\n";
			return resText;
		}

		/// <summary>
		/// Turns a single-character standard .NET date format specifier into the matching custom
		/// pattern of UsedCulture, so client code can work with a full pattern. For en-US, "g"
		/// becomes "M/d/yyyy h:mm tt". Strings longer than one character, and unknown single
		/// characters, come back unchanged.
		/// </summary>
		internal string parseDateFormatIntoDatePattern(string sDateFormat)
		{
			System.Globalization.DateTimeFormatInfo dtfi = UsedCulture.DateTimeFormat;
			string resDatePattern = sDateFormat;
			// Only empty or one-character strings are treated as specifiers; anything longer is
			// assumed to be a custom pattern already.
			if (sDateFormat.Length <= 1)
			{
				switch (sDateFormat)
				{
					// An empty format is handled like "G": short date plus long time.
					case "":
						resDatePattern = dtfi.ShortDatePattern + " " + dtfi.LongTimePattern;
						break;
					case "d":
						resDatePattern = dtfi.ShortDatePattern;
						break;
					case "D":
						resDatePattern = dtfi.LongDatePattern;
						break;
					case "f":
						resDatePattern = dtfi.LongDatePattern + " " + dtfi.ShortTimePattern;
						break;
					case "F":
						resDatePattern = dtfi.FullDateTimePattern;
						break;
					case "g":
						resDatePattern = dtfi.ShortDatePattern + " " + dtfi.ShortTimePattern;
						break;
					case "G":
						resDatePattern = dtfi.ShortDatePattern + " " + dtfi.LongTimePattern;
						break;
					case "m":
						resDatePattern = dtfi.MonthDayPattern;
						break;
					case "M":
						resDatePattern = dtfi.MonthDayPattern;
						break;
					case "r":
						resDatePattern = dtfi.RFC1123Pattern;
						break;
					case "R":
						resDatePattern = dtfi.RFC1123Pattern;
						break;
					case "s":
						resDatePattern = dtfi.SortableDateTimePattern;
						break;
					case "t":
						resDatePattern = dtfi.ShortTimePattern;
						break;
					case "T":
						resDatePattern = dtfi.LongTimePattern;
						break;
					case "u":
						resDatePattern = dtfi.UniversalSortableDateTimePattern;
						break;
					case "U":
						resDatePattern = dtfi.LongDatePattern + " " + dtfi.LongTimePattern;
						break;
					case "y":
						resDatePattern = dtfi.YearMonthPattern;
						break;
					case "Y":
						resDatePattern = dtfi.YearMonthPattern;
						break;
				}
			}
			return resDatePattern;
		}

		/// <summary>
		/// Converts a URL resolvable by the ASP.NET engine and located within an application to a
		///     URL that can be seen by the browser.
		/// </summary>
		/// <param name="url">The URL to be converted.</param>
		/// <returns>A URL that can be used by the requester.</returns>
		public string ResolveClientUrl(string url)
		{
			// Outside a request (the designer) the page last seen there is used; within a request,
			// the request's own page.
			if (this.Page == null)
				this.Page = System.Web.HttpContext.Current != null ? System.Web.HttpContext.Current.Handler as System.Web.UI.Page : C1WebSchedule._ASP_PAGE;
			// The "res:" prefix marks an embedded resource. The four-character prefix is stripped,
			// and the remaining name, for example "reminder.wav", is mapped to its full manifest
			// name and then to a WebResource URL.
			if (url.StartsWith("res:"))
			{
				// Resource URLs need a page's ClientScript, so with no page an empty string is
				// returned instead.
				if (this.Page == null) return "";
				String s_res_item = url.Remove(0, 4);
				string sClientResUrl = this.Page.ClientScript.GetWebResourceUrl(typeof(C1WebSchedule), C1.Web.C1Schedule.Common.Internal.ResourcesWorker.GetClientResourceFullName(s_res_item));
				// In the designer the page is remembered in the static _ASP_PAGE, so later calls
				// made with no HttpContext can still resolve resources.
				if (this.IsDesignMode)
				{
					_ASP_PAGE = this.Page;
				}
				return sClientResUrl;
			}
			else return base.ResolveClientUrl(url);
		}
		#region ** IC1UrlResolutionService Members

		/// <summary>
		/// Gets the physical file system path of the site root.
		/// </summary>
		/// <returns>Physical path of the site root.</returns>
		internal string GetPhisicalRootPathOfSite()
		{
			// Returns the designer's active document folder at design time and the application
			// root from MapPath at run time.
			string siteRootPath = "";

			if (IsDesignMode)
			{
				siteRootPath = C1.Web.C1Schedule.Design.DesignerWorker.GetActiveDocumentPath(this.Site);
			}
			else
			{
				siteRootPath = this.Context.Server.MapPath("~/");
			}
			return siteRootPath;
		}

		/// <summary>
		/// Resolves and converts file path to phisical file system path.
		/// </summary>
		/// <returns>Physical path to the file.</returns>
		internal string ResolvePhisicalPathToFile(string aFile)
		{
			string filePath = aFile;
			// Only paths beginning with "~/" are rewritten. Substring(1) drops just the tilde, so
			// "~/C1WebScheduleData.xml" becomes the site root followed by
			// "/C1WebScheduleData.xml". Any other path is returned as given.
			if (filePath.IndexOf("~/") == 0)
			{
				filePath = GetPhisicalRootPathOfSite() + filePath.Substring(1);
			}
			return filePath;
		}
		#endregion ** IC1UrlResolutionService Members	
		
		#region ** Data saving and loading :
		/// <summary>
		/// Reads schedule data from the file at DataFilePath into the storage. It returns the
		/// storage's Load result, returns true without loading in the designer or when appointments
		/// are bound to a data source, and returns false when any exception occurs.
		/// </summary>
		internal bool LoadScheduleDataFromLocalFile()
		{
			bool bHandled = true;
			try
			{
				if (!this.IsDesignMode)
				{
					// Only the appointment storage's bound flag is checked here, while saving
					// checks all four storages.
					if (!DataStorage.winStorage.AppointmentStorage.BoundMode)
					{
						bHandled = DataStorage.Load(this.ResolvePhisicalPathToFile(this.DataFilePath));
					}
				}
			}
			catch (Exception)
			{
				return false;
			}
			return bHandled;
		}
		/// <summary>
		/// Writes the storage to the DataFilePath file when any of the appointment, contact,
		/// category or resource storages is unbound. It returns false only when an exception is
		/// thrown, and true in every other case, including design mode.
		/// </summary>
		internal bool SaveScheduleDataToLocalFile()
		{
			try
			{
				if (!this.IsDesignMode)
				{
					// A single unbound storage is enough to write the whole file.
					if ((!this.DataStorage.winStorage.AppointmentStorage.BoundMode)
						|| (!this.DataStorage.winStorage.ContactStorage.BoundMode)
						|| (!this.DataStorage.winStorage.CategoryStorage.BoundMode)
						|| (!this.DataStorage.winStorage.ResourceStorage.BoundMode)
						)
					{
						DataStorage.Save(this.ResolvePhisicalPathToFile(this.DataFilePath));
					}
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		#endregion ** Data saving and loading END
		#region ** On possible properties changing
		/// <summary>
		/// Hook consulted by the Culture setter; a true result would abort the assignment, but as
		/// written it returns false, so the setter goes ahead.
		/// </summary>
		private bool OnPropertyChanging(string propName, object value)
		{
			bool cancel = false;
			return cancel;
		}

		private void OnPropertyChanged(string propName, object value)
		{

		}
		#endregion ** On possible properties changing END

		#region ** viewstate:
		/// <summary>
		/// Name of the hidden form field through which the client script posts its JSON state;
		/// LoadPostData reads this key from the posted collection.
		/// </summary>
		virtual internal string ViewStateFieldID
		{
			get { return this.ClientID + "_ViewState"; }
		}
		#endregion ** viewstate finished

		#region public properties

		/// <summary>
		/// Automatically posts back to server if the schedule data or properties is changed.
		/// If <see cref="EnableCallback"/> is true then data will be sent through AJAX callbacks.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(true),
		Themeable(false),
		Description("Automatically posts back to server if the schedule data or properties is changed. If EnableCallback property is true then data will be sent through AJAX callbacks.")
		]
		public virtual bool AutoPostBack
		{
			get
			{
				// A missing view state entry means the default, true.
				object autoPostBack = this.ViewState["AutoPostBack"];
				return (autoPostBack == null) || ((bool)autoPostBack);
			}
			set
			{
				this.ViewState["AutoPostBack"] = value;
			}
		}

		/// <summary>
		/// Gets ID of client side object associated with control.
		/// </summary>
		[
		Description("Gets ID of client side object associated with control.")
		]
		public virtual string ClientObjectID
		{
			get
			{
				string sID = this.ClientID;
				return sID + "Obj";
			}
		}

		/// <summary>
		/// Culture that used by control.
		/// </summary>
		[
		Description("CultureInfo object what currently used by control.")
		]
		public System.Globalization.CultureInfo UsedCulture
		{
			get
			{
				// A culture whose Name is empty is the invariant culture; that culture, like an
				// unset one, falls back to the thread's current culture.
				System.Globalization.CultureInfo usedCulture = this.Culture;
				if ((usedCulture == null) || (usedCulture.Name == ""))
				{
					usedCulture = System.Globalization.CultureInfo.CurrentCulture;
				}
				return usedCulture;
			}
		}

		/// <summary>
		/// Culture that used by control. Each culture has different conventions for displaying dates, time, numbers, currency, and other information.
		/// Neutrals cultures are not supported.
		/// </summary>
		[
		Editor(typeof(System.Drawing.Design.UITypeEditor), typeof(System.ComponentModel.CultureInfoConverter)),
		Description("Culture Information. Each culture has different conventions for displaying dates, time, numbers, currency, and other information. Neutrals cultures are not supported."),
		Category("Behavior"),
		Bindable(false)
		]
		public System.Globalization.CultureInfo Culture
		{
			get
			{
				return (System.Globalization.CultureInfo)this.ViewState["Culture"];
			}
			set
			{
				// Neutral cultures such as "en" carry no full date and number formats, so only
				// specific cultures such as "en-US", or null, are accepted.
				if ((value != null) && value.IsNeutralCulture)
				{
					throw new System.ArgumentException("NeutralCulture is not supported for Culture property");
				}
				// The old value is passed to the changing hook, and the new value to the changed
				// hook once it has been stored.
				if (OnPropertyChanging("Culture", this.ViewState["Culture"]))
				{
					return;
				}

				this.ViewState["Culture"] = value;

				OnPropertyChanged("Culture", value);
			}
		}

		/// <summary>
		/// Gets or sets the selected date.
		/// </summary>
		[
		Bindable(true, BindingDirection.TwoWay),
		DefaultValue(typeof(DateTime), "1/1/0001"),
		Description("Gets or sets the selected date.")
		]
		public System.DateTime SelectedDate
		{
			get
			{
				// DateTime.MinValue stands for "no selection" in both directions: it is returned
				// when the collection is empty, and assigning it clears the collection.
				if (this.SelectedDates.Count == 0)
				{
					return System.DateTime.MinValue;
				}
				return this.SelectedDates[0];
			}
			set
			{
				if (value == System.DateTime.MinValue)
				{
					this.SelectedDates.Clear();
					return;
				}
				// A range whose start equals its end selects exactly that one day.
				this.SelectedDates.SelectRange(value, value);
			}
		}

		/// <summary>
		/// Gets a collection of DateTime objects that represent the selected dates on the C1WebSchedule control for DayView.
		/// </summary>		
		[Description("Gets a collection of DateTime objects that represent the selected dates on the C1WebSchedule control for DayView.")
		, Browsable(false)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public SelectedDatesCollection SelectedDates
		{
			get
			{
				// The collection and its backing list are created on first access and then reused,
				// so callers always get the same instance.
				if (this.selectedDates == null)
				{
					if (this.dateList == null)
					{
						this.dateList = new ArrayList();
					}
					this.selectedDates = new SelectedDatesCollection(this.dateList);
				}
				int count = this.selectedDates.Count;
				return this.selectedDates;
			}
		}

		/// <summary>
		/// Indicates whether control will use default style for empty style values.
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(true),
		RefreshProperties(RefreshProperties.All),
		Description("Indicates whether control will use default style for empty style values.")
		]
		public bool UseDefaultStyle
		{
			get
			{
				// A missing entry means the default, true; CurrentRenderingScheduleTheme reads
				// this flag to decide whether to merge in the default scheme.
				object b = this.ViewState["UseDefaultStyle"];
				if (b == null)
				{
					return true;
				}
				return (bool)b;
			}
			set
			{
				this.ViewState["UseDefaultStyle"] = value;
			}
		}

		/// <summary>
		/// Color that will be used by WebSchedule when Enabled property is false.
		/// </summary>
		[
		Category("Appearance"),
		RefreshProperties(RefreshProperties.All),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		DefaultValue(typeof(System.Drawing.Color), "gray"),
		Description("Color that will be used by WebSchedule when Enabled property is false.")
		]
		public System.Drawing.Color DisabledColor
		{
			get
			{
				object val = this.ViewState["DisabledColor"];
				if (val == null)
				{
					// When nothing is stored, the named color "gray" is converted fresh on each
					// read.
					return C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToColor("gray");
				}
				return (System.Drawing.Color)val;
			}
			set
			{
				this.ViewState["DisabledColor"] = value;
			}
		}

		/// <summary>
		/// Determines which actions are allowed to the end-user.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(C1WebScheduleEditOptions.All),
		Editor(typeof(C1.Util.FlagsEnumEditor), typeof(UITypeEditor)),
		Description("Determines which actions are allowed to the end-user.")
		]
		public C1WebScheduleEditOptions EditOptions
		{
			get
			{
				object val = this.ViewState["EditOptions"];
				if (val == null)
				{
					return C1WebScheduleEditOptions.All;
				}
				return (C1WebScheduleEditOptions)val;
			}
			set
			{
				this.ViewState["EditOptions"] = value;
			}
		}

		/// <summary>
		/// Color scheme of the WebSchedule.
		/// </summary>
		[Category("Appearance")
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, RefreshProperties(RefreshProperties.All)
		, Description("Color scheme of the WebSchedule.")]
		public Color ColorScheme
		{
			get
			{
				// The scheme is not stored anywhere by itself; it is read back from the work-hour
				// background of the day and work-week theme.
				object val = this.ScheduleTheme.DayAndWorkWeek.WorkHour.BackColor;
				if (val == null)
				{
					return Color.Empty;
				}
				return (System.Drawing.Color)val;
			}
			set
			{
				// Color.Empty is ignored, so assigning it leaves the current theme as it is.
				if (value != Color.Empty)
				{
					Color baseColor = value;
					SetColorSchemeUsingOneColor(baseColor);
				}
			}
		}

		/// <summary>
		/// Builds a "Custom" auto-format from one base color and applies it to this control's
		/// theme. The base color and two darker shades are passed to the scheme, with the middle
		/// shade passed twice, together with fixed arrow images, a fixed highlight color and black.
		/// </summary>
		private void SetColorSchemeUsingOneColor(Color aBaseColor)
		{
			Color color;
			Color color2;
			Color color3;
			color = aBaseColor;
			// The shades are the base with 45 and 90 subtracted from each channel. For base
			// RGB(200,150,60), color2 is RGB(155,105,15) and color3 is RGB(110,60,0).
			color2 = TuneColor(aBaseColor, -45);
			color3 = TuneColor(aBaseColor, -90);
			C1.Web.C1Schedule.Design.C1WebScheduleDesignerAutoFormat autoFormat = new C1.Web.C1Schedule.Design.C1WebScheduleDesignerAutoFormat("Custom");

			C1.Web.C1Schedule.Design.C1WebScheduleDesignerAutoFormatSchemes.SetThemeStyle(autoFormat
						, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(color)
						, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(color2)
						, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(color2)
						, C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(color3)
						, "res:arrow_left_24x24.gif"
						, "res:arrow_right_24x24.gif"
						, "#FFB33A"
						, "Black"
						, true);
			// Applying the format overwrites theme values on this control.
			autoFormat.Apply(this, true);
			// In the designer, the design surface is refreshed so the new colors appear at once.
			if (this.IsDesignMode)
			{
				C1.Web.C1Schedule.Design.C1WebScheduleDesignerAutoFormat.UpdateDesigner(this);
			}
		}

		/// <summary>
		/// Tunes the passed color value by aTuneVal value.
		/// </summary>
		/// <param name="c">The color to tune.</param>
		/// <param name="aTuneVal">The value added to each color component.</param>
		/// <returns>The tuned color.</returns>
		private Color TuneColor(Color c, int aTuneVal)
		{
			//red
			int newRedVal = c.R;
			// Each channel is shifted, then clamped to 0..255. For example, 30 + (-45) gives -15,
			// which is stored as 0.
			newRedVal = c.R + aTuneVal;
			if (newRedVal > 255) newRedVal = 255;
			if (newRedVal < 0) newRedVal = 0;

			//green
			int newGreenVal = c.G;
			newGreenVal = c.G + aTuneVal;
			if (newGreenVal > 255) newGreenVal = 255;
			if (newGreenVal < 0) newGreenVal = 0;

			//blue
			int newBlueVal = c.B;
			newBlueVal = c.B + aTuneVal;
			if (newBlueVal > 255) newBlueVal = 255;
			if (newBlueVal < 0) newBlueVal = 0;

			// The three-argument FromArgb yields a fully opaque color, so any alpha in the input
			// is dropped.
			c = Color.FromArgb(newRedVal, newGreenVal, newBlueVal);
			return c;
		}

		/// <summary>
		/// Gets C1WebScheduleTheme object.
		/// </summary>
		[
		Category("Appearance"),
		NotifyParentProperty(true),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("Schedule view style."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public C1WebScheduleTheme ScheduleTheme
		{
			get
			{
				// Created on first access. If the control is already tracking view state, the new
				// theme starts tracking too; otherwise changes made now would not be saved.
				if (this._C1WebScheduleTheme == null)
				{
					this._C1WebScheduleTheme = new C1WebScheduleTheme(this);

					if (this.IsTrackingViewState)
					{
						((IStateManager)this._C1WebScheduleTheme).TrackViewState();
					}
				}

				return this._C1WebScheduleTheme;
			}
		}

		/// <summary>
		/// Gets the CalendarInfo object.
		/// </summary>
		[
		Category("Data"),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("The CalendarInfo manages and exposes date-related data to C1WebSchedule control."),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public C1WebCalendarInfo CalendarInfo
		{
			get
			{
				// The calendar info shares this control's ViewState and the storage's underlying
				// winStorage, so reading it also creates DataStorage.
				if (this._C1WebCalendarInfo == null)
				{
					this._C1WebCalendarInfo = new C1.Web.C1Schedule.C1WebDataStorage.C1WebCalendarInfo(this, this.ViewState, DataStorage.winStorage);
				}

				return this._C1WebCalendarInfo;
			}
		}

		/// <summary>
		/// Gets the C1WebScheduleStorage object.
		/// </summary>
		[
		Category("Data"),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("The C1WebScheduleStorage object."),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public C1WebScheduleStorage DataStorage
		{
			get
			{
				// Created lazily, like ScheduleTheme, and set to track view state if the control
				// is already tracking; LoadViewState reads this property so that a saved slot can
				// be restored.
				if (this._C1WebScheduleStorage == null)
				{
					this._C1WebScheduleStorage = new C1WebScheduleStorage(this);

					if (this.IsTrackingViewState)
					{
						((IStateManager)this._C1WebScheduleStorage).TrackViewState();
					}
				}

				return this._C1WebScheduleStorage;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating if the control should show only working hours in a Day View.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		DefaultValue(false),
		Description("Gets or sets a value indicating if the control should show only working hours in a Day View.")
		]
		public bool ShowWorkTimeOnly
		{
			get
			{
				object obj = this.ViewState["ShowWorkTimeOnly"];
				if (obj == null)
				{
					return false;
				}
				return (bool)obj;
			}
			set
			{
				this.ViewState["ShowWorkTimeOnly"] = value;
			}
		}		

		/// <summary>
		/// Show status bar at the bottom of schedule view.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		DefaultValue(true),
		Description("Show status bar at the bottom of schedule view.")
		]
		public bool ShowStatusBar
		{
			get
			{
				object showStatusBar = this.ViewState["ShowStatusBar"];
				return (showStatusBar == null) || ((bool)showStatusBar);
			}
			set
			{
				this.ViewState["ShowStatusBar"] = value;
			}
		}

		/// <summary>
		/// Show navigation bar at the top of schedule view.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		DefaultValue(true),
		Description("Show navigation bar at the top of schedule view.")
		]
		public bool ShowNavigationBar
		{
			get
			{
				object showNavigationBar = this.ViewState["ShowNavigationBar"];
				return (showNavigationBar == null) || ((bool)showNavigationBar);
			}
			set
			{
				this.ViewState["ShowNavigationBar"] = value;
			}
		}

		/// <summary>
		/// Show buttons in the navigation bar at the top of schedule view.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		DefaultValue(true),
		Description("Show buttons in the navigation bar at the top of schedule view.")
		]
		public bool ShowNavigationButtons
		{
			get
			{
				object showNavigationButtons = this.ViewState["ShowNavigationButtons"];
				return (showNavigationButtons == null) || ((bool)showNavigationButtons);
			}
			set
			{
				this.ViewState["ShowNavigationButtons"] = value;
			}
		}

		/// <summary>
		/// Determines whether the control shows the reminder form.
		/// </summary>
		[
		Category("Behavior"),
		Bindable(false),
		DefaultValue(true),
		Description("Determines whether the control shows the reminder form.")
		]
		public bool ShowReminderForm
		{
			get
			{
				object obj = ViewState["ShowReminderForm"];
				return (obj == null) || ((bool)obj);
			}
			set
			{
				this.ViewState["ShowReminderForm"] = value;
			}
		}

		/// <summary>
		/// Type of the currently displayed view.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		DefaultValue(ScheduleViewEnum.DayView),
		Description("Type of the currently displayed view.")
		]
		public ScheduleViewEnum ViewType
		{
			get
			{
				object val = this.ViewState["ViewType"];
				if (val != null)
				{
					return (ScheduleViewEnum)val;
				}
				return ScheduleViewEnum.DayView;
			}
			set
			{
				// BeforeViewChange is raised only at run time on a postback or callback; on the
				// first page load and in the designer the value is stored directly.
				if (!this.IsDesignMode
					&& this.Page != null
					&& (this.Page.IsPostBack || this.Page.IsCallback))
				{
					// Handlers may set CancelEvent; when they do, the stored view is left
					// unchanged.
					CancelableBeforeViewChangeEventArgs args = new CancelableBeforeViewChangeEventArgs(value);
					this.OnBeforeViewChange(args);
					if (args.CancelEvent)
					{
						return;
					}
				}
				this.ViewState["ViewType"] = value;
			}
		}

		/// <summary>
		/// Indicates how to show WeekView in Office2003 or in Office2007 style.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		DefaultValue(WeekViewStyleEnum.Office2003),
		Description("Indicates how to show WeekView in Office2003 or in Office2007 style.")
		]
		public WeekViewStyleEnum WeekViewStyle
		{
			get
			{
				object val = this.ViewState["WeekViewStyle"];
				if (val != null)
				{
					return (WeekViewStyleEnum)val;
				}
				return WeekViewStyleEnum.Office2003;
			}
			set
			{
				this.ViewState["WeekViewStyle"] = value;
			}
		}

		/// <summary>
		/// Interval of time for rows in Day and WorkWeek views in minutes.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		DefaultValue(30),
		Description("Interval of time for rows in Day and WorkWeek views in minutes.")
		]
		internal int DayTimeInterval
		{
			get
			{
				object val = this.ViewState["DayTimeInterval"];
				if (val != null)
				{
					return (int)val;
				}
				return 30;
			}
			set
			{
				// Intervals below one minute are ignored, so the previous value, or the default of
				// 30, stays in effect.
				if (value < 1)
				{
					return;
				}
				this.ViewState["DayTimeInterval"] = value;
			}
		}

		/// <summary>
		/// Filename what will be used for saving data when C1WebSchedule in not bounded to data base.
		/// </summary>
		[
		Category("Data"),
		Bindable(false),
		DefaultValue("~/C1WebScheduleData.xml"),
		Description("Filename what will be used for saving data when C1WebSchedule in not bounded to data base.")
		]
		public string DataFilePath
		{
			get
			{
				object val = this.ViewState["DataFilePath"];
				if (val != null)
				{
					return (string)val;
				}
				return "~/C1WebScheduleData.xml";
			}
			set
			{
				// An empty string is stored as null, so the getter falls back to
				// "~/C1WebScheduleData.xml".
				this.ViewState["DataFilePath"] = (value == string.Empty) ? null : value;
			}
		}

		/// <summary>
		/// Text that will be displayed in the navigation bar. {0} = start date. {1} = end date.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		TypeConverter(typeof(C1.Web.C1Schedule.Design.Editors.TitleTextConverter)),
		DefaultValue("{0:D} - {1:D}"),
		Description("Text that will be displayed in the navigation bar. {0} = start date. {1} = end date.")
		]
		public string TitleText
		{
			get
			{
				object val = this.ViewState["TitleText"];
				if (val != null)
				{
					return (string)val;
				}
				return "{0:D} - {1:D}";
			}
			set
			{
				this.ViewState["TitleText"] = value;
			}
		}

		/// <summary>
		/// Format of text in the appointment. {0} = Start, {1} = End, {2} = Subject, {3} = Location, {4} = Icons.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		TypeConverter(typeof(C1.Web.C1Schedule.Design.Editors.AppointmentTextConverter)),
		DefaultValue("{0:h:mmtt}-{1:h:mmtt} {4} {2}"),
		Description("Format of text in the appointment. {0} = Start, {1} = End, {2} = Subject, {3} = Location, {4} = Icons.")
		]
		public string AppointmentText
		{
			get
			{
				object appointmentText = this.ViewState["AppointmentText"];
				if (appointmentText != null)
				{
					return (string)appointmentText;
				}
				return "{0:h:mmtt}-{1:h:mmtt} {4} {2}";
			}
			set
			{
				this.ViewState["AppointmentText"] = value;
			}
		}

		/// <summary>
		/// Show appointment ToolTip when mouse is over appointment.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		DefaultValue(true),
		Description("Show appointment ToolTip when mouse is over appointment.")
		]
		public bool ShowAppointmentToolTip
		{
			get
			{
				object obj = this.ViewState["ShowAppointmentToolTip"];
				return (obj == null) || ((bool)obj);
			}
			set
			{
				this.ViewState["ShowAppointmentToolTip"] = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating if the control should use AJAX callbacks instead of postbacks.
		/// </summary>
		[
		Category("Behavior"),
		Bindable(false),
		DefaultValue(true),
		Description("Gets or sets a value indicating if the control should use AJAX callbacks instead of postbacks.")
		]
		public bool EnableCallback
		{
			get
			{
				object val = this.ViewState["EnableCallback"];
				if (val == null)
				{
					return true;
				}
				return (bool)val;
			}
			set
			{
				this.ViewState["EnableCallback"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the width of the Web server control.
		/// </summary>
		[DefaultValue(typeof(Unit), "600px")]
		public override Unit Width
		{
			get
			{
				// An unset width reports 600 pixels, which matches the DefaultValue attribute.
				if (base.Width == Unit.Empty)
				{
					return Unit.Pixel(600);
				}
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		/// <summary>
		/// Gets or sets the height of the Web server control.
		/// </summary>
		[DefaultValue(typeof(Unit), "500px")]
		public override Unit Height
		{
			get
			{
				if (base.Height == Unit.Empty)
				{
					return Unit.Pixel(500);
				}
				return base.Height;
			}
			set
			{
				// Pixel heights of 51 or less are ignored. For example, 40px leaves the old height
				// and 52px is accepted, while percentage heights are not checked.
				if (value.Type.Equals(UnitType.Pixel)
					&& value.Value <= 51d) //minimum height for pixels
				{
					return; //min height limitations
				}
				base.Height = value;
			}
		}

		/// <summary>
		/// Fires before appointment create.
		/// </summary>
		[
		Description("Fires before appointment create."),
		Category("Events")
		]
		public event BeforeAppointmentCreateEventHandler BeforeAppointmentCreate
		{
			add
			{
				// Handlers are kept in the control's Events list under the static key, rather than
				// in a delegate field.
				base.Events.AddHandler(BeforeAppointmentCreateEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(BeforeAppointmentCreateEventKey, value);
			}
		}

		/// <summary>
		/// OnBeforeAppointmentCreate.
		/// </summary>
		/// <param name="args">The event data.</param>
		internal void OnBeforeAppointmentCreate(CancelableAppointmentEventArgs args)
		{
			// Looks up the combined delegate for the key and calls it synchronously; handlers can
			// cancel through args, and the caller has to check that afterwards.
			BeforeAppointmentCreateEventHandler handler1 = (BeforeAppointmentCreateEventHandler)base.Events[BeforeAppointmentCreateEventKey];
			if (handler1 != null)
			{
				handler1(this, args);
			}
		}


		/// <summary>
		/// Fires before appointment delete.
		/// </summary>
		[
		Description("Fires before appointment delete."),
		Category("Events")
		]
		public event BeforeAppointmentDeleteEventHandler BeforeAppointmentDelete
		{
			add
			{
				base.Events.AddHandler(BeforeAppointmentDeleteEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(BeforeAppointmentDeleteEventKey, value);
			}
		}
		/// <summary>
		/// Raises BeforeAppointmentDelete the same way: the delegate stored under its key is
		/// invoked only if one exists.
		/// </summary>
		internal void OnBeforeAppointmentDelete(CancelableAppointmentEventArgs args)
		{
			BeforeAppointmentDeleteEventHandler handler1 = (BeforeAppointmentDeleteEventHandler)base.Events[BeforeAppointmentDeleteEventKey];
			if (handler1 != null)
			{
				handler1(this, args);
			}
		}

		/// <summary>
		/// Fires before appointment update.
		/// </summary>
		[
		Category("Events"),
		Description("Fires before appointment update.")
		]
		public event BeforeAppointmentUpdateEventHandler BeforeAppointmentUpdate
		{
			add
			{
				base.Events.AddHandler(BeforeAppointmentUpdateEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(BeforeAppointmentUpdateEventKey, value);
			}
		}

		/// <summary>
		/// Raises BeforeAppointmentUpdate the same way; cancellation is read from args by the
		/// caller.
		/// </summary>
		internal void OnBeforeAppointmentUpdate(CancelableAppointmentEventArgs args)
		{
			BeforeAppointmentUpdateEventHandler handler1 = (BeforeAppointmentUpdateEventHandler)base.Events[BeforeAppointmentUpdateEventKey];
			if (handler1 != null)
			{
				handler1(this, args);
			}
		}

		/// <summary>
		/// Fires before view change.
		/// </summary>
		[
		Category("Events"),
		Description("Fires before view change.")
		]
		public event BeforeViewChangeEventHandler BeforeViewChange
		{
			add
			{
				base.Events.AddHandler(BeforeViewChangeEventKey, value);
			}
			remove
			{
				base.Events.RemoveHandler(BeforeViewChangeEventKey, value);
			}
		}
		/// <summary>
		/// Called by the ViewType setter, which reads args.CancelEvent afterwards.
		/// </summary>
		internal void OnBeforeViewChange(CancelableBeforeViewChangeEventArgs args)
		{
			BeforeViewChangeEventHandler handler1 = (BeforeViewChangeEventHandler)base.Events[BeforeViewChangeEventKey];
			if (handler1 != null)
			{
				handler1(this, args);
			}
		}

		/// <summary>
		/// Fires on client side before appointment create.
		/// </summary>
		[
		Category("Client Side Events"),
		Editor(typeof(C1.Web.C1Schedule.Design.ClientEventPropertyEditor), typeof(UITypeEditor)),
		ClientSideEventArguments("oWebSchedule, oAppointment, oEventArgs"),
		Bindable(false),
		DefaultValue(""),
		Description("Fires on client side before appointment create.")
		]
		public string OnClientBeforeAppointmentCreate
		{
			get
			{
				object val = this.ViewState["OnClientBeforeAppointmentCreate"];
				if (val == null)
				{
					return string.Empty;
				}
				return (string)val;
			}
			set
			{
				// An empty handler name is stored as null; GetClientScriptInitBlockText adds a
				// client handler only for non-empty values.
				this.ViewState["OnClientBeforeAppointmentCreate"] = (value == string.Empty) ? null : value;
			}
		}

		/// <summary>
		/// Fires on client side before appointment delete.
		/// </summary>
		[
		Category("Client Side Events"),
		Editor(typeof(C1.Web.C1Schedule.Design.ClientEventPropertyEditor), typeof(UITypeEditor)),
		ClientSideEventArguments("oWebSchedule, oAppointment, oEventArgs"),
		Bindable(false),
		DefaultValue(""),
		Description("Fires on client side before appointment delete.")
		]
		public string OnClientBeforeAppointmentDelete
		{
			get
			{
				object val = this.ViewState["OnClientBeforeAppointmentDelete"];
				if (val == null)
				{
					return string.Empty;
				}
				return (string)val;
			}
			set
			{
				this.ViewState["OnClientBeforeAppointmentDelete"] = (value == string.Empty) ? null : value;
			}
		}

		/// <summary>
		/// Fires on client side before appointment update.
		/// </summary>
		[
		Category("Client Side Events"),
		Editor(typeof(C1.Web.C1Schedule.Design.ClientEventPropertyEditor), typeof(UITypeEditor)),
		ClientSideEventArguments("oWebSchedule, oAppointment, oEventArgs"),
		Bindable(false),
		DefaultValue(""),
		Description("Fires on client side before appointment update.")
		]
		public string OnClientBeforeAppointmentUpdate
		{
			get
			{
				object val = this.ViewState["OnClientBeforeAppointmentUpdate"];
				if (val == null)
				{
					return string.Empty;
				}
				return (string)val;
			}
			set
			{
				this.ViewState["OnClientBeforeAppointmentUpdate"] = (value == string.Empty) ? null : value;
			}
		}

		/// <summary>
		/// Fires on client side before view change.
		/// </summary>
		[
		Category("Client Side Events"),
		Editor(typeof(C1.Web.C1Schedule.Design.ClientEventPropertyEditor), typeof(UITypeEditor)),
		ClientSideEventArguments("oWebSchedule, sNewViewName, oEventArgs"),
		Bindable(false),
		DefaultValue(""),
		Description("Fires on client side before view change.")
		]
		public string OnClientBeforeViewChange
		{
			get
			{
				object val = this.ViewState["OnClientBeforeViewChange"];
				if (val == null)
				{
					return string.Empty;
				}
				return (string)val;
			}
			set
			{
				this.ViewState["OnClientBeforeViewChange"] = (value == string.Empty) ? null : value;
			}
		}
		#endregion public properties END

		#region protected members
		/// <summary>
		/// Overriden - loads the state of control from previously saved state.
		/// </summary>
		/// <param name="state">The previously saved state.</param>
		protected override void LoadViewState(object state)
		{
			// The state is the three-slot array built by SaveViewState. Lengths and nulls are
			// checked per slot, so slots that were missing or unsaved are skipped.
			if (state != null)
			{
				Object[] statearr = (Object[])state;
				int cnt = statearr.Length;

				// Slot 0 holds the base WebControl state.
				if ((cnt > 0) && (statearr[0] != null))
				{
					base.LoadViewState(statearr[0]);
				}
				// Slot 1 holds the theme and slot 2 the storage; reading the properties here
				// creates those objects on demand.
				if ((cnt > 1) && (statearr[1] != null))
				{
					((IStateManager)ScheduleTheme).LoadViewState(statearr[1]);
				}
				if ((cnt > 2) && (statearr[2] != null))
				{
					((IStateManager)DataStorage).LoadViewState(statearr[2]);
				}
			}
		}

		/// <summary>
		/// Overriden - save the current state of control.
		/// </summary>
		protected override object SaveViewState()
		{
			// The layout must stay in step with LoadViewState: index 0 for the base, 1 for the
			// theme, 2 for the storage.
			Object[] state = new Object[3];
			state[0] = base.SaveViewState();

			// Children that were never created leave a null slot, so unused objects are not
			// created only in order to be saved.
			if (this._C1WebScheduleTheme != null)
				state[1] = ((IStateManager)this._C1WebScheduleTheme).SaveViewState();

			if (this._C1WebScheduleStorage != null)
				state[2] = ((IStateManager)this._C1WebScheduleStorage).SaveViewState();

			return state;
		}

		/// <summary>
		/// Overriden - causes to track changes and to save them in viewstate of control.
		/// </summary>
		protected override void TrackViewState()
		{
			// Only children that already exist are told to track here; children created later
			// start tracking in their property getters.
			base.TrackViewState();

			if (this._C1WebScheduleTheme != null)
				((IStateManager)this._C1WebScheduleTheme).TrackViewState();

			if (this._C1WebScheduleStorage != null)
				((IStateManager)this._C1WebScheduleStorage).TrackViewState();
		}

		/// <summary>
		/// Overriden - Sends server control content to a provided System.Web.UI.HtmlTextWriter object, which writes the content to be rendered on the client.
		/// </summary>
		/// <param name="writer">The System.Web.UI.HtmlTextWriter object that receives the server control content.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			//- need save any changes what were made in data
			if (DataStorage.IsNeedSaveDataToFile())
			{
				// Pending changes are written first, and in that case the file is not reloaded
				// during this render.
				this.SaveScheduleDataToLocalFile();
			}
			else if (!this._isDataFileLoaded)
			{
				// Without pending changes, the file is read once per instance, before the renderer
				// reads the storage.
				this.LoadScheduleDataFromLocalFile();
				this._isDataFileLoaded = true;
			}

			// The renderer writes into the writer given to this method; the need_html command
			// points it at a string writer instead.
			this.renderer.SetWriter(writer);
			this.renderer.Render();
		}

		/// <summary>
		/// Raises the <A href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemwebuiicontrolclasspreredertopic.asp">PreRender</A> event.
		/// </summary>
		/// <param name="e">An <A href="http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemeventargsclasstopic.asp">EventArgs</A> that contains the event data.</param>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);


			// Scripts are registered only for visible controls, while the evaluation check further
			// down runs either way.
			if (this.Visible)
			{
				// The callback reference calls the client object's getCallbackValueForServer for
				// the argument, then routes the result and any error to onCallbackComplete and
				// onCallbackError. The final true requests an asynchronous callback.
				string aCallBackReference = this.Page.ClientScript.GetCallbackEventReference(this
					, "window." + this.ClientObjectID + ".getCallbackValueForServer()"
					, "window." + this.ClientObjectID + ".onCallbackComplete"
					, null
					, "window." + this.ClientObjectID + ".onCallbackError"
					, true);

				// Wraps the callback reference in a global function named DoClientCallBack plus
				// the ClientID, so that client code can start a callback for this specific
				// control.
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptBlock((Control)this
					, this.GetType()
					, this.ClientID + "CallBack"
					, "function DoClientCallBack" + this.ClientID + "() { " + aCallBackReference + "} "
					, true);

				// The embedded scripts are registered in this order: input editors, the control
				// base, shared helpers, and then C1WebSchedule.js, which defines the client class.
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.WebInput.C1MaskedEdit.js");
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.WebInput.C1MaskedTextProvider.js");
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.WebInput.C1WebDateEdit.js");
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.WebInput.C1WebNumericEdit.js");

				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.C1WebControlBase.js");

				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.C1WebScheduleCommon.js");
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.C1WebAppointment.js");
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.AppointmentsDrawHelper.js");
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.RemindersWorker.js");
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.Dialogs.js");
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptResource(this, typeof(C1WebSchedule), "C1.Web.C1Schedule.Resources.C1WebSchedule.js");

				// The culture block is keyed by LCID, so two controls with the same culture
				// register it once.
				string ccCultureInitBlock = this.GetCultureInfoScriptBlockText();
				C1.Web.Util.ScriptManagerHelper.RegisterStartupScript((Control)this, typeof(C1WebSchedule), "Culture_" + this.UsedCulture.LCID + "_script", ccCultureInitBlock);

				// The init block is keyed by ClientID, so each instance creates its own client
				// object.
				string ccScriptInitBlockWithKey = GetClientScriptInitBlockText();
				C1.Web.Util.ScriptManagerHelper.RegisterStartupScript((Control)this, this.GetType(), "C1WebSchedule_" + this.ClientID + "_script", ccScriptInitBlockWithKey);

				// Required for LoadPostData to be called on later postbacks even if the hidden
				// field is not among the posted controls.
				this.Page.RegisterRequiresPostBack(this);
			}

			//check license and show nag message
			if ((this.Page != null)
				&& (!this.Page.IsPostBack)
				&& (!this._productLicensed)
				)
			{
				// The alert is added only on first page loads of an unlicensed build, and the
				// window flag in the script limits it to one alert per window.
				string nagMessage = string.Format("window.alert(\"{0} Copyright 2001-2007, VelteNor, LLC. All rights reserved.\")", C1Localizer.GetString("VelteNor WebSchedule for ASP.NET (Evaluation Version)."));
				nagMessage = "<script language=\"JavaScript\"><!--\n" +
					" if(!window.c1webinputlicalertmessage) {window.c1webinputlicalertmessage = true;"
					+ nagMessage + "}\n" +
					"//--></script>";
				C1.Web.Util.ScriptManagerHelper.RegisterClientScriptBlock((Control)this, typeof(C1WebSchedule), "Beta" + this.ClientID, nagMessage);
			}
		}

		/// <summary>
		/// Opens a script that defines a function named __initialize plus the ClientID. If the
		/// control's main div is not in the DOM yet, the function registers itself for the window
		/// load event and returns. It must be paired with getScriptInitEndText, and the init code
		/// goes between the two.
		/// </summary>
		internal string getScriptInitStartText()
		{
			string result1 = "";
			result1 += "<script type=\"text/javascript\" language=\"javascript\">";
			result1 += "function __initialize" + this.ClientID + "() {";
			result1 += "var aTestElem = get_element_by___id(\"" + this.ClientID + "_main_div\");";
			// This retry lets the same startup script work whether it runs before or after the
			// control's markup exists.
			result1 += "if(aTestElem == null) {";
			result1 += "Add__EventListener('load', window, __initialize" + this.ClientID + ");";
			result1 += "return;";
			result1 += "}";
			return result1;
		}
		/// <summary>
		/// Closes the function opened by getScriptInitStartText and calls it immediately; the call
		/// either initializes now or defers to window load.
		/// </summary>
		internal string getScriptInitEndText()
		{
			string result1 = "";
			result1 += "}";
			result1 += "__initialize" + this.ClientID + "();";
			result1 += "</script>\n";
			return result1;
		}

		/// <summary>
		/// Gets or creates the <see cref="C1WebScheduleTheme"/> that should be used to render the control.
		/// </summary>
		internal C1WebScheduleTheme CurrentRenderingScheduleTheme
		{
			get
			{
				// Computed once per instance and cached, so later changes to UseDefaultStyle or
				// ScheduleTheme do not change the cached result.
				if (_CurrentRenderingScheduleTheme == null)
				{
					_CurrentRenderingScheduleTheme = this.ScheduleTheme;
					// With default styling, a copy of the user's theme is merged with the Default
					// auto-format theme, so the user's ScheduleTheme itself is left unmodified.
					// Otherwise the user's theme is used directly.
					if (this.UseDefaultStyle)
					{
						_CurrentRenderingScheduleTheme = new C1WebScheduleTheme(this);
						_CurrentRenderingScheduleTheme.CopyFrom(this.ScheduleTheme);
						_CurrentRenderingScheduleTheme.MergeWith(
							C1.Web.C1Schedule.Design.C1WebScheduleDesignerAutoFormatSchemes.Default().ScheduleTheme);
					}
				}

				return _CurrentRenderingScheduleTheme;
			}
		}

		/// <summary>
		/// Builds the startup script that creates window.&lt;ClientObjectID&gt; as a
		/// C1WebScheduleClass from four arguments: the ClientID and URL-encoded JSON for the
		/// configuration, the calendar info and the rendering theme. It then calls initialize and
		/// attaches the client event handlers that are set.
		/// </summary>
		private string GetClientScriptInitBlockText()
		{
			#region ** initialize the first time when the page is loaded :

			// create an constructor to create an object on client side
			// for this control :
			string scheduleConfigString = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.UrlFullEncode(this.ScheduleConfigToJsonString());
			// Serializing through the current rendering theme sends the merged theme, not just the
			// values the user set.
			string scheduleThemeString = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.UrlFullEncode(jsonHelper.SerializeToJsonString(this.CurrentRenderingScheduleTheme));
			string resText = "";

			resText += this.getScriptInitStartText();
			// Every JSON payload is URL-encoded before being embedded, so quotes inside it cannot
			// end the JavaScript string literal.
			resText += "window." + this.ClientObjectID + " = new C1WebScheduleClass(\"" + this.ClientID
				+ "\", \"" + scheduleConfigString + "\", \""
				+ C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.UrlFullEncode(this.CalendarInfo.toJSONstring()) + "\", \""
				+ scheduleThemeString + "\");";
			resText += "window." + this.ClientObjectID + ".initialize();";

			// Each handler name is added only if it is set, under the same event name the server
			// uses.
			if (this.OnClientBeforeAppointmentCreate != string.Empty)
			{
				resText += "window." + this.ClientObjectID + ".get_events().addHandler(\"BeforeAppointmentCreate\", \"" + this.OnClientBeforeAppointmentCreate + "\");";
			}
			if (this.OnClientBeforeAppointmentDelete != string.Empty)
			{
				resText += "window." + this.ClientObjectID + ".get_events().addHandler(\"BeforeAppointmentDelete\", \"" + this.OnClientBeforeAppointmentDelete + "\");";
			}
			if (this.OnClientBeforeAppointmentUpdate != string.Empty)
			{
				resText += "window." + this.ClientObjectID + ".get_events().addHandler(\"BeforeAppointmentUpdate\", \"" + this.OnClientBeforeAppointmentUpdate + "\");";
			}
			if (this.OnClientBeforeViewChange != string.Empty)
			{
				resText += "window." + this.ClientObjectID + ".get_events().addHandler(\"BeforeViewChange\", \"" + this.OnClientBeforeViewChange + "\");";
			}
			resText += this.getScriptInitEndText();

			#endregion ** END - initialize the first time when the page is loaded 

			return resText;
		}
		#endregion

		#region IPostBackDataHandler Members
		/// <summary>
		/// Reads the client's JSON from the hidden field on a normal postback. When EnableCallback
		/// is on, posted data is ignored because changes arrive through callbacks instead.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			if (this.EnableCallback)
			{
				//we will use callbacks instead of postbacks
				return false;
			}

			//- get data which was written from client scipts into 
			//  hidden field
			string wbJSONstr = postCollection.Get(this.ViewStateFieldID);
			// A missing field means nothing changed, so false is returned.
			if (wbJSONstr != null)
			{
				try
				{
					// Parse and apply errors are swallowed, so a malformed payload does not stop
					// the page from rendering.
					this.loadPostOrCallBackData(wbJSONstr);
				}
				catch (Exception)
				{
				}
				// Returning true makes ASP.NET call RaisePostDataChangedEvent later, which saves
				// pending data.
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Applies one client payload and returns the reply as comma-joined JSON fragments without
		/// brackets, or a "new_html:" string. It loads the data file first so changes apply to
		/// stored data, and saves afterwards when the storage is marked dirty.
		/// </summary>
		internal virtual string loadPostOrCallBackData(string sEncodedJsonObjStr)
		{
			// Loading happens at most once per instance, even when several payloads are processed.
			if (!this._dataLoaded)
			{
				this._dataLoaded = true;
				this.LoadScheduleDataFromLocalFile();
			}
			string band = "";
			// The payload arrives URL-encoded, the same way the server encodes what it sends.
			string sJsonObjstr = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.UrlFullDecode(sEncodedJsonObjStr);

			//read JSON string and create hashtable from it
			Hashtable hashtable = null;
			try
			{
				TextReader treader = new StringReader(sJsonObjstr);
				JsonReader jreader = new JsonReader(treader);
				Object val = jreader.ReadValue();

				hashtable = (val as Hashtable);
			}
			catch (Exception)
			{
			}

			// Anything that is not a JSON object, including a parse failure caught above, ends
			// here; callbacks turn this exception into an error reply.
			if (hashtable == null)
			{
				throw new Exception("Invalid JSON string");
			}

			if ((hashtable != null) && hashtable.Count > 0)
			{
				foreach (DictionaryEntry el in hashtable)
				{
					string sKey;
					Object oValue;
					sKey = (string)el.Key;

					oValue = el.Value;
					if (oValue != null)
					{
						// Only a root object whose type_name is "ScheduleConfig" is applied; other
						// payloads produce an empty reply.
						if (sKey == "type_name")
						{
							string sValue = oValue.ToString();
							if (sValue != null)
							{
								if (sValue == "ScheduleConfig")
								{
									band = this.LoadClientData_ScheduleConfig(hashtable);
								}
							}
						}
					}
				}
			}

			//- need save any changes what were made in data
			if (this.DataStorage.IsNeedSaveDataToFile())
			{
				// Pending changes are saved right away, so the file matches what the client was
				// told.
				bool bHandled = this.SaveScheduleDataToLocalFile();
				if (!bHandled)
				{
					// A failed save replaces the whole reply with a single error object.
					return "{\"type_name\":\"error\",\"message\":\"Error while saving data to file. \"}";
				}
			}

			return band;
		}

		/// <summary>
		/// Applies a ScheduleConfig object. Simple settings are applied during the loop, while
		/// collections and commands are only collected. The lists are then processed in a fixed
		/// order (appointments, contacts, categories, resources, commands), because Hashtable
		/// enumeration order is not predictable. Each step appends its JSON fragments to band.
		/// </summary>
		private string LoadClientData_ScheduleConfig(Hashtable hashtable1)
		{
			string band = "";
			ArrayList apps = null;
			ArrayList commands = null;
			ArrayList contacts = null;
			ArrayList categories = null;
			ArrayList resources = null;
 
			foreach (DictionaryEntry el in hashtable1)
			{
				string sKey;
				Object oValue;
				sKey = (string)el.Key;

				oValue = el.Value;
				if (oValue != null)
				{
					switch (sKey)
					{
						case "SelectedDate":
							this.SelectedDate = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.GetDateTimeFromWeb((string)(oValue.ToString()));
							break;
						case "SelectedDates":
							// Dates are parsed into a temporary collection first, so a parse error
							// leaves the current selection untouched; an empty array also leaves
							// it unchanged.
							ArrayList arrSelectedDates = (ArrayList)oValue;
							SelectedDatesCollection colSelDates = new SelectedDatesCollection(new ArrayList());
							for (int i = 0; i < arrSelectedDates.Count; i++)
							{
								colSelDates.Add(C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.GetDateTimeFromWeb((string)(arrSelectedDates[i].ToString())));
							}
							if (colSelDates.Count > 0)
							{
								this.SelectedDates.Clear();
								for (int i = 0; i < colSelDates.Count; i++)
								{
									this.SelectedDates.Add(colSelDates[i]);
								}
							}
							break;
						case "DisabledColor":
							// An unreadable color string is ignored and the old DisabledColor is
							// kept.
							try
							{
								string val = (string)(oValue.ToString());
								this.DisabledColor = C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToColor(val);
							}
							catch (Exception) { }
							break;
						case "ViewType":
							ScheduleViewEnum scheduleViewEnum = (ScheduleViewEnum)new C1.Web.C1Schedule.Common.Convertors.C1ScheduleViewEnumConverter().ConvertFromString((string)(oValue.ToString()));
							// The setter is called only when the view really changes, so
							// BeforeViewChange is not raised when the client resends the same
							// view.
							if (scheduleViewEnum != this.ViewType)
							{
								this.ViewType = scheduleViewEnum;
							}
							break;
						case "WeekViewStyle":
							WeekViewStyleEnum eWeekViewStyle = (WeekViewStyleEnum)new C1.Web.C1Schedule.Common.Convertors.WeekViewStyleEnumConverter().ConvertFromString((string)(oValue.ToString()));
							this.WeekViewStyle = eWeekViewStyle;
							break;
						case "EnableCallback":
							this.EnableCallback = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.StrToBool((string)(oValue.ToString()));
							break;
						case "AutoPostBack":
							this.AutoPostBack = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.StrToBool((string)(oValue.ToString()));
							break;
						case "ColorScheme":
							this.ColorScheme = C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToColor((string)(oValue.ToString()));
							break;
						case "Enabled":
							// Unlike the other flags, this uses bool.Parse, which throws for
							// anything other than "true" or "false" in any letter case; the
							// exception reaches the caller's error handling.
							this.Enabled = bool.Parse((string)(oValue.ToString()));
							break;
						case "ShowStatusBar":
							this.ShowStatusBar = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.StrToBool((string)(oValue.ToString()));
							break;
						case "ShowNavigationBar":
							this.ShowNavigationBar = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.StrToBool((string)(oValue.ToString()));
							break;
						case "ShowNavigationButtons":
							this.ShowNavigationButtons = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.StrToBool((string)(oValue.ToString()));
							break;
						case "ShowReminderForm":
							this.ShowReminderForm = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.StrToBool((string)(oValue.ToString()));
							break;
						case "Visible":
							this.Visible = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.StrToBool((string)(oValue.ToString()));
							break;
						// The list entries are Hashtables created by JsonReader; they are
						// processed after the loop.
						case "Appointments":
							apps = (ArrayList)oValue;
							break;
						case "Contacts":
							contacts = (ArrayList)oValue;
							break;
						case "Categories":
							categories = (ArrayList)oValue;
							break;
						case "Resources":
							resources = (ArrayList)oValue;
							break;
						case "client_commands":
							commands = (ArrayList)oValue;
							break;
						case "CalendarInfo":
							Hashtable calInfoHash = (Hashtable)oValue;
							if (calInfoHash != null)
							{
								LoadClientData_CalendarInfo(calInfoHash);
							}
							break;
					}
				}
			}

			// Each collection handler returns complete JSON objects; a comma is added only between
			// non-empty parts.
			if (apps != null)
			{
				if (band.Length > 0)
				{
					band += ",";
				}
				band += LoadClientData_Appointments(apps);
			}

			if (contacts != null)
			{
				if (band.Length > 0)
				{
					band += ",";
				}
				band += LoadClientData_Contacts(contacts);
			}

			if (categories != null)
			{
				if (band.Length > 0)
				{
					band += ",";
				}
				band += LoadClientData_Categories(categories);
			}

			if (resources != null)
			{
				if (band.Length > 0)
				{
					band += ",";
				}
				band += LoadClientData_Resources(resources);
			}

			//- execute client commands
			bool bNewHtml = false;

			// Commands run after all data updates, so "need_html" renders the updated state.
			if (commands != null && commands.Count > 0)
			{
				string currComRes = LoadClientData_Commands(commands);
				// A "new_html:" result replaces every fragment collected so far, because the
				// client redraws the whole control.
				if (currComRes.StartsWith("new_html:"))
				{
					band = currComRes;//- new html for the whole control
					bNewHtml = true;
				}
				else
				{
					if (band.Length > 0)
					{
						band += ",";
					}
					band += currComRes;
				}
			}

			// Unless full HTML is being sent, the reply ends with the updated list of days that
			// have appointments, for example
			// {"type_name":"UpdatedBoldedDates","BoldedDatesMS":[...]}.
			if (!bNewHtml)
			{
				if (band.Length > 0)
				{
					band += ",";
				}

				band += "{";
				band += "\"type_name\":\"UpdatedBoldedDates\"";
				band += ",\"BoldedDatesMS\":" + this.GetBoldedDatesMSJsonArr();
				band += "}";
			}

			return band;
		}

		/// <summary>
		/// Returns a JSON array of the days that have at least one appointment occurrence, each as
		/// Unix milliseconds, for a window around the first selected date, or around today when
		/// nothing is selected. Each day appears once.
		/// </summary>
		internal string GetBoldedDatesMSJsonArr()
		{
			DateTime currFirstDayVisible;
			if (this.SelectedDates.Count > 0)
			{
				currFirstDayVisible = this.SelectedDate;
			}
			else
			{
				DateTime dtnow = DateTime.Now;
				currFirstDayVisible = new DateTime(dtnow.Year, dtnow.Month, dtnow.Day);
			}

			DateTime startDateTime = new DateTime(currFirstDayVisible.Year, currFirstDayVisible.Month, 1);
			// The window starts four months before the first of the month. For start months at or
			// before May of year 1 the shift is skipped, so AddMonths cannot go below the minimum
			// DateTime.
			if (startDateTime > new DateTime(1, 5, 1))
			{
				startDateTime = startDateTime.AddMonths(-4);
			}
			// The window ends five months after the first of the month. For a selection in July,
			// occurrences are fetched from March 1 up to December 1.
			DateTime endDateTime = new DateTime(currFirstDayVisible.Year, currFirstDayVisible.Month, 1).AddMonths(5);

			System.Web.UI.WebControls.SelectedDatesCollection coll = new SelectedDatesCollection(new ArrayList());
			C1.C1Schedule.AppointmentList lst = this.DataStorage.AppointmentStorage.Appointments.GetOccurrences(startDateTime, endDateTime);
			for (int i = 0; i < lst.Count; i++)
			{
				C1.C1Schedule.Appointment val = lst[i];
				DateTime currAppDateEnd = new DateTime(val.End.Year, val.End.Month, val.End.Day);
				// Every calendar day from the occurrence's start date to its end date, inclusive,
				// is marked. An occurrence from 22:00 one day to 02:00 the next marks both days.
				for (DateTime runningDateTime = new DateTime(val.Start.Year, val.Start.Month, val.Start.Day); runningDateTime <= currAppDateEnd; runningDateTime = runningDateTime.AddDays(1d))
				{
					// Contains prevents duplicate days when several occurrences share a day.
					if (!coll.Contains(runningDateTime))
					{
						coll.Add(runningDateTime);
					}
				}
			}

			// Days are written in the order they were first found, not sorted.
			string ccRes = "[";
			for (int i = 0; i < coll.Count; i++)
			{
				if (i > 0)
				{
					ccRes += ",";
				}
				ccRes += C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.getUnixMillisecondsFromDate(coll[i]);
			}
			ccRes += "]";
			return ccRes;
		}

		private void LoadClientData_CalendarInfo(Hashtable hashtable1)
		{
			foreach (DictionaryEntry el in hashtable1)
			{
				string sKey;
				Object oValue;
				sKey = (string)el.Key;
				oValue = (Object)el.Value;
				if (oValue != null)
				{
					switch (sKey)
					{
						case "FirstDate":
							break;
					}
				}
			}
		}
		/// <summary>
		/// Replaces the whole resource list with the client's list, marks the storage as needing a
		/// save, and returns an UpdatedResources object serialized from the storage, so the client
		/// gets back any generated ids.
		/// </summary>
		private string LoadClientData_Resources(ArrayList arrResources)
		{
			//- always recreate resources list
			this.DataStorage.ResourceStorage.Resources.Clear();

			string band = "";
			for (int i = 0; i < arrResources.Count; i++)
			{
				Hashtable hashtableCateg = (Hashtable)arrResources[i];
				if (hashtableCateg != null)
				{
					C1.C1Schedule.Resource val = new C1.C1Schedule.Resource();
					Object oText = hashtableCateg["Text"];
					if (oText != null)
						val.Text = oText.ToString();
					Object oMenuCaption = hashtableCateg["MenuCaption"];
					if (oMenuCaption != null)
						val.MenuCaption = oMenuCaption.ToString();

					Object oId = hashtableCateg["Id"];
					// A missing id, or the marker "Generate", keeps the id the new Resource gets
					// itself; any other value must be a valid Guid string, or the constructor
					// throws.
					if ((oId != null) && (oId.ToString() != "Generate"))
					{
						val.Id = new Guid(oId.ToString());
					}
					this.DataStorage.ResourceStorage.Resources.Add(val);
				}
			}
			// Setting the dirty flag directly makes the next IsNeedSaveDataToFile check write the
			// file.
			this.DataStorage._needSaveDataTofileValue = true;
			if (band.Length > 0)
			{
				band += ",";
			}
			band += "{\"type_name\":\"UpdatedResources\",\"Resources\":" + this.DataStorage.convertResourcesToJSONString(this.DataStorage.ResourceStorage.Resources) + "}";
			return band;
		}

		/// <summary>
		/// Works like LoadClientData_Resources, but for categories: the list is cleared and
		/// rebuilt, ids are kept unless they are missing or "Generate", the storage is marked
		/// dirty, and UpdatedCategories is returned.
		/// </summary>
		private string LoadClientData_Categories(ArrayList arrCategories)
		{
			//- always recreate categories list
			this.DataStorage.CategoryStorage.Categories.Clear();

			string band = "";
			for (int i = 0; i < arrCategories.Count; i++)
			{
				Hashtable hashtableCateg = (Hashtable)arrCategories[i];
				if (hashtableCateg != null)
				{
					C1.C1Schedule.Category val = new C1.C1Schedule.Category();
					Object oText = hashtableCateg["Text"];
					if (oText != null)
						val.Text = oText.ToString();
					Object oMenuCaption = hashtableCateg["MenuCaption"];
					if (oMenuCaption != null)
						val.MenuCaption = oMenuCaption.ToString();

					Object oId = hashtableCateg["Id"];
					if ((oId != null) && (oId.ToString() != "Generate"))
					{
						val.Id = new Guid(oId.ToString());
					}
					this.DataStorage.CategoryStorage.Categories.Add(val);
				}
			}
			this.DataStorage._needSaveDataTofileValue = true;
			if (band.Length > 0)
			{
				band += ",";
			}
			band += "{\"type_name\":\"UpdatedCategories\",\"Categories\":" + this.DataStorage.convertCategoriesToJSONString(this.DataStorage.CategoryStorage.Categories) + "}";
			return band;
		}

		/// <summary>
		/// Works like the resource and category handlers, but for contacts, and returns an
		/// UpdatedContacts object.
		/// </summary>
		private string LoadClientData_Contacts(ArrayList arrContacts)
		{
			//- always recreate contacts list
			this.DataStorage.ContactStorage.Contacts.Clear();

			string band = "";
			for (int i = 0; i < arrContacts.Count; i++)
			{
				Hashtable hashtableCateg = (Hashtable)arrContacts[i];
				if (hashtableCateg != null)
				{
					C1.C1Schedule.Contact val = new C1.C1Schedule.Contact();
					Object oText = hashtableCateg["Text"];
					if (oText != null)
						val.Text = oText.ToString();
					Object oMenuCaption = hashtableCateg["MenuCaption"];
					if (oMenuCaption != null)
						val.MenuCaption = oMenuCaption.ToString();

					Object oId = hashtableCateg["Id"];
					if ((oId != null) && (oId.ToString() != "Generate"))
					{
						val.Id = new Guid(oId.ToString());
					}
					this.DataStorage.ContactStorage.Contacts.Add(val);
				}
			}
			this.DataStorage._needSaveDataTofileValue = true;
			if (band.Length > 0)
			{
				band += ",";
			}
			band += "{\"type_name\":\"UpdatedContacts\",\"Contacts\":" + this.DataStorage.convertContactsToJSONString(this.DataStorage.ContactStorage.Contacts) + "}";
			return band;
		}

		/// <summary>
		/// Unlike the other lists, appointments are not cleared; each entry is passed to the
		/// storage's create-or-update handler, and the handlers' JSON replies are joined with
		/// commas.
		/// </summary>
		private string LoadClientData_Appointments(ArrayList arrAppts)
		{
			string band = "";
			for (int i = 0; i < arrAppts.Count; i++)
			{
				Hashtable hashtableAppt = (Hashtable)arrAppts[i];
				if (hashtableAppt != null)
				{
					if (band.Length > 0)
					{
						band += ",";
					}
					band += DataStorage.HandleCreateOrUpdateAppointment(hashtableAppt);
				}
			}
			return band;
		}
		/// <summary>
		/// Runs client commands in list order and returns their joined JSON replies. Entries whose
		/// type_name is not "client_command", or that have no command, are skipped, as are unknown
		/// commands.
		/// </summary>
		private string LoadClientData_Commands(ArrayList arrCmds)
		{
			string band = "";
			for (int i = 0; i < arrCmds.Count; i++)
			{
				Hashtable hashtblCmd = (Hashtable)arrCmds[i];
				if (hashtblCmd != null)
				{
					String sTypeName = (string)hashtblCmd["type_name"];
					String sCommand = (string)hashtblCmd["command"];
					Object oParam = hashtblCmd["param"];
					if ((sTypeName != null)
						&& (sTypeName == "client_command")
						&& (sCommand != null)
						)
					{
						switch (sCommand)
						{
							// Renders only the main div contents into a string; the renderer is
							// pointed at this temporary writer.
							case "need_html":
								//send full html code for the control

								System.Text.StringBuilder sb = new System.Text.StringBuilder();
								System.IO.StringWriter swio = new System.IO.StringWriter(sb);
								HtmlTextWriter writer = new HtmlTextWriter(swio);
								this.renderer.SetWriter(writer);
								this.renderer.renderMainDivContents(true);
								writer.Close();
								swio.Close();

								// Returns at once, so commands after need_html in the same list
								// are not run.
								return "new_html:" + sb.ToString() + "";

							// The param is the appointment key passed to the storage's delete
							// handler, whose reply becomes part of the result.
							case "delete_appointment":
								if (oParam != null)
								{
									if (band.Length > 0)
									{
										band += ",";
									}
									band += DataStorage.HandleDeleteAppointment(oParam.ToString());
								}
								break;

							// Restores the default categories, marks the data for saving, and
							// sends the new list back.
							case "Reset_Categories":
								this.DataStorage.CategoryStorage.Categories.LoadDefaults();
								this.DataStorage._needSaveDataTofileValue = true;

								if (band.Length > 0)
								{
									band += ",";
								}
								band += "{\"type_name\":\"UpdatedCategories\",\"Categories\":" + this.DataStorage.convertCategoriesToJSONString(this.DataStorage.CategoryStorage.Categories) + "}";
								break;
						}
					}
				}
			}
			return band;
		}

		/// <summary>
		/// Shared by the postback path (RaisePostDataChangedEvent) to persist any data changes
		/// still pending.
		/// </summary>
		internal virtual void raisePostOrCallbackChangedEvent()
		{
			//- need save any changes what were made in data
			if (this.DataStorage.IsNeedSaveDataToFile())
			{
				this.SaveScheduleDataToLocalFile();
			}
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			this.raisePostOrCallbackChangedEvent();
		}

		#endregion IPostBackDataHandler Members END

		#region IPostBackEventHandler Members
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
		}
		#endregion IPostBackEventHandler Members END

		#region ICallbackEventHandler Members
		/// <summary>
		/// ASP.NET calls this after RaiseCallbackEvent. The stored argument is used once and then
		/// cleared, so a missing or already used argument gets the empty object "{}".
		/// </summary>
		string ICallbackEventHandler.GetCallbackResult()
		{
			string aDefaultResult = "{}";
			string sArg = this._callbackArg;
			if (sArg == null || sArg == "")
			{
				return aDefaultResult;
			}
			this._callbackArg = "";

			return this.InternalRaiseCallbackEvent(sArg);
		}

		/// <summary>
		/// Only stores the argument; the work is done in GetCallbackResult.
		/// </summary>
		void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
		{
			this._callbackArg = eventArgument;
		}

		/// <summary>
		/// Runs a callback payload and formats the reply. Fragments are wrapped in brackets and
		/// URL-encoded, for example "{a},{b}" becomes the encoded "[{a},{b}]". A "new_html:" result
		/// is returned as it is, and any exception becomes an encoded error object.
		/// </summary>
		internal string InternalRaiseCallbackEvent(string eventArgument)
		{
			string resText = "";
			try
			{
				string cbres = this.loadPostOrCallBackData(eventArgument);

				// HTML replies skip both the brackets and the URL encoding, so the client tells
				// the two reply kinds apart by this prefix.
				if (cbres.StartsWith("new_html:"))
				{
					//- for the new_html - do not add any []
					resText = cbres;
				}
				else
				{
					resText = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.UrlFullEncode("[" + cbres + "]");
				}
			}
			catch (Exception error)
			{
				// The message is JavaScript-escaped so quotes or line breaks in it keep the JSON
				// valid.
				string aJSONResStrEx = "{\"type_name\":\"error\",\"message\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(error.Message) + "\"}";
				resText = C1.Web.C1Schedule.Render.C1ScheduleDataToWebHelper.UrlFullEncode(aJSONResStrEx);
			}
			return resText;
		}
		#endregion

		#region ** Client Side Serialization functions
		/// <summary>
		/// Builds the JSON for the embedded calendar's images, each resolved from an embedded
		/// resource through ResolveClientUrl.
		/// </summary>
		private string WebCalendarToJSONstring()
		{
			string cs = "";
			cs += "{";
			cs += "\"PrevImage\":\"" + this.ResolveClientUrl("res:Calendar.prev.gif") + "\"";
			cs += ",\"NextImage\":\"" + this.ResolveClientUrl("res:Calendar.next.gif") + "\"";
			cs += ",\"PreviewLeftImage\":\"" + this.ResolveClientUrl("res:Calendar.previewleft.gif") + "\"";
			cs += ",\"PreviewRightImage\":\"" + this.ResolveClientUrl("res:Calendar.previewright.gif") + "\"";
			cs += ",\"QuickPrevImage\":\"" + this.ResolveClientUrl("res:Calendar.quickprev.gif") + "\"";
			cs += ",\"QuickNextImage\":\"" + this.ResolveClientUrl("res:Calendar.quicknext.gif") + "\"";
			cs += ",\"MonthSelectorImage\":\"" + this.ResolveClientUrl("res:Calendar.monthcorner.gif") + "\"";
			cs += ",\"C1WebCalendarBmpIcon\":\"" + this.ResolveClientUrl("res:Calendar.C1WebCalendar.bmp") + "\"";
			cs += "}";
			return cs;
		}

		/// <summary>
		/// Serializes the control's settings into the ScheduleConfig_Init object that the client
		/// class receives at construction; every key here has to match what the client script
		/// reads.
		/// </summary>
		internal string ScheduleConfigToJsonString()
		{
			string cs = "";
			cs += "{";
			cs += "\"type_name\":\"ScheduleConfig_Init\"";
			cs += ",\"ClientID\":\"" + this.ClientID + "\"";
			// Each EditOptions flag is sent as its own boolean, so the client does not need the
			// enum's numeric values.
			cs += ",\"EditOptions_ApptCreate\":" + ((this.EditOptions & C1WebScheduleEditOptions.AllowAppointmentCreate) != 0
				? "true" : "false");
			cs += ",\"EditOptions_ApptDelete\":" + ((this.EditOptions & C1WebScheduleEditOptions.AllowAppointmentDelete) != 0
				? "true" : "false");
			cs += ",\"EditOptions_ApptEdit\":" + ((this.EditOptions & C1WebScheduleEditOptions.AllowAppointmentEdit) != 0
				? "true" : "false");
			cs += ",\"EditOptions_ApptDrag\":" + ((this.EditOptions & C1WebScheduleEditOptions.AllowDrag) != 0
				? "true" : "false");
			cs += ",\"ClientObjectID\":\"" + this.ClientObjectID + "\"";
			cs += ",\"Height\":\"" + this.Height.ToString() + "\"";
			cs += ",\"Width\":\"" + this.Width.ToString() + "\"";
			// bool.ToString gives "True" or "False", so it is lowercased to form JSON literals.
			cs += ",\"AutoPostBack\":" + this.AutoPostBack.ToString().ToLower();
			cs += ",\"EnableCallback\":" + this.EnableCallback.ToString().ToLower();
			cs += ",\"Culture\":" + this.UsedCulture.LCID;
			cs += ",\"DisabledColor\":\"" + C1.Web.C1Input.C1Common.Convertors.C1WebColorConverter.ToStringHexColor(this.DisabledColor) + "\"";
			cs += ",\"Enabled\":" + this.Enabled.ToString().ToLower();
			cs += ",\"ShowNavigationBar\":" + this.ShowNavigationBar.ToString().ToLower();
			cs += ",\"ShowNavigationButtons\":" + this.ShowNavigationButtons.ToString().ToLower();
			cs += ",\"ShowStatusBar\":" + this.ShowStatusBar.ToString().ToLower();
			cs += ",\"ShowWorkTimeOnly\":" + this.ShowWorkTimeOnly.ToString().ToLower();
			cs += ",\"ShowReminderForm\":" + this.ShowReminderForm.ToString().ToLower();
			// User-editable text is escaped for JavaScript, while enum names and the ClientID are
			// inserted as they are.
			cs += ",\"TitleText\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(this.TitleText) + "\"";
			cs += ",\"AppointmentText\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(this.AppointmentText) + "\"";
			cs += ",\"ShowAppointmentToolTip\":" + this.ShowAppointmentToolTip.ToString().ToLower();
			cs += ",\"ViewType\":\"" + this.ViewType.ToString() + "\"";
			cs += ",\"Visible\":" + this.Visible.ToString().ToLower();
			cs += ",\"WeekViewStyle\":\"" + this.WeekViewStyle.ToString() + "\"";
			cs += ",\"WebCalendar\":" + this.WebCalendarToJSONstring() + "";
			cs += ",\"NotificationSoundUrl\":\"" + this.ResolveClientUrl("res:reminder.wav") + "\"";
			cs += "}";
			return cs;
		}
		#endregion ** Client Side Serialization functions END

		#region ** misc

		/// <summary>
		/// Returns the assembly captured by the field initializer while this instance was
		/// constructed.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Reflection.Assembly GetCallingAssembly()
		{
			return _callingAssembly;
		}
		/// <summary>
		/// Resolves the URL or Resource based on ClientResourceFullNames for resources.
		/// </summary>
		/// <param name="relativeUrl">The relative URL, or resource full name.</param>
		/// <returns>Resolved URL or client side URL for resource.</returns>
		public string ResolveClientUrlOrResource(string relativeUrl)
		{
			// Delegates to ResolveClientUrl, so "res:" names become WebResource URLs and other
			// URLs are resolved normally.
			return this.ResolveClientUrl(relativeUrl);
		}
		#endregion ** misc

		/// <summary>
		/// Returns ids "u1", "u2" and so on; the counter increases before use and restarts at zero
		/// with each new control instance.
		/// </summary>
		internal string GenerateUIDString()
		{
			this._UidsCount++;
			return "u" + this._UidsCount;
		}
	}
}
