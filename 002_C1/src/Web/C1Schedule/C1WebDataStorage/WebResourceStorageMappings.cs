/*
 * Exposes five mapping wrappers for a resource storage and keeps their settings in the parent
 * storage's view state. Each getter builds its WebMappingInfo on first access from three things:
 * the matching mapping object reached through the parent's winStorage.ResourceStorage.Mappings, a
 * fixed key string, and the parent's ViewState. The same instance is returned on later reads. The
 * parent passed to the constructor is therefore shared by all five wrappers and must be usable
 * before any mapping property is read.
 */
namespace C1.Web.C1Schedule.C1WebDataStorage
{
    using System;
    using System.ComponentModel;

    using System.Web.UI;

    using C1.Web.C1Schedule;

	/// <summary>
	/// Represents C1WebResourceStorage resource mappings.
	/// </summary>
	[
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)
	]
	public class WebResourceStorageMappings
	{
		/// <summary>
		/// Reference to the parent object, needed to store StateBag.
		/// </summary>
		private WebResourceStorage parentWebResourceStorage;

		/// <summary>
		/// Constructor.
		/// </summary>
		public WebResourceStorageMappings(WebResourceStorage parentWebResourceStorage)
		{
			// The getters use this reference without checking it, so a null parent makes the first
			// mapping read throw a NullReferenceException.
			this.parentWebResourceStorage = parentWebResourceStorage;
		}

        /// <summary>
        /// Backing field for the caption wrapper; it stays null until CaptionMapping is first read,
        /// and every mapping property follows this pattern.
        /// </summary>
        private WebMappingInfo _Caption;
        [
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        Browsable(true), EditorBrowsable, Bindable(false),
        TypeConverter(typeof(ExpandableObjectConverter)),
        Category("Mappings"),
        Description("Caption Mapping.")
        ]
        public WebMappingInfo CaptionMapping
        {
            get 
            { 
                // The key string passed here keeps this mapping's entries apart from the other
                // four in the single shared ViewState bag; changing it means values saved under
                // the old key are no longer found.
                if (_Caption == null)
                    _Caption = new WebMappingInfo(parentWebResourceStorage.winStorage.ResourceStorage.Mappings.CaptionMapping, "mappings_Caption", parentWebResourceStorage.ViewState);
                return _Caption; 
            }
        }
        
        private WebMappingInfo _Color;
        [
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        Browsable(true), EditorBrowsable, Bindable(false),
        TypeConverter(typeof(ExpandableObjectConverter)),
        Category("Mappings"),
        Description("Color Mapping.")
        ]
        public WebMappingInfo ColorMapping
        {
            get 
            {
                if (_Color == null)
                    _Color = new WebMappingInfo(parentWebResourceStorage.winStorage.ResourceStorage.Mappings.ColorMapping, "mappings_Color", parentWebResourceStorage.ViewState);
                return _Color; 
            }
        }
        
        private WebMappingInfo _IdMapping;
        [
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        Browsable(true), EditorBrowsable, Bindable(false),
        TypeConverter(typeof(ExpandableObjectConverter)),
        Category("Mappings"),
        Description("Id Mapping.")
        ]
        public WebMappingInfo IdMapping
        {
            get 
            { 
                if (_IdMapping == null)
                    _IdMapping = new WebMappingInfo(parentWebResourceStorage.winStorage.ResourceStorage.Mappings.IdMapping, "mappings_IdMapping", parentWebResourceStorage.ViewState);
                return _IdMapping; 
            }
        }
        
        private WebMappingInfo _IndexMapping;
        [
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        Browsable(true), EditorBrowsable, Bindable(false),
        TypeConverter(typeof(ExpandableObjectConverter)),
        Category("Mappings"),
        Description("Index Mapping.")
        ]
        public WebMappingInfo IndexMapping
        {
            get 
            { 
                if (_IndexMapping == null)
                    _IndexMapping = new WebMappingInfo(parentWebResourceStorage.winStorage.ResourceStorage.Mappings.IndexMapping, "mappings_IndexMapping", parentWebResourceStorage.ViewState);
                return _IndexMapping; 
            }
        }
        
        /// <summary>
        /// The property name TextMappingMapping is the name designers and markup use, while the
        /// mapping object and key both use TextMapping.
        /// </summary>
        private WebMappingInfo _TextMapping;
        [
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        Browsable(true), EditorBrowsable, Bindable(false),
        TypeConverter(typeof(ExpandableObjectConverter)),
        Category("Mappings"),
        Description("TextMapping Mapping.")
        ]
        public WebMappingInfo TextMappingMapping
        {
            get
            {
                if (_TextMapping == null)
                    _TextMapping = new WebMappingInfo(parentWebResourceStorage.winStorage.ResourceStorage.Mappings.TextMapping, "mappings_TextMapping", parentWebResourceStorage.ViewState);
                return _TextMapping;
            }
        }    
    
        /// <summary>
        /// Returns an empty string, so wherever this object is turned into text, such as beside an
        /// expandable property, no text appears.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

	}
}
