using System.Data;

namespace CRM.BLL
{
    public class BLL_Client
    {

        /// <summary>
        /// 是否存在相似客户
        /// </summary>
        /// <param name="country"></param>
        /// <param name="province"></param>
        /// <param name="city"></param>
        /// <param name="name"></param>
        /// <param name="fax"></param>
        /// <param name="url"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DataSet GetClientIsExist(string country, string province, string city, string name, string fax, string url,string type)
        {
            return DAL.DAL_Client.GetClientIsExist(country, province, city, name, fax, url,type);

        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public static int UpdateState(string ids, string newValue)
        {
            return DAL.DAL_Client.UpdateState(ids, newValue);
        }
        /// <summary>
        /// 超期未更新客户处理，月底定时器任务
        /// </summary>
        public static void AutoUpdate()
        {
            DAL.DAL_Client.AutoUpdate();
        }

        /// <summary>
        /// 删除部门后，更新用户表中部门名称，id
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="deptName"></param>
        public static void UpdateUser(string deptId, string deptName)
        {
            DAL.DAL_Client.UpdateUser(deptId, deptName);
        }
        /// <summary>
        /// 更新角色权限时自动更新用户客户权限
        /// </summary>
        /// <param name="dRoleId"></param>
        /// <param name="Ids"></param>
        public static void UpdateRights(string dRoleId, string Ids)
        {
            DAL.DAL_Client.UpdateRights(dRoleId, Ids);
        }
        /// <summary>
        /// 获得用户拥有菜单id(以，分割)
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static string GetMIds(string userId)
        {
            return DAL.DAL_Client.GetMIds(userId);
        }

        /// <summary>
        /// 客户转入主客户
        /// </summary>
        /// <param name="idNew"></param>
        /// <param name="nameNew"></param>
        /// <param name="idOld"></param>
        public static void TranClient(string idNew, string nameNew, string idOld)
        {
            DAL.DAL_Client.TranClient(idNew, nameNew, idOld);
        }
        /// <summary>
        /// 批量修改客户快捷信息
        /// </summary>
        /// <param name="Ids"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int BathUpdateMsg(string Ids, string field, string value)
        {
            return DAL.DAL_Client.BathUpdateMsg(Ids, field, value);
        }
        /// <summary>
        /// 根据部门获取用户拼接字符串
        /// </summary>
        /// <param name="dIds"></param>
        /// <returns></returns>
        public static string GetDeptUserIds(string dIds)
        {
            return DAL.DAL_Client.GetDeptUserIds(dIds);
        }

        /// <summary>
        /// 角色名称改变时，更改用户表角色名称
        /// </summary>
        /// <param name="rId"></param>
        /// <param name="rName"></param>
        public static void UpdateRoleName(string rId, string rName)
        {
            DAL.DAL_Client.UpdateRoleName(rId, rName);
        }
        /// <summary>
        /// 更新通知客户客户为公告顶置
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static int UpdateNoticeTop(string Id)
        {
            return DAL.DAL_Client.UpdateNoticeTop(Id);
        }
        /// <summary>
        /// 更新通知客户、更新用户在删除表头后
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="deptName"></param>
        public static void UpdateUserByDelDept(string deptId, string deptName)
        {
            DAL.DAL_Client.UpdateUserByDelDept(deptId, deptName);
        }
        public static bool GetIsRight(string userFlag, string menuCode)
        {
            return DAL.DAL_Client.GetIsRight(userFlag, menuCode);
        }

        /// <summary>
        /// 转入主客户后如果主客户成交将下属客户全部状态变成已成交客户
        /// </summary>
        public static void UpdateClentDown()
        {
            DAL.DAL_Client.UpdateClentDown();
        }
        /// <summary>
        /// 批量客户转入主客户
        /// </summary>
        /// <param name="idNew"></param>
        /// <param name="nameNew"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static int STranClient(string idNew, string nameNew, string ids)
        {
            return DAL.DAL_Client.STranClient(idNew, nameNew, ids);
        }
    }
}
