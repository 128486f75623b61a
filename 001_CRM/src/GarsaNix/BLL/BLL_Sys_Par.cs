using System;
using System.Data;
using GarsaNix.Model;
using GarsaNix.DAL;

namespace GarsaNix.BLL
{
	/// <summary>
	/// Each static member forwards its arguments to DAL_Sys_Par and returns the result as is.
	/// Single rows are keyed by sys_ID.
	/// </summary>
	public class BLL_Sys_Par
	{
		public BLL_Sys_Par()
		{}

//#################### 自动生成程序开始 ##################

/// <summary>
/// 增加一条数据
/// </summary>
public static int  Insert(Model_Sys_Par m_Sys_Par)
{
	 return DAL_Sys_Par.Insert(m_Sys_Par);
}

/// <summary>
/// 按sys_ID删除一条数据
/// </summary>
public static int Delete(int sys_ID)
{
	return DAL_Sys_Par.Delete(sys_ID);
}

/// <summary>
/// 更新记录
/// </summary>
public static int  Update(Model_Sys_Par m_Sys_Par)
{
	 return DAL_Sys_Par.Update(m_Sys_Par);
}

/// <summary>
///得到Model_Sys_Par实体类
/// </summary>
public static  Model_Sys_Par GetSingleRow(int sys_ID)
{
	return DAL_Sys_Par.GetSingleRow(sys_ID);
}

/// <summary>
/// 得到通用sql语句返回的DataSet数据集
/// </summary>
public static DataSet GetListByWhere(string where)
{
	return DAL_Sys_Par.GetListByWhere(where);
}

/// <summary>
/// 得到最大ID
/// </summary>
public static int GetMaxID()
{
	return DAL_Sys_Par.GetMaxID();
}

/// <summary>
/// 是否存在该记录
/// </summary>
public static bool IsExist(int sys_ID)
{
	return DAL_Sys_Par.IsExist(sys_ID);
}

/// <summary>
/// 批量删除一批数据
/// </summary>
public static int BatchDelete(string allID)
{
	return DAL_Sys_Par.BatchDelete(allID);
}


		/// <summary>
		/// 获得分页数据列表
		/// </summary>
        public static DataSet GetList(int PageSize, int PageIndex, string strWhere, ref Int32 ReCount)
		{
			// ReCount is ref to the caller but out to the data layer. Its starting value is
			// ignored and replaced by whatever that layer assigns.
			return DAL_Sys_Par.GetList(PageSize,PageIndex,strWhere, out ReCount);
		}
//#################### 自动生成程序结束 ##################

	}
}
