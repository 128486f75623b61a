/*
 * Splits the signed-in Windows identity name at its last backslash into a domain part and a user
 * part, working out the split once in the constructor.
 */
using System;
using System.Security.Principal;
using System.Web.UI;

namespace PubClass
{
	/// <summary>
	/// Web_ADUser 的摘要说明。
	/// </summary>
	public class Web_ADUser : System.Web.UI.Page
	{
		private string userName;
		private int lastIndexNu;
		private int strLength;
        public Web_ADUser()
		{
			userName =User.Identity.Name;		
			lastIndexNu = userName.LastIndexOf("\\");        		
			strLength=userName.Length;
		}
		//获取域用户
		public string getUserID()
		{
			string tempStr=userName.Substring(lastIndexNu+1,strLength-lastIndexNu-1);

			return tempStr;
		}
	
		//获取域信息
		public string getUserAD()
		{
			string templocal="";
            if(lastIndexNu<0)
			{ 
				//如果未能获得用户信息
				templocal="Error";
			}
			else 
			{
				templocal=userName.Substring(0,lastIndexNu);
			}
			return templocal;
		}
	}
}
