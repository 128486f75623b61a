namespace C1.Web.C1Schedule.Design
{
	#region Using directives

	using System.Collections;
	using System.Diagnostics;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Windows.Forms;

	using Control = System.Web.UI.Control;
	using Debug = System.Diagnostics.Debug;

	#endregion //Using directives

	/// <summary>
	/// Represents a collection of ScriptNode objects.
	/// </summary>
	internal class ScriptNodeCollection : CollectionBase
	{
		//
		// INSTANCE FIELDS
		//
		//	Private
		//		clientScriptItemCollection	- the wrapped set of ClientScriptItem objects.
		//									  Each ScriptNode in this collection is created
		//									  from a single ClientScriptItem.
		//		root						- the root designer.
		
		private ClientScriptItemCollection	clientScriptItemCollection = null;
		private WebFormsRootDesigner		root = null;



		//
		// INSTANCE CONSTRUCTORS
		//

		//	Private
		//		ScriptNodeCollection
		//
		// DESCRIPTION:	This is the only constructor.  It cannot be explicitly called.
		//
		// NOTES/RESTRICTIONS: None.

		private ScriptNodeCollection(ClientScriptItemCollection clientScriptItemCollection, WebFormsRootDesigner root)
		{
			// This constructor is private, so instances come only from the factory, which returns
			// null when either argument is null.
			this.clientScriptItemCollection = clientScriptItemCollection;

			this.root = root;
		}



		//
		// INSTANCE METHODS
		//

		//	Internal
		//		Add
		//
		// DESCRIPTION:	Wrapper around ArrayList.Add.
		//
		// PARAMETERS:	node	- the node to add.
		//
		// RETURN:	The added node.
		//
		// NOTES/RESTRICTIONS: none.
		
		internal ScriptNode Add(ScriptNode node)
		{
		    // Appending to InnerList skips CollectionBase's OnInsert and OnValidate hooks. The
		    // back-reference lets each node reach its collection and the root designer.
		    this.InnerList.Add(node);
			node.ParentCollection = this;

			return node;
		}
		//	Internal
		//		CreateScriptNodeCollectionFromClientScriptItemCollection
		//
		// DESCRIPTION:	Creates a new ScriptNodeCollection object wrapping a
		//				ClientScriptItemCollection object.
		//
		// PARAMETERS:	nodeCollection	- ClientScriptItemCollection to wrap.
		//				root			- the designer root.
		//
		// RETURN:	The new ScriptNodeCollection, or null if either argument is null.
		//
		// NOTES/RESTRICTIONS: none.
		
		internal static ScriptNodeCollection CreateScriptNodeCollectionFromClientScriptItemCollection(ClientScriptItemCollection nodeCollection, WebFormsRootDesigner root)
		{
			// Check for exceptional situations.
			
			if (null == nodeCollection || null == root)
				return null;

			// Create the instance.

			ScriptNodeCollection nodes = new ScriptNodeCollection(nodeCollection, root);


			// Populate the collection.

			foreach (ClientScriptItem item in nodeCollection)
				nodes.Add(ScriptNode.CreateScriptNodeFromClientScriptItem(item));


			// The collection holds one node per script item, in the item collection's order.
			return nodes;
		}



		//
		// INSTANCE PROPERTIES
		//

		internal ClientScriptItemCollection ClientScriptItemCollection
		{
			get { return this.clientScriptItemCollection; }
			// Replacing the wrapped collection does not rebuild the existing nodes.
			set { this.clientScriptItemCollection = value; }
		}
		internal ScriptNode this[int index]
		{
			// An out-of-range index returns null instead of throwing.
			get { return (0 <= index && this.Count > index) ? this.InnerList[index] as ScriptNode : null; }
		}
		/// <summary>
		///	Gets the WebFormsDesignerRoot instance.
		/// </summary>
		internal WebFormsRootDesigner RootDesigner
		{
			get { return this.root; }
		}

	}	// end of ScriptNodeCollection
}
