/*
 * Passes every create, read, update, delete, existence, max-ID and paging request for statistics
 * records straight to the matching DAL_Statistics method, adding no checks or changes of its own,
 * so results and failures come unchanged from that layer.
 */
using System;
using System.Data;
using GarsaNix.Model;
using GarsaNix.DAL;

namespace GarsaNix.BLL
{
	public class BLL_Statistics
	{
		/// <summary>
		/// Every member is static, so callers never need an instance and this constructor holds no
		/// state.
		/// </summary>
		public BLL_Statistics()
		{}

//#################### 自动生成程序开始 ##################

/// <summary>
/// 增加一条数据
/// </summary>
public static int  Insert(Model_Statistics m_Statistics)
{
	 return DAL_Statistics.Insert(m_Statistics);
}

/// <summary>
/// 按indexs删除一条数据
/// </summary>
public static int Delete(int indexs)
{
	return DAL_Statistics.Delete(indexs);
}

/// <summary>
/// 更新记录
/// </summary>
public static int  Update(Model_Statistics m_Statistics)
{
	 return DAL_Statistics.Update(m_Statistics);
}

/// <summary>
///得到Model_Statistics实体类
/// </summary>
public static  Model_Statistics GetSingleRow(int indexs)
{
	return DAL_Statistics.GetSingleRow(indexs);
}

/// <summary>
/// 得到通用sql语句返回的DataSet数据集
/// </summary>
public static DataSet GetListByWhere(string where)
{
	return DAL_Statistics.GetListByWhere(where);
}

/// <summary>
/// 得到最大ID
/// </summary>
public static int GetMaxID()
{
	return DAL_Statistics.GetMaxID();
}

/// <summary>
/// 是否存在该记录
/// </summary>
public static bool IsExist(int indexs)
{
	return DAL_Statistics.IsExist(indexs);
}

/// <summary>
/// 批量删除一批数据
/// </summary>
public static int BatchDelete(string allID)
{
	return DAL_Statistics.BatchDelete(allID);
}


		/// <summary>
		/// 获得分页数据列表
		/// </summary>
        public static DataSet GetList(int PageSize, int PageIndex, string strWhere, ref Int32 ReCount)
		{
			// ReCount is ref here but passed on as out, so the caller must assign it first, and on
			// a normal return the DAL's total replaces that value.
			return DAL_Statistics.GetList(PageSize,PageIndex,strWhere, out ReCount);
		}
//#################### 自动生成程序结束 ##################

	}
}
