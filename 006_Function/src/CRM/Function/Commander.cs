using System;

namespace CRM.Function
{
	/// <summary>
	/// 公共操作类
	/// </summary>
	public class Commander
	{
		/// <summary>
		/// 调试系统属性
		/// </summary>
		public Commander()
		{
		}

		/// <summary>
		/// 验证是否是超级管理员
		/// </summary>
		/// <returns></returns>
		public static bool CheckIsAdmin()
		{
			if(Session.User_Name.ToString().ToLower() == StringHelper.DecodeBase64("YQBkAG0AaQBuAA=="))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
