using System;
using System.Data;
using GarsaNix.Model;
using GarsaNix.DAL;

namespace GarsaNix.BLL
{
	/// <summary>
	/// Every member is static and hands its arguments and result through to DAL_Send_Mail as they
	/// are, so no instance is needed.
	/// </summary>
	public class BLL_Send_Mail
	{
		public BLL_Send_Mail()
		{}

//#################### 自动生成程序开始 ##################

/// <summary>
/// 增加一条数据
/// </summary>
public static int  Insert(Model_Send_Mail m_Send_Mail)
{
	 return DAL_Send_Mail.Insert(m_Send_Mail);
}

/// <summary>
/// 按send_ID删除一条数据
/// </summary>
public static int Delete(int send_ID)
{
	return DAL_Send_Mail.Delete(send_ID);
}

/// <summary>
/// 更新记录
/// </summary>
public static int  Update(Model_Send_Mail m_Send_Mail)
{
	 return DAL_Send_Mail.Update(m_Send_Mail);
}

/// <summary>
///得到Model_Send_Mail实体类
/// </summary>
public static  Model_Send_Mail GetSingleRow(int send_ID)
{
	return DAL_Send_Mail.GetSingleRow(send_ID);
}

/// <summary>
/// 得到通用sql语句返回的DataSet数据集
/// </summary>
public static DataSet GetListByWhere(string where)
{
	return DAL_Send_Mail.GetListByWhere(where);
}

/// <summary>
/// 得到最大ID
/// </summary>
public static int GetMaxID()
{
	return DAL_Send_Mail.GetMaxID();
}

/// <summary>
/// 是否存在该记录
/// </summary>
public static bool IsExist(int send_ID)
{
	return DAL_Send_Mail.IsExist(send_ID);
}

/// <summary>
/// 批量删除一批数据
/// </summary>
public static int BatchDelete(string allID)
{
	return DAL_Send_Mail.BatchDelete(allID);
}


		/// <summary>
		/// 获得分页数据列表
		/// </summary>
        public static DataSet GetList(int PageSize, int PageIndex, string strWhere, ref Int32 ReCount)
		{
			// ReCount is declared ref here but passed on as out. Any value the caller puts in it
			// is discarded, and after the call it holds what the data layer assigned.
			return DAL_Send_Mail.GetList(PageSize,PageIndex,strWhere, out ReCount);
		}
//#################### 自动生成程序结束 ##################

	}
}
