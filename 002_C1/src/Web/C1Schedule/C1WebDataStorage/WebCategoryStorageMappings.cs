/*
 * Supplies the four field mappings of the schedule's category storage as properties that a page or
 * designer can set. Each getter builds its WebMappingInfo on first read. That object wraps the
 * matching mapping of the parent's winStorage.CategoryStorage and keeps its values in the parent's
 * ViewState under its own key prefix, so all four share one state bag without colliding.
 */
using System;
using System.ComponentModel;
using C1.C1Schedule;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using C1.Web.C1Schedule.Design.Editors;
using System.Drawing.Design;
using System.Security.Permissions;
using C1.Web.C1Schedule.Converters;
using C1.Web.C1Schedule.Exceptions;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
	[TypeConverter(typeof(ExpandableObjectConverter)),
	PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebCategoryStorageMappings
	{
		/// <summary>
		/// Owner passed in by the internal constructor. Every getter reads its winStorage and
		/// ViewState, so it must not be null, and its winStorage must be set before any mapping is
		/// read.
		/// </summary>
		private WebCategoryStorage parentWebCategoryStorage;
		internal WebCategoryStorageMappings(WebCategoryStorage parentWebCategoryStorage) 
		{
			this.parentWebCategoryStorage = parentWebCategoryStorage;
		}

		/// <summary>
		/// Backing field for CaptionMapping. It is null until the getter first runs, after which
		/// the same instance is returned on every read.
		/// </summary>
		private WebMappingInfo _Caption;
		private WebMappingInfo _IdMapping;
		private WebMappingInfo _IndexMapping;
		private WebMappingInfo _TextMapping;

		#region ** IndexMapping
		/// <summary>
		/// Gets Index field mapping.
		/// </summary>
		[Category("Mappings"),
		Description("Index Mapping."),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public WebMappingInfo IndexMapping
		{
			get
			{
				if (_IndexMapping == null)
				{
					// The key "mappings_IndexMapping" must stay distinct from the other three
					// prefixes, because all four write into the same parent ViewState.
					_IndexMapping = new WebMappingInfo(
						parentWebCategoryStorage.winStorage.CategoryStorage.Mappings.IndexMapping, "mappings_IndexMapping",
						parentWebCategoryStorage.ViewState);
				}
				return _IndexMapping;
			}
		}
		#endregion

		#region ** CaptionMapping
		/// <summary>
		/// Gets Caption field mapping.
		/// </summary>
		[Category("Mappings"),
		Description("Caption Mapping."),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public WebMappingInfo CaptionMapping
		{
			get
			{
				if (_Caption == null)
				{
					_Caption = new WebMappingInfo(
						parentWebCategoryStorage.winStorage.CategoryStorage.Mappings.CaptionMapping, "mappings_Caption",
						parentWebCategoryStorage.ViewState);
				}
				return _Caption;
			}
		}
		#endregion

		#region ** IdMapping
		/// <summary>
		/// Gets unique category identificator field mapping.
		/// </summary>
		[Category("Mappings"),
		Description("Id Mapping."), 
		NotifyParentProperty(true), 
		PersistenceMode(PersistenceMode.InnerProperty),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public WebMappingInfo IdMapping
		{
			get
			{
				if (_IdMapping == null)
				{
					_IdMapping = new WebMappingInfo(
						parentWebCategoryStorage.winStorage.CategoryStorage.Mappings.IdMapping, "mappings_IdMapping",
						parentWebCategoryStorage.ViewState);
				}
				return _IdMapping;
			}
		}
		#endregion

		#region ** TextMapping
		/// <summary>
		/// Gets Text field mapping.
		/// </summary>
		[Category("Mappings"),
		Description("TextMapping Mapping."), 
		NotifyParentProperty(true), 
		PersistenceMode(PersistenceMode.InnerProperty),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Always),
		Browsable(true),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public WebMappingInfo TextMappingMapping
		{
			get
			{
				// The state key keeps the "mappings_TextMapping" prefix, matching the backing
				// field rather than the property name TextMappingMapping.
				if (_TextMapping == null)
				{
					_TextMapping = new WebMappingInfo(
						parentWebCategoryStorage.winStorage.CategoryStorage.Mappings.TextMapping, "mappings_TextMapping",
						parentWebCategoryStorage.ViewState);
				}
				return _TextMapping;
			}
		}
		#endregion

		#region ** toString
		/// <summary>
		/// Returns an empty string, so the object yields no text wherever its string form is shown.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
		#endregion
	}
}
