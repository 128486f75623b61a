/*
 * Declares one method that receives a support-information string.
 */
namespace C1.Win {
	internal interface IC1CompactSupportInfo {
		void UpdateSupportInfo(string info);

	}
}
