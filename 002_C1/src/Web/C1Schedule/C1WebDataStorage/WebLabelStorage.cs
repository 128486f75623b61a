/*
 * Wraps the label storage of a C1ScheduleStorage for the web schedule control and exposes its
 * data-binding settings and labels to the designer. Data settings are kept in a private StateBag
 * and forwarded to the underlying LabelStorage. DataMember is forwarded only once a DataSourceID
 * has been set on this instance. The bag is created lazily and follows the ASP.NET IStateManager
 * cycle: TrackViewState switches on change tracking, SaveViewState packs the bag's state into a
 * one-element array, and LoadViewState restores from that same shape.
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
using C1.C1Schedule;
using C1.Web.C1Schedule.Common;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class WebLabelStorage : IWebScheduleDesignSupport, IStateManager
    {
        private C1WebSchedule parentControl;
        internal C1ScheduleStorage winStorage;
        private WebLabelStorageMappings _WebLabelStorageMappings;
        private StateBag viewState;
        private bool isTrackingViewState;
        /// <summary>
        /// Per-instance flag, not kept in view state, that turns true on the first DataSourceID
        /// assignment and gates the forwarding of DataMember.
        /// </summary>
        private bool IsDataSourceSetted;

        public WebLabelStorage(C1WebSchedule parentControl, C1ScheduleStorage winStorage)
        {
            this.parentControl = parentControl;
            this.winStorage = winStorage;
            // Ties the underlying label storage to the web control before any data settings
            // arrive.
            this.winStorage.LabelStorage.OwnerControl = parentControl;
        }
        [NotifyParentProperty(true)]
        [Description("Mappings.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Bindable(false)]
        [Category("Data")]
        public WebLabelStorageMappings Mappings
        {
            get
            {
                if (_WebLabelStorageMappings == null)
                {
                    // Created once and cached; the mappings object receives this storage as its
                    // parent.
                    _WebLabelStorageMappings = new WebLabelStorageMappings(this);
                }
                return _WebLabelStorageMappings;
            }
        }
        [Category("Data")]
        [DefaultValue("")]
        [Description("Data source ID.")]
        [Bindable(false)]
        [Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataSourceIDEditor), typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        public string DataSourceID
        {
            get
            {
                object obj = this.ViewState["DataSourceID"];
                return obj != null ? (string)obj : "";
            }
            set
            {
                this.ViewState["DataSourceID"] = value;
                this.winStorage.LabelStorage.DataSourceID = value;
                // On the first assignment, any DataMember set earlier is pushed now. For example,
                // DataMember "Labels" followed by DataSourceID "src1" leaves LabelStorage with
                // both. Later assignments skip this step because DataMember is by then forwarded
                // directly.
                if (!this.IsDataSourceSetted)
                {
                    this.winStorage.LabelStorage.DataMember = this.DataMember;
                }
                this.IsDataSourceSetted = true;
            }
        }
        [Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataMemberEditor), typeof(UITypeEditor))]
        [Description("Data member.")]
        [Category("Data")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Bindable(false)]
        public string DataMember
        {
            get
            {
                object obj = this.ViewState["DataMember"];
                return obj != null ? (string)obj : "";
            }
            set
            {
                this.ViewState["DataMember"] = value;
                // Before any DataSourceID assignment, the value sits only in ViewState and waits
                // for the DataSourceID setter to copy it.
                if (this.IsDataSourceSetted)
                {
                    this.winStorage.LabelStorage.DataMember = value;
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets a LabelCollection object that contains Labels related information.")]
        [Browsable(false)]
        public LabelCollection Labels
        {
            get
            {
                // Read straight from the underlying storage on each access; the property is hidden
                // from the designer and not serialized.
                return this.winStorage.LabelStorage.Labels;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal StateBag ViewState
        {
            get
            {
                if (this.viewState == null)
                {
                    // Passing false makes the bag case-sensitive. If tracking began before the bag
                    // existed, it starts tracking at once, so later changes are marked dirty and
                    // saved.
                    this.viewState = new StateBag(false);
                    if (this.isTrackingViewState)
                    {
                        ((IStateManager)this.viewState).TrackViewState();
                    }
                }
                return this.viewState;
            }
        }
        private bool IsTrackingViewState
        {
            get
            {
                return this.isTrackingViewState;
            }
        }

        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return this.isTrackingViewState;
            }
        }
        void IStateManager.TrackViewState()
        {
            try
            {
                // The flag is set even when no bag exists yet, so the ViewState getter can start
                // tracking as soon as it creates one.
                this.isTrackingViewState = true;
                if (this.viewState != null)
                {
                    ((IStateManager)this.viewState).TrackViewState();
                }
            }
            catch (Exception exception)
            {
            }
        }
        object IStateManager.SaveViewState()
        {
            try
            {
                // Slot 0 stays null when no bag was ever created, and LoadViewState treats a null
                // slot as nothing to load.
                object[] args = new object[1];
                if (this.viewState != null)
                {
                    args[0] = ((IStateManager)this.viewState).SaveViewState();
                }
                return args;
            }
            catch (Exception exception)
            {
                // Any exception yields the same one-element shape as an empty save.
                return new object[1];
            }
        }
        void IStateManager.LoadViewState(object state)
        {
            try
            {
                if (state != null)
                {
                    // A state that is not an object[] throws inside the try and is dropped.
                    // Loading goes through the ViewState property, so the bag is created here if
                    // needed.
                    object[] args = (object[])state;
                    int len = args.Length;
                    if (len > 0 && args[0] != null)
                    {
                        ((IStateManager)this.ViewState).LoadViewState(args[0]);
                    }
                }
            }
            catch (Exception exception)
            {
            }
        }
        public override string ToString()
        {
            // Empty text for the expandable designer node, as in the mappings object.
            return "";
        }

        public C1WebSchedule GetParentSchedule()
        {
            return this.parentControl;
        }
    }
}
