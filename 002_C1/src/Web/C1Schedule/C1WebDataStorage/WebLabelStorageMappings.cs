/*
 * Exposes the label-storage field mappings of a web schedule as persisted inner properties that
 * the designer can edit. Each of the five mappings is built on first access as a WebMappingInfo.
 * It wraps the matching mapping of the parent's winStorage label storage and is given its own key
 * plus the parent's shared ViewState. Later reads return the same cached wrapper. This means the
 * parent and its winStorage must be ready before any getter runs.
 */
namespace C1.Web.C1Schedule.C1WebDataStorage
{
    using C1.C1Schedule;
    using C1.Web.C1Schedule;

    using System.Web.UI;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class WebLabelStorageMappings
    {
        /// <summary>
        /// Supplies both the wrapped mappings and the ViewState; it is set once in the constructor
        /// and never checked for null.
        /// </summary>
        private WebLabelStorage parentWebLabelStorage;

        private WebMappingInfo _Caption;
        private WebMappingInfo _Color;
        private WebMappingInfo _IdMapping;
        private WebMappingInfo _IndexMapping;
        private WebMappingInfo _TextMapping;

        public WebLabelStorageMappings(WebLabelStorage parentWebLabelStorage)
        {
            this.parentWebLabelStorage = parentWebLabelStorage;
        }

        #region IndexMapping

        [NotifyParentProperty(true)]
        [Description("Index Mapping.")]
        [Category("Mappings")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Bindable(false)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public WebMappingInfo IndexMapping
        {
            get
            {
                // Built on first access and cached, so every later read returns the same wrapper
                // over the same ViewState.
                if (_IndexMapping == null)
                    _IndexMapping = new WebMappingInfo(parentWebLabelStorage.winStorage.LabelStorage.Mappings.IndexMapping, "mappings_IndexMapping", parentWebLabelStorage.ViewState);
                return _IndexMapping;
            }
        }
        #endregion
        #region CaptionMapping

        [Category("Mappings")]
        [Description("Caption Mapping.")]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [Bindable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WebMappingInfo CaptionMapping
        {
            get
            {
                if (_Caption == null)
                    _Caption = new WebMappingInfo(parentWebLabelStorage.winStorage.LabelStorage.Mappings.CaptionMapping, "mappings_Caption", parentWebLabelStorage.ViewState);
                return _Caption;
            }
        }
        #endregion
        #region ColorMapping

        [EditorBrowsable(EditorBrowsableState.Always)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(true)]
        [Bindable(false)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Category("Mappings")]
        [Description("Color Mapping.")]
        [NotifyParentProperty(true)]
        public WebMappingInfo ColorMapping
        {
            get
            {
                if (_Color == null)
                    _Color = new WebMappingInfo(parentWebLabelStorage.winStorage.LabelStorage.Mappings.ColorMapping, "mappings_Color", parentWebLabelStorage.ViewState);
                return _Color;
            }
        }
        #endregion
        #region IdMapping

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Bindable(false)]
        [Category("Mappings")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Id Mapping.")]
        public WebMappingInfo IdMapping
        {
            get
            {
                if (_IdMapping == null)
                    _IdMapping = new WebMappingInfo(parentWebLabelStorage.winStorage.LabelStorage.Mappings.IdMapping, "mappings_IdMapping", parentWebLabelStorage.ViewState);
                return _IdMapping;
            }
        }
        #endregion
        #region TextMapping

        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Mappings")]
        [Description("TextMapping Mapping.")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WebMappingInfo TextMappingMapping
        {
            get
            {
                if (_TextMapping == null)
                    _TextMapping = new WebMappingInfo(parentWebLabelStorage.winStorage.LabelStorage.Mappings.TextMapping, "mappings_TextMapping", parentWebLabelStorage.ViewState);
                return _TextMapping;
            }
        }
        #endregion

        /// <summary>
        /// The expandable converter shows the object's ToString text, so the collapsed row in the
        /// property grid appears blank.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }
}
