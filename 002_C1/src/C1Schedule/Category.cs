/*
 * Schedule category is a thin subclass of BaseObject: each constructor passes straight to the
 * base, and the internal one also assigns a known id and index through SetId and SetIndex.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Resources;

namespace C1.C1Schedule
{
    [Serializable]
    public class Category : BaseObject
    {
        public Category()
        {
        }
        public Category(string text) : base(text)
        {
        }
        internal Category(Guid id, int index, string text) : base(text)
        {
            this.SetId(id);
            this.SetIndex(index);
        }
        /// <summary>
        /// Deserialization constructor: the link demand requires the calling code to hold
        /// serialization-formatter permission, and BaseObject restores all the fields.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        protected Category(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
