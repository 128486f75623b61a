namespace C1.Web.C1Schedule.Design
{
	#region Using directives

	using System;
	using System.Xml.XPath;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Web.UI.WebControls;

	#endregion //Using directives

	/// <summary>
	/// Implements the subset of operations on HTML script nodes.
	/// </summary>
	/// <remarks>
	/// This class abstracts the differences in representation between
	/// imported scripts and inline scripts.
	/// </remarks>
	internal partial class ScriptNode
	{
		//
		// INSTANCE FIELDS
		//
		//	Private
		//		language	- the language in which the script block
		//					  is written.
		//		parentCollection - the collection in which the node
		//					  lives.
		//		scriptNode	- the underlying ClientScriptItem object.
		//		src			- the 'src' attribute of the script block
		//					  if this is an imported script.
		//		text		- the text of an inline script block.
		
		string					language = null;
		ScriptNodeCollection	parentCollection = null;
		ClientScriptItem		scriptNode = null;
		string					src = null;
		string					text = null;
		string					type;


		//
		// INSTANCE CONSTRUCTORS
		//

		//	Protected
		//		ScriptNode
		//
		// DESCRIPTION:	This is the general constructor.
		//
		// PARAMETERS:	node - the underlying ClientScriptItem object.
		//				text - the text of the script block.
		//
		// RETURN:	void
		//
		// NOTES/RESTRICTIONS: None.

		protected internal   ScriptNode(ClientScriptItem node, string text)
		{
			// The factory overwrites this default with the item's Type, even when that is null.
			this.type = "text/javascript";
			this.scriptNode = node;
			this.text = text;
		}



		//
		// INSTANCE METHODS
		//

		//	Internal
		//		CreateScriptNodeFromClientScriptItem
		//
		// DESCRIPTION:	Instantiates a ScriptNode object from a ClientScriptItem.
		//
		// PARAMETERS:	item	- the ClientScriptItem from which to create the
		//						  ScriptNode.
		//
		// RETURN:	The new ScriptNode object.
		//
		// NOTES/RESTRICTIONS: None.

		internal static ScriptNode CreateScriptNodeFromClientScriptItem(ClientScriptItem item)
		{
			// Text, source, type and language are read from the item once, at creation.
			ScriptNode node = new ScriptNode(item, item.Text);

			node.src = item.Source;
			node.type = item.Type;
			node.language = item.Language;

			return node;
		}



		//
		// INSTANCE PROPERTIES
		//

		internal bool IsImportNode
		{
			// A node counts as imported only with a non-empty src; an empty string is treated as
			// inline.
			get { return (this.src != null && this.src.Length > 0); }
		}
		internal string Language
		{
			get { return this.language; }
			set { this.language = value; }
		}
		internal ClientScriptItem Node
		{
			get { return this.scriptNode; }
		}
		internal ScriptNodeCollection ParentCollection
		{
			get { return this.parentCollection; }
			// ScriptNodeCollection.Add sets this when the node is appended.
			set { this.parentCollection = value; }
		}
		internal string Source
		{
			get { return this.src; }
			set { this.src = value; }
		}
		protected internal string Text
		{
			get { return this.text; }
			set
			{
				this.text = value;
			}
		}
		internal string Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

	}	// end of ScriptNode
}
