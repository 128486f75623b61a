/*
 * Design-time helper that, for a given web control, finds data source controls on the control's
 * page and asks their designers for dialogs, view names and field schemas. The overloads taking an
 * ID resolve it with Page.FindControl and delegate to the overloads taking a control. Each control
 * overload follows the same chain: the component's site, its IDesignerHost, the control's
 * designer, then that designer used as a DataSourceDesigner or, failing that, the data source
 * designer behind a data-bound designer's view found by GetDesignerDataSourceView. A missing site,
 * host or designer yields an empty array or opens no dialog, and the ID and member lists come back
 * sorted.
 */
using System;
using System.Collections.Generic;
using C1.Web.C1Input.C1Common.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.Design;
using System.Web.UI;

namespace C1.Web.C1Schedule.Design.DataSourceEditor
{
    /// <summary>
    /// Internal class for manadgment a data sources.
    /// </summary>
    internal class DataSourceReaderHelper
    {
        /// <summary>
        /// The control whose Page is searched for data sources and whose designer hosts the
        /// create-data-source dialog.
        /// </summary>
        private System.Web.UI.Control _WebControl2;

        /// <summary>
        /// Initializes a new instance of the <b>DataSourceReaderHelper</b>.
        /// </summary>
        /// <param name="c">A Web contol.</param>
        internal DataSourceReaderHelper(System.Web.UI.Control c)
        {
            _WebControl2 = c;
        }

        /// <summary>
        /// Show create and configure data source dialog.
        /// </summary>
        /// <returns>Selected source ID.</returns>
        internal string ShowCreateAndConfigureDataSourceDialog()
        {
            // When no designer is found for the control, the dialog is skipped and an empty string
            // is returned.
            ControlDesigner designer = C1DesignerWorker.FindControlDesigner(_WebControl2);
            string dataSourceId = "";
            if (designer != null)
            {
                // IDataSource is the type of source the dialog may create, and true asks it to
                // configure the new source too; the return value is ignored and whatever ID the
                // out parameter receives is returned.
                BaseDataBoundControlDesigner.ShowCreateDataSourceDialog(designer, typeof(IDataSource), true, out dataSourceId);
            }
            return dataSourceId;
        }

        /// <summary>
        /// Show configure dialog.
        /// </summary>
        /// <param name="dataSourceControl">Source control.</param>
        internal void ShowConfigureDialog(System.Web.UI.Control dataSourceControl)
        {
            if (dataSourceControl != null)
            {
                IComponent comp = dataSourceControl as IComponent;
                if (comp != null)
                {
                    ISite site = comp.Site;
                    if (site != null)
                    {
                        // The host is taken from the component's site, so a control without a site
                        // or without a designer host stops here with no dialog.
                        IDesignerHost host = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                        if (host != null)
                        {
                            System.ComponentModel.Design.IDesigner designer = host.GetDesigner(comp);
                            IDataSourceDesigner dataSourceControlDesigner = null;
                            // The control's own designer is used when it is a data source
                            // designer; for a data-bound control the fallback below takes the data
                            // source designer from the control's designer view.
                            dataSourceControlDesigner = designer as DataSourceDesigner;

                            if (dataSourceControlDesigner == null)
                            {
                                DesignerDataSourceView view = this.GetDesignerDataSourceView(designer);
                                if (view != null)
                                {
                                    dataSourceControlDesigner = view.DataSourceDesigner;
                                }
                            }

                            if (dataSourceControlDesigner != null)
                            {
                                // The dialog opens only when the designer reports it can
                                // configure; otherwise the method returns without action.
                                if (!dataSourceControlDesigner.CanConfigure)
                                {
                                    return;
                                }
                                dataSourceControlDesigner.Configure();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Show configure dialog.
        /// </summary>
        /// <param name="sDataSourceId">Source id.</param>
        internal void ShowConfigureDialog(string sDataSourceId)
        {
            // An ID that matches no control gives null, and the control overload then does
            // nothing.
            System.Web.UI.Control dataSourceControl = this._WebControl2.Page.FindControl(sDataSourceId);
            ShowConfigureDialog(dataSourceControl);
        }

        /// <summary>
        /// Gets the collection of available data sources IDs.
        /// </summary>
        /// <returns>Array of IDs.</returns>
        internal string[] GetAvailableDataSourcesIds()
        {
            List<string> list = new List<string>();
            // The search starts at the page's top-level controls and descends only into
            // UserControl children, so data sources nested inside other containers are not
            // collected.
            ControlCollection c = this._WebControl2.Page.Controls;
            FillAvailableDataSourcesIdsList(ref list, c);
            string[] res = list.ToArray();
            // Comparer.Default compares the strings using the current culture.
            Array.Sort(res, System.Collections.Comparer.Default);
            return res;
        }

        /// <summary>
        /// Gets the collection of available source members.
        /// </summary>
        /// <param name="dataSourceControl">Source control.</param>
        /// <returns>Array of members.</returns>
        internal string[] GetAvailableMembers(System.Web.UI.Control dataSourceControl)
        {
            string[] members = null;

            if (dataSourceControl != null)
            {
                IComponent comp = dataSourceControl as IComponent;
                if (comp != null)
                {
                    ISite site = comp.Site;
                    if (site != null)
                    {
                        IDesignerHost host = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                        if (host != null)
                        {
                            System.ComponentModel.Design.IDesigner designer = host.GetDesigner(comp);
                            IDataSourceDesigner dataSourceControlDesigner = null;
                            dataSourceControlDesigner = designer as DataSourceDesigner;
                            if (dataSourceControlDesigner == null)
                            {
                                DesignerDataSourceView view = this.GetDesignerDataSourceView(designer);
                                if (view != null)
                                {
                                    dataSourceControlDesigner = view.DataSourceDesigner;
                                }
                            }
                            if (dataSourceControlDesigner != null)
                            {
                                // View names are copied into a new array so the sort below does
                                // not reorder the array owned by the designer.
                                string[] names = dataSourceControlDesigner.GetViewNames();
                                if (names != null)
                                {
                                    members = new string[names.Length];
                                    names.CopyTo(members, 0);
                                }
                            }

                            // When no view names were obtained, the designer is tried as an
                            // IDataSourceProvider, and the data members of its selected data
                            // source are listed through DesignTimeData.
                            if (members == null)
                            {
                                if (designer != null)
                                {
                                    IDataSourceProvider prov = designer as IDataSourceProvider;
                                    object source = null;
                                    if (prov != null)
                                    {
                                        source = prov.GetSelectedDataSource();
                                    }
                                    if (source != null)
                                    {
                                        members = DesignTimeData.GetDataMembers(source);
                                    }
                                }

                            }

                        }
                    }
                }
            }
            // Null becomes an empty array, so callers always get an array and the sort never
            // receives null.
            if (members == null)
            {
                members = new string[] { };
            }

            Array.Sort(members, System.Collections.Comparer.Default);
            return members;
        }

        /// <summary>
        /// Gets the collection of available source members.
        /// </summary>
        /// <param name="sDataSourceId">Source id.</param>
        /// <returns>Array of members.</returns>
        internal string[] GetAvailableMembers(string sDataSourceId)
        {
            // A null ID is passed to FindControl as an empty string.
            if (sDataSourceId == null) sDataSourceId = "";
            System.Web.UI.Control dataSourceControl = this._WebControl2.Page.FindControl(sDataSourceId);
            return GetAvailableMembers(dataSourceControl);
        }

        /// <summary>
        /// Gets the collection of available source members.
        /// </summary>
        /// <param name="dataSourceControl">Source control.</param>
        /// <param name="aViewName">Source view name.</param>
        /// <returns>Array of schemas.</returns>
        internal IDataSourceFieldSchema[] GetAvailableFields(System.Web.UI.Control dataSourceControl, string aViewName)
        {

            // A null view name is passed to GetView as an empty string.
            if (aViewName == null) aViewName = "";
            IDataSourceFieldSchema[] fields = null;

            if (dataSourceControl != null)
            {
                IComponent comp = dataSourceControl as IComponent;
                if (comp != null)
                {
                    ISite site = comp.Site;
                    if (site != null)
                    {
                        IDesignerHost host = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                        if (host != null)
                        {
                            System.ComponentModel.Design.IDesigner designer = host.GetDesigner(comp);
                            IDataSourceDesigner dataSourceControlDesigner = null;
                            dataSourceControlDesigner = designer as DataSourceDesigner;
                            if (dataSourceControlDesigner == null)
                            {
                                DesignerDataSourceView view = this.GetDesignerDataSourceView(designer);
                                if (view != null)
                                {
                                    dataSourceControlDesigner = view.DataSourceDesigner;
                                }
                            }

                            if (dataSourceControlDesigner != null)
                            {
                                // Fields come from the schema of the named view; a missing view or
                                // schema leaves fields null, and the schema array is copied into a
                                // new one.
                                DesignerDataSourceView dsView = dataSourceControlDesigner.GetView(aViewName);
                                if (dsView != null)
                                {
                                    if (dsView.Schema != null)
                                    {
                                        IDataSourceFieldSchema[] schemas = dsView.Schema.GetFields();
                                        if (schemas != null)
                                        {
                                            fields = new IDataSourceFieldSchema[schemas.Length];
                                            schemas.CopyTo(fields, 0);
                                        }
                                    }
                                }
                            }


                            if (fields == null)
                            {
                                if (designer != null)
                                {
                                    IDataSourceProvider prov = designer as IDataSourceProvider;
                                    object source = null;
                                    if (prov != null)
                                    {
                                        source = prov.GetSelectedDataSource();
                                    }
                                }

                            }
                        }
                    }
                }
            }
            // With no schema found, an empty array is returned rather than null.
            if (fields == null)
            {
                fields = new IDataSourceFieldSchema[] { };
            }
            return fields;
        }

        /// <summary>
        /// Gets the collection of available source members.
        /// </summary>
        /// <param name="sDataSourceId">Source id.</param>
        /// <param name="aViewName">Source view name.</param>
        /// <returns>Array of schemas.</returns>
        internal IDataSourceFieldSchema[] GetAvailableFields(string sDataSourceId, string aViewName)
        {
            if (sDataSourceId == null) sDataSourceId = "";
            System.Web.UI.Control dataSourceControl = this._WebControl2.Page.FindControl(sDataSourceId);
            return GetAvailableFields(dataSourceControl, aViewName);
        }

        /// <summary>
        /// Tests the designer against three data-bound designer types in this order and returns its
        /// DesignerView cast to DesignerDataSourceView; any other designer, or null, gives null.
        /// </summary>
        private DesignerDataSourceView GetDesignerDataSourceView(System.ComponentModel.Design.IDesigner dataBoundControlDesigner)
        {
            DataBoundControlDesigner d1 = dataBoundControlDesigner as DataBoundControlDesigner;
            if (d1 != null)
            {
                return (DesignerDataSourceView)d1.DesignerView;
            }
            else
            {
                BaseDataListDesigner d2 = dataBoundControlDesigner as BaseDataListDesigner;
                if (d2 != null)
                {
                    return (DesignerDataSourceView)d2.DesignerView;
                }
                else
                {
                    RepeaterDesigner d3 = dataBoundControlDesigner as RepeaterDesigner;
                    if (d3 != null)
                    {
                        return (DesignerDataSourceView)d3.DesignerView;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        private void FillAvailableDataSourcesIdsList(ref List<string> list, ControlCollection controls)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                // The two checks are independent: a data source adds its ID, and a user control is
                // searched recursively, so the one list object collects IDs from all levels
                // visited.
                if (controls[i] is DataSourceControl)
                {
                    list.Add(((System.Web.UI.Control)controls[i]).ID);
                }
                if (controls[i] is UserControl)
                {
                    FillAvailableDataSourcesIdsList(ref list, controls[i].Controls);
                }
            }
        }

    }
}
