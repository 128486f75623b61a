/*
 * Declares an internal Windows Forms form whose empty constructor leaves every default setting in
 * place.
 */
using System.Windows.Forms;

namespace C1.Win
{
	internal class BetaAboutForm : Form
	{
		public BetaAboutForm()
		{
		}
	}
}
