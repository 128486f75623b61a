/*
 * Groups the appointment field mappings of a web appointment storage into one expandable designer
 * object. Each of its eight properties creates a WebMappingInfo on first access and caches it for
 * the lifetime of this object. That wrapper binds the matching mapping of the parent's
 * AppointmentStorage.Mappings to its own "mappings_..." name and to the parent's ViewState.
 * Because the parent's winStorage and ViewState are read at that first access, both must already
 * exist when any mapping property is first touched.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Security.Permissions;
using System.Reflection.Emit;
using System.Security;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class WebAppointmentStorageMappings
    {
        /// <summary>
        /// Owning storage, assigned only in the constructor and dereferenced by every property on
        /// first access.
        /// </summary>
        private WebAppointmentStorage parentWebAppointmentStorage;
        /// <summary>
        /// Each backing field stays null until its property is first read and is never reset
        /// afterwards, so later reads return the same wrapper instance.
        /// </summary>
        private WebMappingInfo _IdMapping;
        private WebMappingInfo _IndexMapping;
        private WebMappingInfo _Location;
        private WebMappingInfo _Start;
        private WebMappingInfo _End;
        private WebMappingInfo _Subject;
        private WebMappingInfo _Body;
        private WebMappingInfo _AppointmentProperties;

        /// <summary>
        /// Internal, so only this assembly can create one. The parent must not be null, since every
        /// property dereferences it.
        /// </summary>
        internal WebAppointmentStorageMappings(WebAppointmentStorage parentWebAppointmentStorage)
        {
            this.parentWebAppointmentStorage = parentWebAppointmentStorage;
        }
        /// <summary>
        /// This attribute set is repeated on every mapping property. It makes the property visible
        /// and expandable in the property grid and persisted as inner markup, and
        /// NotifyParentProperty reports edits as changes to the owning property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Bindable(false)]
        [Category("Mappings")]
        [Description("Gets WebMappingInfo object for Id Mapping.")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public WebMappingInfo IdMapping
        {
            get
            {
                if (this._IdMapping == null)
                {
                    // Binds the Id mapping of the underlying appointment storage to the name
                    // "mappings_IdMapping". Every property below follows this pattern, with its
                    // own mapping and name.
                    this._IdMapping = new WebMappingInfo(this.parentWebAppointmentStorage.winStorage.AppointmentStorage.Mappings.IdMapping, "mappings_IdMapping", this.parentWebAppointmentStorage.ViewState);
                }
                return this._IdMapping;
            }
        }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Bindable(false)]
        [Browsable(true)]
        [Category("Mappings")]
        [Description("Index Mapping.")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public WebMappingInfo IndexMapping
        {
            get
            {
                if (this._IndexMapping == null)
                {
                    // The index wrapper keeps the "Mapping" suffix in its field, mapping and name,
                    // like IdMapping and unlike the six properties below.
                    this._IndexMapping = new WebMappingInfo(this.parentWebAppointmentStorage.winStorage.AppointmentStorage.Mappings.IndexMapping, "mappings_IndexMapping", this.parentWebAppointmentStorage.ViewState);
                }
                return this._IndexMapping;
            }
        }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Bindable(false)]
        [Browsable(true)]
        [Category("Mappings")]
        [Description("Location Mapping.")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public WebMappingInfo LocationMapping
        {
            get
            {
                if (this._Location == null)
                {
                    // The public name is LocationMapping, but the field, the wrapped mapping and
                    // the view-state name all drop the suffix. Start, End, Subject and Body follow
                    // the same naming.
                    this._Location = new WebMappingInfo(this.parentWebAppointmentStorage.winStorage.AppointmentStorage.Mappings.Location, "mappings_Location", this.parentWebAppointmentStorage.ViewState);
                }
                return this._Location;
            }
        }
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [Bindable(false)]
        [Category("Mappings")]
        [Description("Start Mapping.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public WebMappingInfo StartMapping
        {
            get
            {
                if (this._Start == null)
                {
                    this._Start = new WebMappingInfo(this.parentWebAppointmentStorage.winStorage.AppointmentStorage.Mappings.Start, "mappings_Start", this.parentWebAppointmentStorage.ViewState);
                }
                return this._Start;
            }
        }
        [Description("End Mapping.")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Bindable(false)]
        [Category("Mappings")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public WebMappingInfo EndMapping
        {
            get
            {
                if (this._End == null)
                {
                    this._End = new WebMappingInfo(this.parentWebAppointmentStorage.winStorage.AppointmentStorage.Mappings.End, "mappings_End", this.parentWebAppointmentStorage.ViewState);
                }
                return this._End;
            }
        }
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Bindable(false)]
        [Category("Mappings")]
        [Description("Subject Mapping.")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WebMappingInfo SubjectMapping
        {
            get
            {
                if (this._Subject == null)
                {
                    this._Subject = new WebMappingInfo(this.parentWebAppointmentStorage.winStorage.AppointmentStorage.Mappings.Subject, "mappings_Subject", this.parentWebAppointmentStorage.ViewState);
                }
                return this._Subject;
            }
        }
        [Bindable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Body Mapping.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Mappings")]
        [NotifyParentProperty(true)]
        public WebMappingInfo BodyMapping
        {
            get
            {
                if (this._Body == null)
                {
                    this._Body = new WebMappingInfo(this.parentWebAppointmentStorage.winStorage.AppointmentStorage.Mappings.Body, "mappings_Body", this.parentWebAppointmentStorage.ViewState);
                }
                return this._Body;
            }
        }
        [Description("AppointmentProperties Mapping.")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Category("Mappings")]
        [Bindable(false)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WebMappingInfo AppointmentProperties
        {
            get
            {
                if (this._AppointmentProperties == null)
                {
                    // Unlike the other seven, this property has no Mapping suffix. It wraps
                    // Mappings.AppointmentProperties under "mappings_AppointmentProperties".
                    this._AppointmentProperties = new WebMappingInfo(this.parentWebAppointmentStorage.winStorage.AppointmentStorage.Mappings.AppointmentProperties, "mappings_AppointmentProperties", this.parentWebAppointmentStorage.ViewState);
                }
                return this._AppointmentProperties;
            }
        }
        /// <summary>
        /// Returns an empty string, so the property grid shows no text beside the expandable node.
        /// ExpandableObjectConverter's string conversion falls back to ToString.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }
}
