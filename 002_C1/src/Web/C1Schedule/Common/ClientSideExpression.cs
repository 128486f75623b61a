using System;
using System.Windows.Forms;

namespace C1.Web.C1Schedule.Common
{
    /// <summary>
    /// Allow developer to set his/her own JavaScript function to invoke on client side.
    /// So that the developer could get  the variables and data each time when a action 
    /// is occured
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class
        ClientSideEventArgumentsAttribute : Attribute
    {
        /// <summary>
        /// Holds the argument list exactly as passed to the constructor; it is never checked or
        /// changed, and may be null.
        /// </summary>
        private string arguments;

        /// <summary>
        /// The constructor to set the arguments used by JavaScript function that will 
        /// be invoked on client side
        /// </summary>
        /// <param name="args">the arguments used by JavaScript function that will 
        /// be invoked on client side</param>
        public ClientSideEventArgumentsAttribute(string args)
        {
            // The value is stored as given, so any parameter list written here reaches the
            // client-side handler unchanged.
            arguments = args;
        }

        /// <summary>
        /// Get the specific arguments used by the JavaScript function that will be invoked on client side
        /// </summary>
        public string
         Arguments { get { return arguments; } }
    }//End of definition of class ClientSideEventArgumentsAttribute
}//End of namespace C1.Web.C1Schedule.Common
