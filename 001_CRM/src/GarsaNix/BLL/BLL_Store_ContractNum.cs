/*
 * Forwards each data request for store contract-number records, keyed by an int indexs value, to
 * the same-named DAL_Store_ContractNum method with the same arguments and returns its result
 * unchanged; no validation, caching or shared state lives here.
 */
using System;
using System.Data;
using GarsaNix.Model;
using GarsaNix.DAL;

namespace GarsaNix.BLL
{
	public class BLL_Store_ContractNum
	{
		public BLL_Store_ContractNum()
		{}

//#################### 自动生成程序开始 ##################

/// <summary>
/// 增加一条数据
/// </summary>
public static int  Insert(Model_Store_ContractNum m_Store_ContractNum)
{
	 return DAL_Store_ContractNum.Insert(m_Store_ContractNum);
}

/// <summary>
/// 按indexs删除一条数据
/// </summary>
public static int Delete(int indexs)
{
	return DAL_Store_ContractNum.Delete(indexs);
}

/// <summary>
/// 更新记录
/// </summary>
public static int  Update(Model_Store_ContractNum m_Store_ContractNum)
{
	 return DAL_Store_ContractNum.Update(m_Store_ContractNum);
}

/// <summary>
///得到Model_Store_ContractNum实体类
/// </summary>
public static  Model_Store_ContractNum GetSingleRow(int indexs)
{
	return DAL_Store_ContractNum.GetSingleRow(indexs);
}

/// <summary>
/// 得到通用sql语句返回的DataSet数据集
/// </summary>
public static DataSet GetListByWhere(string where)
{
	// The where text is handed to the DAL exactly as given, with nothing added or checked at this
	// level.
	return DAL_Store_ContractNum.GetListByWhere(where);
}

/// <summary>
/// 得到最大ID
/// </summary>
public static int GetMaxID()
{
	return DAL_Store_ContractNum.GetMaxID();
}

/// <summary>
/// 是否存在该记录
/// </summary>
public static bool IsExist(int indexs)
{
	return DAL_Store_ContractNum.IsExist(indexs);
}

/// <summary>
/// 批量删除一批数据
/// </summary>
public static int BatchDelete(string allID)
{
	return DAL_Store_ContractNum.BatchDelete(allID);
}


		/// <summary>
		/// 获得分页数据列表
		/// </summary>
        public static DataSet GetList(int PageSize, int PageIndex, string strWhere, ref Int32 ReCount)
		{
			// Because the DAL parameter is out, whatever the caller put in ReCount is ignored and
			// overwritten with the DAL's count when the call returns normally.
			return DAL_Store_ContractNum.GetList(PageSize,PageIndex,strWhere, out ReCount);
		}
//#################### 自动生成程序结束 ##################

	}
}
