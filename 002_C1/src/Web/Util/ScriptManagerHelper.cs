/*
 * Registers client scripts, script resources and hidden fields through the AJAX ScriptManager when
 * its assembly is loaded, and otherwise through the page's ClientScriptManager. The first call to
 * any public method runs InitializeReflection. That method scans the loaded assemblies for
 * System.Web.Extensions or Microsoft.Web.Extensions, resolves the ScriptManager type in the one it
 * finds, and caches MethodInfo objects for its static registration methods. Each public method
 * then invokes the cached method with the control prepended, or falls back to
 * control.Page.ClientScript. In the fallback path the control must therefore have a Page.
 */
using System;
using System.Reflection;
using System.Web.UI;

namespace C1.Web.Util
{
    internal static class ScriptManagerHelper
    {
        /// <summary>
        /// Set once, under the lock, after the lookup finishes, even when nothing was found; later
        /// calls never rescan.
        /// </summary>
        private static bool s_methodsInitialized;
        private static MethodInfo s_registerClientScriptResourceMethod;
        private static MethodInfo s_registerClientScriptBlockMethod;
        private static MethodInfo s_registerStartupScriptMethod;
        private static MethodInfo s_registerHiddenFieldMethod;
        private static MethodInfo s_registerClientScriptIncludeMethod;
        /// <summary>
        /// Guards the one-time lookup. The flag is checked both before and after taking the lock,
        /// so only the first caller pays for the scan.
        /// </summary>
        private static readonly object s_reflectionLock = new object();
        private static void InitializeReflection()
        {
            if (!s_methodsInitialized)
            {
                object obj = s_reflectionLock;
                lock (obj)
                {
                    if (!s_methodsInitialized)
                    {
                        AppDomain currentDomain = AppDomain.CurrentDomain;
                        // Only assemblies already loaded in this AppDomain are seen; an assembly
                        // loaded after the first call is never picked up.
                        Assembly[] assemblies = currentDomain.GetAssemblies();
                        Assembly assembly = null;
                        string text = "System";
                        // Stops at the first assembly matching either name, in the order returned.
                        // text selects the namespace root, so the type name becomes
                        // System.Web.UI.ScriptManager or Microsoft.Web.UI.ScriptManager.
                        foreach (Assembly assembly2 in assemblies)
                        {
                            if (assembly2.FullName.StartsWith("System.Web.Extensions,"))
                            {
                                assembly = assembly2;
                                break;
                            }
                            if (assembly2.FullName.StartsWith("Microsoft.Web.Extensions,"))
                            {
                                text = "Microsoft";
                                assembly = assembly2;
                                break;
                            }
                        }
                        Type type = null;
                        if (assembly != null)
                        {
                            // Qualifies the type with the assembly's full name; passing false for
                            // throwOnError makes a missing type come back as null.
                            type = Type.GetType(text + ".Web.UI.ScriptManager, " + assembly.FullName, false);
                        }
                        if (type != null)
                        {
                            // Each lookup matches an exact parameter list and leaves its field
                            // null if no method fits.
                            s_registerClientScriptResourceMethod = type.GetMethod("RegisterClientScriptResource", new Type[] { typeof(Control), typeof(Type), typeof(string) });
                            s_registerStartupScriptMethod = type.GetMethod("RegisterStartupScript", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) });
                            s_registerClientScriptBlockMethod = type.GetMethod("RegisterClientScriptBlock", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) });
                            s_registerHiddenFieldMethod = type.GetMethod("RegisterHiddenField", new Type[] { typeof(Control), typeof(string), typeof(string) });
                            s_registerClientScriptIncludeMethod = type.GetMethod("RegisterClientScriptInclude", new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string) });
                        }
                        s_methodsInitialized = true;
                    }
                }
            }
        }
        public static void RegisterClientScriptResource(Control control, Type type, string resourceName)
        {
            InitializeReflection();
            if (s_registerClientScriptResourceMethod != null)
            {
                // Invoked with a null target because these ScriptManager methods are static; the
                // argument array follows the order of the signature looked up above.
                s_registerClientScriptResourceMethod.Invoke(null, new object[]
                {
                    control,
                    type,
                    resourceName
                });
                return;
            }
            // The page's ClientScriptManager takes the same arguments without the control.
            control.Page.ClientScript.RegisterClientScriptResource(type, resourceName);
        }

        public static void RegisterClientScriptBlock(Control control, Type type, string key, string script)
        {
            // Convenience overload that passes false, so the script is emitted as given and no
            // script tags are added around it.
            RegisterClientScriptBlock(control, type, key, script, false);
        }
        public static void RegisterClientScriptBlock(Control control, Type type, string key, string script, bool addScriptTags)
        {
            InitializeReflection();
            if (s_registerClientScriptResourceMethod != null)
            {
                s_registerClientScriptBlockMethod.Invoke(null, new object[]
                {
                    control,
                    type,
                    key,
                    script,
                    addScriptTags
                });
                return;
            }
            control.Page.ClientScript.RegisterClientScriptBlock(type, key, script, addScriptTags);
        }
        public static void RegisterStartupScript(Control control, Type type, string key, string script)
        {
            RegisterStartupScript(control, type, key, script, false);
        }
        public static void RegisterStartupScript(Control control, Type type, string key, string script, bool addScriptTags)
        {
            InitializeReflection();
            if (s_registerClientScriptResourceMethod != null)
            {
                s_registerStartupScriptMethod.Invoke(null, new object[]
                {
                    control,
                    type,
                    key,
                    script,
                    addScriptTags
                });
                return;
            }
            control.Page.ClientScript.RegisterStartupScript(type, key, script, addScriptTags);
        }
        public static void RegisterHiddenField(Control control, string hiddenFieldName, string hiddenFieldInitialValue)
        {
            InitializeReflection();
            if (s_registerHiddenFieldMethod != null)
            {
                s_registerHiddenFieldMethod.Invoke(null, new object[]
                {
                    control,
                    hiddenFieldName,
                    hiddenFieldInitialValue
                });
                return;
            }
            // Hidden fields need no type key; both paths take only the name and the initial value.
            control.Page.ClientScript.RegisterHiddenField(hiddenFieldName, hiddenFieldInitialValue);
        }
        public static void RegisterClientScriptInclude(Control control, Type type, string key, string url)
        {
            InitializeReflection();
            if (s_registerClientScriptIncludeMethod != null)
            {
                s_registerClientScriptIncludeMethod.Invoke(null, new object[]
                {
                    control,
                    type,
                    key,
                    url
                });
                return;
            }
            // The include is registered by URL under the type and key pair.
            control.Page.ClientScript.RegisterClientScriptInclude(type, key, url);
        }
    }
}
