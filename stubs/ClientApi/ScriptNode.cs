// Stand-in for the client script API's script node (com.c1.client.client_api.ScriptNode), which is not
// part of this source. The designer's ScriptNode hands it a script block's text and nesting depth.
namespace com.c1.client.client_api
{
	internal class ScriptNode
	{
		internal readonly string Content;
		internal readonly int Depth;

		internal ScriptNode(string content, int depth)
		{
			Content = content;
			Depth = depth;
		}
	}
}
