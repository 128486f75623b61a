/*
 * One node in a tree of script text, holding its content, its depth, its parent and the collection
 * of its siblings. ScriptNodeClient turns the node into the client-side node type. Nodes are built
 * with content, depth and sibling collection, and Parent is assigned separately.
 */
using System;
using System.Web.UI.Design;

namespace C1.Web.C1Schedule.Design
{
    /// <summary>
    /// ScriptNode component.
    /// </summary>
    internal partial class ScriptNode
    {
        #region Constants
        private const string Delimiter = "function";
        #endregion

        #region Private fields
        /// <summary>
        /// Collection that holds this node among its siblings; the constructor takes it through the
        /// argument named parent.
        /// </summary>
        private ScriptNodeCollection siblings;
        private ScriptNode parent;
        private int depth;
        private string content = String.Empty;
        private int lineNumber;
        private int columnNumber;
        #endregion

        #region Properties

        internal int LineNumber
        {
            get { return lineNumber; }
        }

        internal int ColumnNumber
        {
            get { return columnNumber; }
        }

        internal int Depth
        {
            get { return depth; }
        }

        internal com.c1.client.client_api.ScriptNode ScriptNodeClient
        {
            get
            {
                // Builds a new client node on each read; null or empty content is passed as
                // String.Empty.
                return new com.c1.client.client_api.ScriptNode(string.IsNullOrEmpty(content) ? String.Empty : content.ToString(), depth);
            }
        }

        internal ScriptNode Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        internal string Content
        {
            get { return content; }
            set { content = value; }
        }

        internal ScriptNodeCollection Siblings
        {
            get { return siblings; }
            set { siblings = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The first argument sets Siblings, not Parent, so Parent stays null until it is assigned.
        /// </summary>
        internal ScriptNode(ScriptNodeCollection parent, String text, int depth)
        {
            Siblings = parent;
            content = text;
            this.depth = depth;
        }
        #endregion

        #region Methods
        #endregion
    }
}
