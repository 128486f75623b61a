/*
 * Declares one method that returns runtime support information as text.
 */
namespace C1.Win 
{

	internal interface IC1RuntimeSupport 
	{
		string GetRuntimeSupportInfo();
	}
}
