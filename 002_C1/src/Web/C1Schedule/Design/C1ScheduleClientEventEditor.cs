/*
 * Provides design-time editing for a schedule control's client-side event properties and for its
 * auto-format presets. When a client event property is edited, ClientEventPropertyEditor scans the
 * page's inline JavaScript blocks for declared function names and shows them in a drop-down list,
 * with an extra first entry for creating a new handler. The chosen name becomes the property
 * value. Choosing the new-handler entry builds a unique name, appends a function stub to the
 * document and registers a DesignerHostListener; on the first component change it hears, the
 * listener calls the editor's SwitchToHtmlView and then detaches. C1WebScheduleDesignerAutoFormat
 * copies its own style and theme onto a schedule control and asks the control's designer to
 * refresh its HTML.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using C1.Web.C1Schedule.Common;
using System.Web.UI;
using System.Drawing;

namespace C1.Web.C1Schedule.Design
{
	/// <summary>
	/// Represents the Editor for ClientEvents property
	/// </summary>
    [CLSCompliant(false)]
	internal class ClientEventPropertyEditor : UITypeEditor
	{
        /// <summary>
        /// Context and provider are kept from the latest EditValue call so that SwitchToHtmlView
        /// can reach the design services after the drop-down has closed.
        /// </summary>
        private ITypeDescriptorContext context;
        /// <summary>
        /// Holds the listener created for a newly added handler; SwitchToHtmlView clears it again.
        /// </summary>
        private DesignerHostListener designerHostListener;
        private IWindowsFormsEditorService edSvc;
        /// <summary>
        /// Name of the handler created by the latest EditValue; SwitchToHtmlView passes it on so
        /// that function can be selected.
        /// </summary>
        string selectedFunctionName;
        ListBox lbFunctionNames;
        private IServiceProvider provider = null;
        /// <summary>
        /// Body text of the last generated stub, passed to SwitchToHtmlView together with the
        /// function name.
        /// </summary>
        string comment = "";
        ToolTip tt;

        /// <summary>
        /// ID taken from the designer, used as the prefix of generated handler names.
        /// </summary>
        string _ControlID;

        /// <summary>
        /// The list box and tooltip are created once per editor and reused by every EditValue call,
        /// which clears the items first.
        /// </summary>
        public ClientEventPropertyEditor() :
			base()
		{
            this.comment = "// Put you code here.";
            lbFunctionNames = new ListBox();
            lbFunctionNames.BorderStyle = BorderStyle.None;
            this.tt = new ToolTip();
		}

        //EditValue is called to edit the value of this object
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            this.provider = provider;
            this.context = context;
            DesignerWorker designerWorker = null;
            IDesignerHost host = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;

            // The cast requires the edited instance's designer to be a C1WebScheduleDesigner; when
            // no designer worker is found for it, the property value is returned unchanged.
            C1WebScheduleDesigner designer =
                (C1WebScheduleDesigner)host.GetDesigner((IComponent)context.Instance);
            designerWorker = DesignerWorker.GetDesignerWorker(designer, null);
            if (designerWorker == null)
            {
                return value;
            }
            else
            {
                this._ControlID = designer.ID;
            }

            IC1GetClientSideEvents currentComponent = null;

            // Sorting is turned off while names are collected, so they are added in document
            // order.
            this.lbFunctionNames.Items.Clear();
            lbFunctionNames.Sorted = false;
            ScriptNodeCollection scripts = designerWorker.GetScriptNodes();
            ScriptNode firstValidScNode = null;

            if (scripts == null)
            {
                return value;
            }

            for (int i = 0; i < scripts.Count; i++)
            {
                ScriptNode node = scripts[i];

                // Import nodes are skipped; only blocks whose type is text/javascript or whose
                // language is javascript are scanned, and both checks ignore case.
                if (node.IsImportNode)
                    continue;

                if (0 == string.Compare(node.Type, "text/javascript", true) ||
                    0 == string.Compare(node.Language, "javascript", true))
                {
                    if (firstValidScNode == null)
                    {
                        firstValidScNode = node;
                    }

                    {
                        string script = node.Text;
                        string functionName = "";
                        int fPos = 0;
                        int lastPos = 0;
                        // Each occurrence of "function" is checked by the heuristics below, and
                        // the text between the keyword's end and the next "(" is taken as the
                        // name. Example: in "function onClick (e)", fPos is 0 and "(" is at 17, so
                        // Substring(8, 9) gives " onClick ", trimmed to "onClick".
                        while (true)
                        {
                            fPos = script.IndexOf("function", fPos);
                            if (fPos < 0)
                                break;

                            if (FindInCComment(script, fPos) ||
                                FindInSlashComment(script, fPos) ||
                                FindInQuotes(script, fPos) ||
                                FindInNestedFunction(script, fPos))
                            {
                                // Moving one position forward makes the next IndexOf find the
                                // following occurrence instead of the same one.
                                fPos += 1;
                                continue;
                            }

                            lastPos = script.IndexOf("(", fPos);
                            // With no "(" after the keyword, no further name can be read from this
                            // block, so scanning of the block ends.
                            if (lastPos < 0)
                                break;

                            functionName = script.Substring(fPos + 8, lastPos - fPos - 8).Trim();
                            {
                                // Anonymous functions such as "function (a)" yield an empty name
                                // and are not listed.
                                if (functionName != null && functionName.Length > 0)
                                {
                                    lbFunctionNames.Items.Add(functionName);
                                }
                            }
                            // Scanning resumes at the "(" so the same keyword is not found again.
                            fPos = lastPos;
                        }
                    }
                }
            }
            // Turning Sorted on sorts the collected names once; turning it off again keeps the
            // entry inserted at index 0 from being moved by sorting.
            lbFunctionNames.Sorted = true;
            lbFunctionNames.Sorted = false;
            lbFunctionNames.Items.Insert(0, "Add New Client Side Handler");
            lbFunctionNames.Click += new EventHandler(ListBox_Click);
            lbFunctionNames.MouseMove += new MouseEventHandler(ListBox_MouseMove);
            edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (edSvc == null)
            {
                return value;
            }

            // DropDownControl blocks until the drop-down closes, which a click on an item triggers
            // through ListBox_Click.
            edSvc.DropDownControl(lbFunctionNames);
            // An index of -1 means nothing was picked, so the value is kept; an index above 0 is
            // an existing function name and becomes the new value.
            if (lbFunctionNames.SelectedIndex == -1)
            {
                return value;
            }

            if (lbFunctionNames.SelectedIndex > 0)
            {
                return lbFunctionNames.SelectedItem;
            }

            // Index 0 means a new handler. Its name is ControlID_PropertyName, with a counter from
            // 1 appended while the name is already listed. Example: ID "S1" and property "OnX",
            // with "S1_OnX" present, give "S1_OnX1".
            selectedFunctionName = "";
            int i1 = 0;
            while (true)
            {
                selectedFunctionName = this._ControlID + "_" + context.PropertyDescriptor.Name;
                if (i1 > 0)
                {
                    selectedFunctionName = this._ControlID + "_" + context.PropertyDescriptor.Name + i1;
                }

                if (selectedFunctionName.Length == 0)
                    return "";

                if (!lbFunctionNames.Items.Contains(selectedFunctionName))
                    break;

                i1++;
            }

            // grap argument list
            string args = "";
            // The argument list comes from the first ClientSideEventArgumentsAttribute on the
            // property, and stays empty if there is none.
            foreach (Attribute attr in context.PropertyDescriptor.Attributes)
            {
                ClientSideEventArgumentsAttribute cseAttr = attr as ClientSideEventArgumentsAttribute;
                if (cseAttr != null)
                {
                    args = cseAttr.Arguments;
                    break;
                }
            }
            {
                string argsComment = "";
                // The whole stub body is one line starting with "//", so every example appended
                // below stays commented out. Which examples appear depends on whether the
                // arguments mention oEventArgs or oAppointment.
                argsComment = "// Put you code here. Quick Examples:";
                if (args.IndexOf("oEventArgs") != -1)
                {
                    argsComment += " oEventArgs.cancelEvent = true;";
                }
                if (args.IndexOf("oAppointment") != -1)
                {
                    argsComment += " alert(\"New appointment subject is \" + oAppointment.Subject);";
                }
                argsComment += " var jsDt = oWebSchedule.get_selectedDate();";

                argsComment += "// --see documentation for more examples";
                this.comment = argsComment;
                // Example: name "S1_OnX" with args "oEventArgs" gives "function
                // S1_OnX(oEventArgs){\n// Put you code here. Quick Examples: ...\n};\n".
                string scScript = "function " + selectedFunctionName + "(" + args + "){\n" + argsComment + "\n};\n";
                if (designerWorker != null)
                {
                    designerWorker.AddScriptBlockToDocument(scScript);
                }
                // The listener reacts to the next ComponentChanged event by calling
                // SwitchToHtmlView on this editor.
                this.designerHostListener = new DesignerHostListener(host, currentComponent, this);
                return selectedFunctionName;
            }
        }

        private bool FindInCComment(string text, int index)
        {
            int last1 = text.LastIndexOf("*/", index);
            int last2 = text.LastIndexOf("/*", index);
            return last1 < last2;
        }

        /// <summary>
        /// Treats the keyword as part of an expression when "new" appears after the last line break
        /// or semicolon before it, as in "var o = new function(){".
        /// </summary>
        private bool FindInNestedFunction(string text, int index)
        {
            int last1 = text.LastIndexOf("\n", index);
            int last2 = text.LastIndexOf(";", index);
            int last3 = text.LastIndexOf("new", index);
            int last4 = Math.Max(last1, last2);
            return (last4 < last3);
        }

        /// <summary>
        /// Treats the keyword as quoted when a double or single quote appears after the last line
        /// break or semicolon before it; quotes are not paired, so any earlier quote in the same
        /// statement counts.
        /// </summary>
        private bool FindInQuotes(string text, int index)
        {
            int last1 = text.LastIndexOf('"', index);
            int last2 = text.LastIndexOf("'", index);
            int last3 = text.LastIndexOf("\n", index);
            int last4 = text.LastIndexOf(";", index);
            int last5 = Math.Max(last3, last4);
            int last6 = Math.Max(last1, last2);
            return (last5 < last6);
        }

        /// <summary>
        /// Reports a line comment when "//" appears after the last line break before index.
        /// </summary>
        private bool FindInSlashComment(string text, int index)
        {
            int last1 = text.LastIndexOf("\n", index);
            int last2 = text.LastIndexOf("//", index);
            return last1 < last2;
        }

        /// <summary>
        /// Searches the context's container, or else the host's, for the component whose
        /// GetClientSideEvents() equals the edited instance, and returns that component's designer
        /// as C1WebScheduleDesigner, or null if none matches.
        /// </summary>
        private C1WebScheduleDesigner GetDesigner(ITypeDescriptorContext context,
            IDesignerHost host)
        {
            ComponentCollection components = null;
            if (context != null && context.Instance != null && context.PropertyDescriptor != null)
            {
                if (context.Container != null && context.Container.Components != null)
                {
                    components = context.Container.Components;
                }
                else if (host != null && host.Container != null && host.Container.Components != null)
                {
                    components = host.Container.Components;
                }
                if (components != null)
                {
                    object instance = context.Instance;
                    foreach (object obj in components)
                    {
                        IC1GetClientSideEvents iCNavigation = obj as IC1GetClientSideEvents;
                        if (iCNavigation != null && iCNavigation.GetClientSideEvents() != null &&
                            iCNavigation.GetClientSideEvents().Equals(instance) && host != null)
                        {
                            return host.GetDesigner((IComponent)obj) as C1WebScheduleDesigner;
                        }
                    }
                }
            }
            return null;
        }

		/// <summary>
		/// Returns an editing style of the UITypeEditor
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// DropDown is offered only when a property descriptor exists, since EditValue reads
			// context.PropertyDescriptor.
			if ((context != null) && (context.PropertyDescriptor != null))
			{
				return UITypeEditorEditStyle.DropDown;
			}
			return UITypeEditorEditStyle.None;
		}

        private void ListBox_Click(object sender, EventArgs e)
        {
             // Closing the drop-down lets DropDownControl in EditValue return, after which
             // SelectedIndex is read.
             edSvc.CloseDropDown();
        }

        private void ListBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip shows the full text of the item under the pointer, for names wider than
            // the list.
            int index = this.lbFunctionNames.IndexFromPoint(new Point(e.X, e.Y));
            if (index >= 0)
            {
                tt.SetToolTip(this.lbFunctionNames, this.lbFunctionNames.Items[index].ToString());
            }
        }

        /// <summary>
        /// Called once by DesignerHostListener; it hands the provider, the new function name and
        /// the stub comment to DesignerWorker, then drops the listener reference.
        /// </summary>
        internal void SwitchToHtmlView()
        {
            DesignerWorker.SwitchToHtmlViewAndSelectFunction(
                this.provider, this.selectedFunctionName, this.comment);
            this.designerHostListener = null;
        }

    }

    /// <summary>
    /// One-shot subscriber: it reacts to the first component change after a handler stub is added,
    /// then releases every reference it holds.
    /// </summary>
    internal class DesignerHostListener
    {

        private IC1GetClientSideEvents component;
        private ComponentChangedEventHandler componentChangedEventHandler;

        private ClientEventPropertyEditor editor;
        private IComponentChangeService m_changeService;
        private IDesignerHost m_host;

        public DesignerHostListener(IDesignerHost host, IC1GetClientSideEvents component, ClientEventPropertyEditor editor)
        {
            this.editor = editor;
            this.component = component;
            this.m_host = host;
            // Without a change service no handler is attached, so this listener never calls back
            // into the editor.
            this.m_changeService = host.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (this.m_changeService != null)
            {
                this.componentChangedEventHandler = new ComponentChangedEventHandler(this.OnComponentChanged);
                this.m_changeService.ComponentChanged += this.componentChangedEventHandler;
            }
        }


        private void OnComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            OnUserChange();
        }

        private void OnDesignerTransactionClosed(object sender, DesignerTransactionCloseEventArgs e)
        {
            OnUserChange();
        }

        private void OnUserChange()
        {
            // Unsubscribing before the callback keeps the listener from firing more than once; the
            // fields are nulled so the editor and host are no longer referenced.
            m_changeService.ComponentChanged -= this.componentChangedEventHandler;
            editor.SwitchToHtmlView();

            editor = null;
            component = null;
            componentChangedEventHandler = null;
            this.m_changeService = null;
            this.m_host = null;
        }
    }

    internal class C1WebScheduleDesignerAutoFormat : System.Web.UI.Design.DesignerAutoFormat
    {

        /// <summary>
        /// Created on the first read of ScheduleTheme, with a null argument.
        /// </summary>
        private C1WebScheduleTheme _C1WebScheduleTheme = null;
        // DesignerAutoFormat.Style throws NotImplementedException on Mono, so the format keeps its own.
        private System.Web.UI.WebControls.Style _style = new System.Web.UI.WebControls.Style();

        /// <summary>
        /// Hides the inherited Style so Apply reads the instance kept by this format.
        /// </summary>
        internal new System.Web.UI.WebControls.Style Style
        {
            get { return _style; }
        }

		#region Public members

        #region Properties

        internal C1.Web.C1Schedule.Common.C1WebScheduleTheme ScheduleTheme
        {
            get
            {
                if (this._C1WebScheduleTheme == null)
                {
                    this._C1WebScheduleTheme = new C1WebScheduleTheme(null);
                }
                return this._C1WebScheduleTheme;
            }
        }

        #endregion

        #region Methods

        public override void Apply(System.Web.UI.Control control)
        {
            Apply(control, false);
        }

        /// <summary>
        /// With applyOnlyColors true, the format's style and theme are copied over the control's
        /// current values; with false, both are reset first so that only the format's settings
        /// remain.
        /// </summary>
        internal void Apply(System.Web.UI.Control control, bool applyOnlyColors)
        {
            C1WebSchedule tmpControlImpl = control as C1WebSchedule;
            if (applyOnlyColors)
            {
                (tmpControlImpl).ControlStyle.CopyFrom(Style);
                (tmpControlImpl).ScheduleTheme.CopyFrom(ScheduleTheme);
            }
            else
            {
                // Width and Height are saved because WebControl stores them in ControlStyle, which
                // Reset clears; restoring them keeps a preset from resizing the control.
                System.Web.UI.WebControls.Unit tmpWidth = tmpControlImpl.Width;
                System.Web.UI.WebControls.Unit tmpHeight = tmpControlImpl.Height;
                (tmpControlImpl).ControlStyle.Reset();
                (tmpControlImpl).ControlStyle.CopyFrom(Style);
                (tmpControlImpl).ScheduleTheme.Reset();
                (tmpControlImpl).ScheduleTheme.CopyFrom(ScheduleTheme);
                tmpControlImpl.Width = tmpWidth;
                tmpControlImpl.Height = tmpHeight;
                // A format named "Empty" turns UseDefaultStyle on; any other name turns it off.
                if (this.Name == "Empty")
                {
                    tmpControlImpl.UseDefaultStyle = true;
                }
                else
                {
                    tmpControlImpl.UseDefaultStyle = false;
                }
            }
            // The designer refresh runs only for a sited control whose host returns a
            // ControlDesigner; otherwise the format is applied without a refresh.
            if (((tmpControlImpl != null) ? tmpControlImpl.Site : null) == null)
            {
                return;
            }
            object tmpService = ((tmpControlImpl != null) ? tmpControlImpl.Site : null).GetService(typeof(System.ComponentModel.Design.IDesignerHost));
            if (tmpService is System.ComponentModel.Design.IDesignerHost)
            {
                tmpService = ((System.ComponentModel.Design.IDesignerHost)tmpService).GetDesigner(tmpControlImpl);
            }
            if (!(tmpService is System.Web.UI.Design.ControlDesigner))
            {
                return;
            }
            ((System.Web.UI.Design.ControlDesigner)tmpService).UpdateDesignTimeHtml();
        }

        #endregion

        #endregion
        
        #region Internal members

        internal C1WebScheduleDesignerAutoFormat(string name) : base(name)
        {
        }

        /// <summary>
        /// Hands the control, together with the names of its theme and appearance properties, to
        /// C1DesignerWorker.UpdateDesigner.
        /// </summary>
        internal static void UpdateDesigner(Object control)
        {
            C1.Web.C1Input.C1Common.Design.C1DesignerWorker.UpdateDesigner(
                control,
                "ScheduleTheme", "CssClass", "BackColor", "BorderWidth",
                "BorderStyle", "BorderColor", "CellSpacing", "Font",
                "BorderDetailed");
        }
        
        #endregion
    }
}
