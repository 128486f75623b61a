/*
 * Exposes contact storage field mappings as expandable, persisted designer properties of a web
 * contact storage. Each getter builds its WebMappingInfo on first access and caches it. The
 * wrapper combines the matching mapping of the parent's underlying contact storage with a
 * view-state key of its own in the parent's ViewState. The parent and its winStorage must already
 * be set when any getter first runs, or the getter throws NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class WebContactStorageMappings
	{
		/// <summary>
		/// Owning storage; it supplies both the wrapped mappings and the ViewState that all five
		/// wrappers share.
		/// </summary>
		private WebContactStorage parentWebContactStorage;
		internal WebContactStorageMappings(WebContactStorage parentWebContactStorage)
		{
			this.parentWebContactStorage = parentWebContactStorage;
		}

		/// <summary>
		/// Backs CaptionMapping; the IndexMapping getter just below uses _IndexMapping, which is
		/// declared further down.
		/// </summary>
		private WebMappingInfo _Caption = null;
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
		[Bindable(false)]
		[Category("Mappings")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("Index Mapping.")]
		[NotifyParentProperty(true)]
		public WebMappingInfo IndexMapping
		{
			get
			{
				if (_IndexMapping == null)
				{
					// Created once per instance, so later reads return the same wrapper and any
					// state set on it stays with it.
					_IndexMapping = new WebMappingInfo(
						this.parentWebContactStorage.winStorage.ContactStorage.Mappings.IndexMapping,
						"mappings_IndexMapping", this.parentWebContactStorage.ViewState);
				}
				return _IndexMapping;
			}
		}

		/// <summary>
		/// Backs ColorMapping; each getter uses the field named after its own mapping, not the
		/// field declared directly above it.
		/// </summary>
		private WebMappingInfo _Color = null;
		[Description("Caption Mapping.")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Bindable(false)]
		[Category("Mappings")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		public WebMappingInfo CaptionMapping
		{
			get
			{
				if (_Caption == null)
				{
					_Caption = new WebMappingInfo(
						this.parentWebContactStorage.winStorage.ContactStorage.Mappings.CaptionMapping,
						"mappings_Caption", this.parentWebContactStorage.ViewState);
				}
				return _Caption;
			}
		}

		/// <summary>
		/// Backs IdMapping, two properties down.
		/// </summary>
		private WebMappingInfo _IdMapping = null;
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
		[Category("Mappings")]
		[Bindable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("Color Mapping.")]
		[NotifyParentProperty(true)]
		public WebMappingInfo ColorMapping
		{
			get
			{
				if (_Color == null)
				{
					_Color = new WebMappingInfo(
						this.parentWebContactStorage.winStorage.ContactStorage.Mappings.ColorMapping,
						"mappings_Color", this.parentWebContactStorage.ViewState);
				}
				return _Color;
			}
		}

		private WebMappingInfo _IndexMapping = null;
		[EditorBrowsable(EditorBrowsableState.Always)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Bindable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Category("Mappings")]
		[Browsable(true)]
		[Description("Id Mapping.")]
		[NotifyParentProperty(true)]
		public WebMappingInfo IdMapping
		{
			get
			{
				if (_IdMapping == null)
				{
					// Each wrapper gets its own key, here mappings_IdMapping, so values kept in
					// the shared ViewState stay apart.
					_IdMapping = new WebMappingInfo(
						this.parentWebContactStorage.winStorage.ContactStorage.Mappings.IdMapping,
						"mappings_IdMapping", this.parentWebContactStorage.ViewState);
				}
				return _IdMapping;
			}
		}

		private WebMappingInfo _TextMapping = null;
		[Category("Mappings")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Bindable(false)]
		[Description("TextMapping Mapping.")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(true)]
		public WebMappingInfo TextMappingMapping
		{
			get
			{
				if (_TextMapping == null)
				{
					// The property is named TextMappingMapping but wraps the storage's TextMapping
					// under the key mappings_TextMapping.
					_TextMapping = new WebMappingInfo(
						this.parentWebContactStorage.winStorage.ContactStorage.Mappings.TextMapping,
						"mappings_TextMapping", this.parentWebContactStorage.ViewState);
				}
				return _TextMapping;
			}
		}

		/// <summary>
		/// Returning an empty string leaves no summary text next to the expandable entry in a
		/// property grid.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
	}
}
