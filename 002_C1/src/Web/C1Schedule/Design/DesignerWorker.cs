/*
 * Helps a web control designer work with the page being edited. Through the designer host it
 * reaches the page's root designer, where it merges script blocks into one client script item or
 * lists the page's client scripts. Through late-bound calls on IDE services found via the service
 * provider, it reads the active document's path or moves the HTML editor to a given function.
 * Every step that finds no service, designer or object returns null or an empty result, or just
 * stops.
 */
using System;
using System.Web.UI.Design;
using System.Web.UI;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace C1.Web.C1Schedule.Design
{
    /// <summary>
    /// DesignerWorker component.
    /// </summary>
    internal class DesignerWorker 
    {
        #region Static fields
        /// <summary>
        /// CLSID used only to look up the design-time environment type in GetActiveDocumentPath.
        /// </summary>
        private static readonly Guid DesignTimeEnvironmentCLSID = new Guid("{04A72314-32E9-48E2-9B87-A63603454F3E}");
        #endregion
        #region Private fields
        private System.Web.UI.Design.ControlDesigner designer;
        #endregion
        #region Constructors
        protected internal DesignerWorker(System.Web.UI.Design.ControlDesigner designer)
        {
            this.designer = designer;
        }        
        #endregion
        #region Methods

        /// <summary>
        /// Merges the new block into the page's single client script item with id "VelteNorScript",
        /// creating that item if it is missing; nothing happens when no root designer can be
        /// reached.
        /// </summary>
        internal void AddScriptBlockToDocument(String block)
        {
            WebFormsRootDesigner RootDesigner = GetRootDesigner();
            if (RootDesigner != null)
            {
                ClientScriptItemCollection col = RootDesigner.GetClientScriptsInDocument();
                ClientScriptItem item = null;

                if (col != null)
                {
                    foreach (ClientScriptItem currItem in col)
                    {
                        if (currItem.Id == "VelteNorScript")
                        {
                            item = currItem;
                            break;
                        }
                    }
                }

                string newBlock = "";

                if (item != null)
                {
                    // Strips the comment wrapper that this method added earlier, so the old
                    // content can be wrapped again together with the new block.
                    if (item.Text != null)
                        newBlock = item.Text.Replace("\n<!--\n", "").Replace("// -->\n", "");

                    // The old item is removed and its content moves into the new one, so blocks
                    // build up in one item instead of one item per call.
                    RootDesigner.RemoveClientScriptFromDocument("VelteNorScript");
                }

                // For example, existing text "\n<!--\nA// -->\n" plus block "B" becomes
                // "\n<!--\nAB// -->\n"; with no existing item, newBlock stays empty.
                string text = "\n<!--\n" + newBlock + block + "// -->\n";
                RootDesigner.AddClientScriptToDocument(new ClientScriptItem(text, string.Empty, string.Empty, "text/javascript", "VelteNorScript"));
            }
        }

        /// <summary>
        /// Resolves the COM type registered under the CLSID, asks the provider for that service,
        /// then reads ActiveDocument and its Path by reflection; it returns string.Empty if any
        /// step yields null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal static string GetActiveDocumentPath(IServiceProvider provider)
        {

            BindingFlags getPropFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;

            Type type = Type.GetTypeFromCLSID(DesignTimeEnvironmentCLSID, false);

            if (type != null)
            {
                object obj = provider.GetService(type);
                if (obj != null)
                {
                    object env = type.InvokeMember("ActiveDocument", getPropFlags, null, obj, new object[] { });
                    if (env != null)
                    {
                        object path = env.GetType().InvokeMember("Path", getPropFlags, null, env, new object[] { });
                        // The as cast returns null, not an empty string, when Path is not a
                        // string.
                        return path as string;
                    }
                }
            } 

            return string.Empty;
        }

        /// <summary>
        /// Returns null for a null designer; the manager argument is not read.
        /// </summary>
        internal static DesignerWorker GetDesignerWorker(System.Web.UI.Design.ControlDesigner designer,
        System.Web.UI.Design.WebFormsReferenceManager manager)
        {
            if (designer != null)
                return new DesignerWorker(designer);
            else
                return null;

        }

        /// <summary>
        /// Follows component, site, IDesignerHost, root component and its designer; returns null if
        /// any link is missing or the root designer is not a WebFormsRootDesigner.
        /// </summary>
        private WebFormsRootDesigner GetRootDesigner()
        {
            if ((designer != null) && (designer.Component != null) && (designer.Component.Site != null))
            {
                IDesignerHost iDesignerHost = designer.Component.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (iDesignerHost != null) 
                    if (iDesignerHost.RootComponent != null) 
                        return iDesignerHost.GetDesigner(iDesignerHost.RootComponent) as WebFormsRootDesigner;
            }

            return null;
        }

        /// <summary>
        /// Loads the envdte assembly and walks the IDE's DTE service by reflection: active
        /// document, its window, the HTML window object, a switch to the source tab, then a text
        /// search in the document's selection. Each step runs only when the object from the
        /// previous step is non-null.
        /// </summary>
        internal static void SwitchToHtmlViewAndSelectFunction(IServiceProvider provider, string function, string comment)
        {
            BindingFlags getPropFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            BindingFlags invokeMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            System.Reflection.Assembly _assembly = System.Reflection.Assembly.Load("envdte");

            if (_assembly != null)
            {
                object obj = provider.GetService(_assembly.GetType("EnvDTE.DTE"));
                if (obj != null)
                {
                    //Retrieving the current document object
                    Type _typeDty = _assembly.GetType("EnvDTE.DTE");
                    object _activeDocObj = null;
                    if (_typeDty != null)
                    {
                        _activeDocObj = _typeDty.InvokeMember("ActiveDocument", getPropFlags, null, obj, new object[] { });
                    }

                    if (_activeDocObj != null)
                    {
                        //First retrieving the window object of the document
                        _typeDty = _assembly.GetType("EnvDTE.Document");
                        object _activeWindow = null;
                        if (_typeDty != null)
                        {
                            _activeWindow = _typeDty.InvokeMember("ActiveWindow", getPropFlags, null, _activeDocObj, new object[] { });
                        }

                        if (_activeWindow != null)
                        {
                            //Retrieving HTMLWindow object from the active window object
                            _typeDty = _assembly.GetType("EnvDTE.Window");
                            object _winObject = null;

                            if (_typeDty != null)
                            {
                                _winObject = _typeDty.InvokeMember("Object", getPropFlags, null, _activeWindow, new object[] { });
                            }

                            if (_winObject != null)
                            {
                                // Traversing ActiveDocument document to find and set cursor on the function which contains the script
                                _typeDty = _assembly.GetType("EnvDTE.vsHTMLTabs");

                                Enum _vsHTMLTabsObjEnumSource = null;
                                if (_typeDty != null)
                                {
                                    // Creating an instance of the enum type gives its zero value;
                                    // it serves only as a check that the type is usable, and the
                                    // value actually set is parsed on the next line.
                                    _vsHTMLTabsObjEnumSource = _assembly.CreateInstance("EnvDTE.vsHTMLTabs", false) as Enum;
                                }

                                //Setting EnvDTE.vsHTMLTabsSource on the HTML window
                                if (_vsHTMLTabsObjEnumSource != null)
                                {
                                    object _objSource = Enum.Parse(_typeDty, "vsHTMLTabsSource", false);
                                    _typeDty = _assembly.GetType("EnvDTE.HTMLWindow");
                                    if (_typeDty != null)
                                    {
                                        // Sets the HTML window's CurrentTab to the source tab, so
                                        // the text search below works on the markup.
                                        _typeDty.GetProperty("CurrentTab").SetValue(_winObject, _objSource, null);
                                    }
                                    _typeDty = _assembly.GetType("EnvDTE.Document");
                                    object _oTextDocument = _typeDty.GetProperty("Selection").GetValue(_activeDocObj, null);
                                    if (_oTextDocument != null)
                                    {
                                        _typeDty = _assembly.GetType("EnvDTE.TextSelection");
                                        if (_typeDty != null)
                                        {
                                            object _objFunction;
                                            _typeDty.InvokeMember("MoveToLineAndOffset", System.Reflection.BindingFlags.InvokeMethod, null, _oTextDocument, new object[] { 1, 1, false });
                                            _typeDty.InvokeMember("FindText", System.Reflection.BindingFlags.InvokeMethod, null, _oTextDocument, new object[] { function, 0 });
                                            _typeDty.InvokeMember("Collapse", System.Reflection.BindingFlags.InvokeMethod, null, _oTextDocument, new object[] { });
                                            _typeDty.InvokeMember("FindText", System.Reflection.BindingFlags.InvokeMethod, null, _oTextDocument, new object[] { comment, 0 });

                                            // The HTML window's Parent is activated, so the editor
                                            // that now holds the selection gets the focus.
                                            _objFunction = _assembly.GetType("EnvDTE.HTMLWindow").InvokeMember("Parent", getPropFlags, null, _winObject, new object[] { });
                                            _typeDty = _assembly.GetType("EnvDTE.Window");
                                            if (_objFunction != null)
                                            {
                                                _typeDty.InvokeMember("Activate", invokeMethod, null, _objFunction, new object[] { });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no root designer can be reached; otherwise builds nodes from all
        /// client script items in the page.
        /// </summary>
        internal ScriptNodeCollection GetScriptNodes()
        {
            WebFormsRootDesigner RootDesigner = GetRootDesigner();

            if (RootDesigner == null) return null;

            ClientScriptItemCollection col = RootDesigner.GetClientScriptsInDocument();
            return ScriptNodeCollection.CreateScriptNodeCollectionFromClientScriptItemCollection(col, RootDesigner);
        }

        #endregion
    }
}
