/*
 * Returns the current user's ID from the Windows identity when appSettings userFrom is "AD", and
 * otherwise from session key qualara_web_userID.
 */
using System.Configuration;
using System.Web.UI;

namespace PubClass
{
	/// <summary>
	/// Web_User 的摘要说明。
	/// </summary>
	public class Web_User : System.Web.UI.Page
	{
		public Web_User()
		{
		}
		//获取ID号
		public string getUserID()
		{
			string userFromLocation=System.Configuration.ConfigurationSettings.AppSettings["userFrom"];
			if (userFromLocation=="AD") 
			{
				PubClass.Web_ADUser Web_db=new Web_ADUser();
				return Web_db.getUserID();
			} 
			else
			{
				return Session["qualara_web_userID"].ToString();
			}
		}

	}
}
