using System.Web;
using System.Web.Caching;

namespace CRM.Function
{
	/// <summary>
	/// 读取Cache缓存类
	/// </summary>
	public class DataCache
	{
		#region 获得缓存
		/// <summary>
		/// 获得缓存
		/// </summary>
		/// <param name="CacheKey">名字</param>
		/// <returns></returns>
		public static object GetCache(string CacheKey)
		{
			System.Web.Caching.Cache objCache = HttpRuntime.Cache;
			return objCache[CacheKey];
		}
		#endregion

		#region 设置缓存
		/// <summary>
		/// 设置缓存
		/// </summary>
		/// <param name="CacheKey">名字</param>
		/// <param name="objObject">放入的内容</param>
		public static void SetCache(string CacheKey,object objObject)
		{
			System.Web.Caching.Cache objCache = HttpRuntime.Cache;
			objCache.Insert(CacheKey,objObject);
		}
		#endregion
	}
}
