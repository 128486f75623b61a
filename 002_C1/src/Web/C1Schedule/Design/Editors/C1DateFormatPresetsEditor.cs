/*
 * Lets the user pick or type a date format and see a preview of it. The list holds the culture's
 * standard patterns plus fixed ones, and choosing an entry copies it into the text box. Each text
 * change renders the current time with that format in the culture into the sample label.
 * DateFormat reads and writes the text box, so setting it to a new value also refreshes the
 * preview.
 */
namespace C1.Web.C1Schedule.Design.Editors
{
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;

	/// <summary>
	/// Dialog of the date format editor: the standard patterns of a culture with a sample of each,
	/// and a box to type any custom format.
	/// </summary>
	internal class C1DateFormatPresetsEditor : Form
	{
		private CultureInfo _culture;
		private ListBox _presets = new ListBox();
		private TextBox _format = new TextBox();
		private Label _sample = new Label();

		internal C1DateFormatPresetsEditor() : this(CultureInfo.CurrentCulture)
		{
		}

		internal C1DateFormatPresetsEditor(CultureInfo culture)
		{
			// A null culture falls back to the current culture, so ShowSample always has a culture
			// to format with.
			_culture = culture ?? CultureInfo.CurrentCulture;
			Text = "Date format";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 300);

			DateTimeFormatInfo dtfi = _culture.DateTimeFormat;
			// The first six come from the culture and so differ per culture; the rest are fixed.
			// "%d" makes a lone "d" the day-of-month custom specifier instead of the standard
			// short-date format.
			string[] patterns = { dtfi.ShortDatePattern, dtfi.LongDatePattern, dtfi.MonthDayPattern, dtfi.YearMonthPattern,
				dtfi.ShortTimePattern, dtfi.LongTimePattern, "dddd", "ddd", "%d", "d MMMM", "MMMM d", "'<b>'d'</b>' dddd" };
			_presets.Items.AddRange(patterns);
			_presets.SetBounds(8, 8, 304, 180);
			// SelectedItem is null when the selection is cleared; the text box then keeps its last
			// format.
			_presets.SelectedIndexChanged += delegate { if (_presets.SelectedItem != null) _format.Text = (string)_presets.SelectedItem; };
			_format.SetBounds(8, 196, 304, 20);
			_format.TextChanged += delegate { ShowSample(); };
			_sample.SetBounds(8, 222, 304, 36);

			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			ok.SetBounds(156, 266, 75, 23);
			cancel.SetBounds(237, 266, 75, 23);
			Controls.AddRange(new Control[] { _presets, _format, _sample, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// The chosen format string.
		/// </summary>
		internal string DateFormat
		{
			get { return _format.Text; }
			// Null is stored as empty text, and DateTime.ToString with an empty format gives the
			// general date-time form.
			set { _format.Text = value ?? ""; }
		}

		private void ShowSample()
		{
			try
			{
				// For example, the format "dddd" shows the current weekday name as spelled in
				// _culture.
				_sample.Text = DateTime.Now.ToString(_format.Text, _culture);
			}
			catch (FormatException ex)
			{
				// An invalid format, such as a lone "%", shows the exception message instead of a
				// sample, so typing never throws out of TextChanged.
				_sample.Text = ex.Message;
			}
		}
	}
}
