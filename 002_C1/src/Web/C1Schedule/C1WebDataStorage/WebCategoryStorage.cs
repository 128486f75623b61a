/*
 * Wraps the category part of a schedule storage object for a web schedule control, exposing its
 * categories and keeping the data-binding settings in a private StateBag. DataSourceID and
 * DataMember are saved in that view state and also pushed to the wrapped category storage.
 * DataMember reaches the wrapped storage only after DataSourceID has been assigned at least once;
 * at that first assignment the DataMember already held in view state is copied over. The
 * IStateManager members let the owning control track, save and restore the StateBag, which travels
 * as the first element of an object array. Mappings is created on first read and then reused.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Security.Permissions;
using C1.Web.C1Schedule.Common;

namespace C1.Web.C1Schedule.C1WebDataStorage
{
    /// <summary>
    /// Category storage.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class WebCategoryStorage : IWebScheduleDesignSupport, IStateManager
    {
        /// <summary>
        /// Parent control.
        /// </summary>
        private C1WebSchedule parentControl;
        /// <summary>
        /// Wrapped storage: its CategoryStorage receives the data source settings and supplies the
        /// Categories collection.
        /// </summary>
        internal C1.C1Schedule.C1ScheduleStorage winStorage;
        private WebCategoryStorageMappings _WebCategoryStorageMappings = null;
        private StateBag viewState;
        private bool isTrackingViewState;
        /// <summary>
        /// Set to true by the first DataSourceID assignment and never reset; the DataMember setter
        /// forwards its value to the wrapped storage only while this is true.
        /// </summary>
        private bool IsDataSourceSetted = false;

        internal WebCategoryStorage(C1WebSchedule parentControl, C1.C1Schedule.C1ScheduleStorage winStorage)
        {
            this.parentControl = parentControl;
            this.winStorage = winStorage;
            // Gives the wrapped category storage the web control as its owner before any other
            // member is used.
            this.winStorage.CategoryStorage.OwnerControl = parentControl;
        }

        /// <summary>
        /// Gets the collection of available Mappings.
        /// </summary>
        [Bindable(false)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Category("Data")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Description("Mappings.")]
        public WebCategoryStorageMappings Mappings
        {
            get
            {
                // Built on the first read with this instance as its owner; every later read
                // returns the same object.
                if (_WebCategoryStorageMappings == null)
                {
                    _WebCategoryStorageMappings = new WebCategoryStorageMappings(this);
                }
                return _WebCategoryStorageMappings;
            }
        }

        #region Bind datasource

        /// <summary>
        /// Gets a or sets value indicating the data source ID.
        /// </summary>
        [Category("Data")]
        [Bindable(false)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataSourceIDEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Data source ID.")]
        public string DataSourceID
        {
            get
            {

                // A key that was never set reads as an empty string, matching the DefaultValue of
                // "".
                object obj = this.ViewState["DataSourceID"];
                if (obj != null)
                {
                    return (string)obj;
                }
                return "";
            }
            set
            {
                this.ViewState["DataSourceID"] = value;
                winStorage.CategoryStorage.DataSourceID = value;
                // On the first assignment only, a DataMember stored earlier in view state is
                // copied to the wrapped storage. Example: DataMember = "Cats", then DataSourceID =
                // "ds1" gives the wrapped storage DataSourceID "ds1" and DataMember "Cats". Later
                // assignments skip this copy because the DataMember setter already forwards
                // directly.
                if (!IsDataSourceSetted)
                {
                    winStorage.CategoryStorage.DataMember = DataMember;
                }
                IsDataSourceSetted = true;
            }
        }

        /// <summary>
        /// Gets a or sets value indicating the data member.
        /// </summary>
        [Category("Data")]
        [Bindable(false)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor(typeof(C1.Web.C1Schedule.Design.Editors.C1DataMemberEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Data member.")]
        public string DataMember
        {
            get
            {
                object obj = this.ViewState["DataMember"];
                if (obj != null)
                {
                    return (string)obj;
                }
                return "";
            }
            set
            {
                this.ViewState["DataMember"] = value;
                // Before any DataSourceID assignment the value stays only in view state; the
                // DataSourceID setter copies it over later.
                if (IsDataSourceSetted)
                {
                    winStorage.CategoryStorage.DataMember = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets a CategoryCollection object that contains Category related information.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets a CategoryCollection object that contains Category related information.")]
        public C1.C1Schedule.CategoryCollection Categories
        {
            get
            {
                return winStorage.CategoryStorage.Categories;
            }
        }



        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal StateBag ViewState
        {
            get
            {
                // Created on demand with case-sensitive keys (ignoreCase false). If tracking has
                // already started, the new bag starts tracking at once, so values set afterwards
                // are marked dirty and included when state is saved.
                if (this.viewState == null)
                {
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
                return isTrackingViewState;
            }
        }

        void IStateManager.TrackViewState()
        {
            try
            {
                // The flag is recorded even when no bag exists yet, so that the ViewState getter
                // can start tracking when it creates one. Any exception is swallowed.
                this.isTrackingViewState = true;
                if (this.viewState != null)
                {
                    ((IStateManager)this.viewState).TrackViewState();
                }
            }
            catch (Exception)
            {
            }
        }

        object IStateManager.SaveViewState()
        {
            try
            {
                // The first element stays null when no bag was ever created. If saving throws, an
                // array holding only null is returned instead.
                object[] state = new object[1];
                // having object[] allows us to keep adding new elements later keeping compatible
                if (this.viewState != null)
                {
                    state[0] = ((IStateManager)this.viewState).SaveViewState();

                }
                return state;
            }
            catch (Exception)
            {
                return new object[1];
            }
        }

        void IStateManager.LoadViewState(object state)
        {
            try
            {
                // Null state, an empty array or a null first element leaves the bag unchanged. The
                // ViewState property is used here instead of the field so that a bag is created if
                // needed; an exception, such as state that is not an object array, is swallowed.
                if (state != null)
                {
                    // since we use only 1 element write 1 set, but make code ready for change...
                    object[] stateArr = (object[])state;
                    int nSize = stateArr.Length;
                    if (nSize > 0 && stateArr[0] != null)
                    {
                        ((IStateManager)this.ViewState).LoadViewState(stateArr[0]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public override string ToString()
        {
            // Returns an empty string instead of the type name.
            return "";
        }

        /// <summary>
        /// Provides access to the parent control.
        /// </summary>
        /// <returns>Parent control.</returns>
        public C1WebSchedule GetParentSchedule()
        {
            return this.parentControl;
        }


    }
}
