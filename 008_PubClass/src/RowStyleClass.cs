/*
 * Static helpers that style ASP.NET DataGrid rows. Row colours come from appSettings keys and are
 * turned into colours with Color.FromName; script attributes on each item add a hover highlight.
 */
using System.Web.UI.WebControls; 
using System.Drawing;
using System.Configuration;

namespace PubClass
{
	public class RowStyleClass
	{
        /// <summary>
        /// On mouse-over, the row's inline background is saved in the page script variable
        /// ItebackgroundColor, then cleared, and class tabledatahover is applied. Mouse-out
        /// restores only the background, so both handlers must be attached together.
        /// </summary>
        public static string onMouseOverStyle ="ItebackgroundColor=this.style.backgroundColor; this.style.backgroundColor='';this.className='tabledatahover';";
        public static string onMouseOutStyle ="this.style.backgroundColor=ItebackgroundColor;";

		public RowStyleClass()
		{
		}

		public static void DataGridStyle(System.Web.UI.WebControls.DataGrid DataGridID)
		{	
			DataGridID.AlternatingItemStyle.BackColor=System.Drawing.Color.FromName(System.Configuration.ConfigurationSettings.AppSettings["DataGrid.AlternatingItemStyle.BackColor"]);
			DataGridID.ItemStyle.BackColor=System.Drawing.Color.FromName(System.Configuration.ConfigurationSettings.AppSettings["DataGrid.ItemStyle.BackColor"]);
		}

		//鼠标移上颜色改变
		public static void DataGridItemStyle(System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			e.Item.Attributes.Add("onMouseOver",onMouseOverStyle);
			e.Item.Attributes.Add("onMouseOut",onMouseOutStyle);
		}
	}
}
