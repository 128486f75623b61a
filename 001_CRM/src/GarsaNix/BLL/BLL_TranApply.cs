using System;
using System.Data;
using GarsaNix.Model;
using GarsaNix.DAL;

namespace GarsaNix.BLL
{
	/// <summary>
	/// Each static member forwards to DAL_TranApply unchanged. Single-row calls are keyed by
	/// checkID, and results are returned without any change.
	/// </summary>
	public class BLL_TranApply
	{
		public BLL_TranApply()
		{}

//#################### 自动生成程序开始 ##################

/// <summary>
/// 增加一条数据
/// </summary>
public static int  Insert(Model_TranApply m_TranApply)
{
	 return DAL_TranApply.Insert(m_TranApply);
}

/// <summary>
/// 按checkID删除一条数据
/// </summary>
public static int Delete(int checkID)
{
	return DAL_TranApply.Delete(checkID);
}

/// <summary>
/// 更新记录
/// </summary>
public static int  Update(Model_TranApply m_TranApply)
{
	 return DAL_TranApply.Update(m_TranApply);
}

/// <summary>
///得到Model_TranApply实体类
/// </summary>
public static  Model_TranApply GetSingleRow(int checkID)
{
	return DAL_TranApply.GetSingleRow(checkID);
}

/// <summary>
/// 得到通用sql语句返回的DataSet数据集
/// </summary>
public static DataSet GetListByWhere(string where)
{
	return DAL_TranApply.GetListByWhere(where);
}

/// <summary>
/// 得到最大ID
/// </summary>
public static int GetMaxID()
{
	return DAL_TranApply.GetMaxID();
}

/// <summary>
/// 是否存在该记录
/// </summary>
public static bool IsExist(int checkID)
{
	return DAL_TranApply.IsExist(checkID);
}

/// <summary>
/// 批量删除一批数据
/// </summary>
public static int BatchDelete(string allID)
{
	return DAL_TranApply.BatchDelete(allID);
}


		/// <summary>
		/// 获得分页数据列表
		/// </summary>
        public static DataSet GetList(int PageSize, int PageIndex, string strWhere, ref Int32 ReCount)
		{
			// The ref ReCount is handed on as out. The caller's initial value never reaches the
			// data layer, and afterwards ReCount holds what that layer assigned.
			return DAL_TranApply.GetList(PageSize,PageIndex,strWhere, out ReCount);
		}
//#################### 自动生成程序结束 ##################

	}
}
