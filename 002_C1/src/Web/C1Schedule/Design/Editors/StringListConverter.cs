/*
 * Supplies property-grid drop-down lists of suggested format strings. Each subclass constructor
 * fills the shared list through SetList, and both pass exclusive as false, so any other string is
 * still accepted.
 */
using System.ComponentModel;

namespace C1.Web.C1Schedule.Design.Editors
{
	internal abstract class StringListConverter : StringConverter {
		protected StandardValuesCollection _common;
		protected bool _exclusive;

		protected void SetList(bool exclusive, string[] values) {
			_common = new StandardValuesCollection(values);
			_exclusive = exclusive;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext ctx) {
			// Stays false until SetList has run, so no list is offered before then.
			return (_common != null);
		}
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext ctx) {
			return _exclusive;
		}
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext ctx) {
			return _common;
		}
	}

	internal class TitleTextConverter : StringListConverter {
		public TitleTextConverter() {
			// {0} and {1} take the D and f date format specifiers.
			SetList(false, new string[] { "{0}", "{0:D} - {1:D}", "Schedule ({0:D} - {1:f})" });
		}
	}

	internal class AppointmentTextConverter : StringListConverter {
		public AppointmentTextConverter() {
			SetList(false, new string[] { @"{4} {2}", @"{4} {2}({3})",
					                      @"{0:h:mmtt}-{1:h:mmtt} {4} {2}", @"{0:h:mmtt}-{1:h:mmtt} {4} {2}({3})" });
		}
	}
}
