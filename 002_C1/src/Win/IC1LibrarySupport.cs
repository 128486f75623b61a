/*
 * Declares one method that returns the calling Assembly.
 */
namespace C1.Win {
    using System.Reflection;

	internal interface IC1LibrarySupport {
		Assembly GetCallingAssembly();
	}
}
