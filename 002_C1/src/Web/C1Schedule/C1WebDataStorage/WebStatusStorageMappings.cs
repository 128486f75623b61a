/*
 * Exposes the five field mappings of a parent status storage as lazily built WebMappingInfo
 * wrappers for declarative markup and the designer. On first access, each property getter builds a
 * wrapper from three things: the matching mapping object reached through the parent's
 * winStorage.StatusStorage.Mappings, a key string that differs for each property, and the parent's
 * ViewState. It then caches that wrapper in its own field. Later reads return the same instance,
 * so edits made through it stick for this object's lifetime. The parent given to the constructor
 * is the only shared state, and every getter depends on it.
 */
namespace C1.Web.C1Schedule.C1WebDataStorage
{
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Drawing;
    using C1.Web.C1Input.C1Common.Json;
    using C1.Web.C1Schedule.Common.Collections;
    using C1.Web.C1Input.C1Common;

    /// <summary>
    /// InnerProperty persists an instance as a nested element in page markup, and
    /// ExpandableObjectConverter lets a property grid expand it to show the mapping properties
    /// below.
    /// </summary>
    [
    PersistenceMode( PersistenceMode.InnerProperty ),
    TypeConverter( typeof( ExpandableObjectConverter ) )
    ]
    public class WebStatusStorageMappings
    {
        #region Private members.
        /// <summary>
        /// Set once by the constructor and only read afterwards. Each getter dereferences it twice,
        /// once for the mapping source and once for ViewState.
        /// </summary>
        private WebStatusStorage parentWebStatusStorage = null;
        #endregion

        #region Constructor.
        public WebStatusStorageMappings( WebStatusStorage parentWebStatusStorage )
        {
            // No null check is made here. A null parent only surfaces as a NullReferenceException
            // on the first getter access, not at construction.
            this.parentWebStatusStorage = parentWebStatusStorage;
        }
        #endregion

        #region Sub Storage properties.
        /// <summary>
        /// Each of these five caches stays null until its property is first read. It is never reset
        /// afterwards, so a wrapper is built at most once per instance.
        /// </summary>
        WebMappingInfo _Caption = null;
        WebMappingInfo _Color = null;
        WebMappingInfo _IdMapping = null;
        WebMappingInfo _IndexMapping = null;
        WebMappingInfo _TextMapping = null;

        [
        PersistenceMode( PersistenceMode.InnerProperty ),
        Description( "Index Mapping." ),
        NotifyParentProperty( true ),
        Category( "Mappings" ),
        Bindable( false ),
        TypeConverter( typeof( ExpandableObjectConverter ) ),
        Browsable( true ),
        EditorBrowsable( EditorBrowsableState.Always )
        ]
        public WebMappingInfo IndexMapping
        {
            get
            {
                if ( _IndexMapping == null )
                {
                    // The key "mappings_IndexMapping", together with the parent's ViewState, is
                    // what distinguishes this wrapper's state from the other four. All five keys
                    // differ.
                    _IndexMapping = new WebMappingInfo( 
                        this.parentWebStatusStorage.winStorage.StatusStorage.Mappings.IndexMapping,
                        "mappings_IndexMapping",
                        parentWebStatusStorage.ViewState);
                }
                return _IndexMapping;
            }
        }

        [
        PersistenceMode( PersistenceMode.InnerProperty ),
        Description( "Caption Mapping." ),
        NotifyParentProperty( true ),
        Category( "Mappings" ),
        Bindable( false ),
        TypeConverter( typeof( ExpandableObjectConverter ) ),
        Browsable( true ),
        EditorBrowsable( EditorBrowsableState.Always )
        ]
        public WebMappingInfo CaptionMapping
        {
            get
            {
                if ( _Caption == null )
                {
                    // The key here is "mappings_Caption", not "mappings_CaptionMapping". Changing
                    // it changes which ViewState key this wrapper receives.
                    _Caption = new WebMappingInfo(
                        this.parentWebStatusStorage.winStorage.StatusStorage.Mappings.CaptionMapping,
                        "mappings_Caption",
                        parentWebStatusStorage.ViewState);
                }
                return _Caption;
            }
        }

        [
        PersistenceMode( PersistenceMode.InnerProperty ),
        Description( "Color Mapping." ),
        NotifyParentProperty( true ),
        Category( "Mappings" ),
        Bindable( false ),
        TypeConverter( typeof( ExpandableObjectConverter ) ),
        Browsable( true ),
        EditorBrowsable( EditorBrowsableState.Always )
        ]
        public WebMappingInfo ColorMapping
        {
            get
            {
                if ( _Color == null )
                {
                    // As with Caption, the key "mappings_Color" drops the "Mapping" suffix that
                    // the property name carries.
                    _Color = new WebMappingInfo(
                        this.parentWebStatusStorage.winStorage.StatusStorage.Mappings.ColorMapping,
                        "mappings_Color",
                        parentWebStatusStorage.ViewState);
                }
                return _Color;
            }
        }

        [
        PersistenceMode( PersistenceMode.InnerProperty ),
        Description( "Id Mapping." ),
        NotifyParentProperty( true ),
        Category( "Mappings" ),
        Bindable( false ),
        TypeConverter( typeof( ExpandableObjectConverter ) ),
        Browsable( true ),
        EditorBrowsable( EditorBrowsableState.Always )
        ]
        public WebMappingInfo IdMapping
        {
            get
            {
                if ( _IdMapping == null )
                {
                    _IdMapping = new WebMappingInfo(
                        this.parentWebStatusStorage.winStorage.StatusStorage.Mappings.IdMapping,
                        "mappings_IdMapping",
                        parentWebStatusStorage.ViewState);
                }
                return _IdMapping;
            }
        }

        [
        PersistenceMode( PersistenceMode.InnerProperty ),
        Description( "TextMapping Mapping." ),
        NotifyParentProperty( true ),
        Category( "Mappings" ),
        Bindable( false ),
        TypeConverter( typeof( ExpandableObjectConverter ) ),
        Browsable( true ),
        EditorBrowsable( EditorBrowsableState.Always )
        ]
        public WebMappingInfo TextMappingMapping
        {
            get
            {
                if ( _TextMapping == null )
                {
                    _TextMapping = new WebMappingInfo(
                        this.parentWebStatusStorage.winStorage.StatusStorage.Mappings.TextMapping,
                        "mappings_TextMapping",
                        parentWebStatusStorage.ViewState);
                }
                return _TextMapping;
            }
        }
        #endregion

        #region Helpful methods.
        /// <summary>
        /// Returning an empty string makes the expandable node show no summary text in a property
        /// grid, since the default string conversion uses ToString.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
        #endregion Helpful methods.
    }
}
