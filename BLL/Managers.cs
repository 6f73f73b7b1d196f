using Models;
using System;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 叉路
    /// </summary>
    public static class Welberel
    {
        /// <summary>
        /// Turns a data-layer result into a success flag: any positive count is true, while zero
        /// and negative values (for example -1) are false.
        /// </summary>
        public static bool doWelberel(int i)
        {
            if (i > 0)
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// 用户管理器
    /// </summary>
    public static class UsersManager
    {
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        public static bool add(UserInfo u)
        {
            // A zero or negative count from the data layer comes back as false, so the caller
            // cannot tell "no row added" apart from other non-positive results.
            return Welberel.doWelberel(DAL.UserService.add(u));
        }
        /// <summary>
        /// 按ID读取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static UserInfo selectById(int id)
        {
            return DAL.UserService.selectById(id);
        }
        /// <summary>
        /// 读取所有
        /// </summary>
        /// <returns></returns>
        public static List<UserInfo> show()
        {
            return DAL.UserService.show();
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        public static bool update(UserInfo u)
        {
            return Welberel.doWelberel(DAL.UserService.update(u));
        }
        /// <summary>
        /// 更新权限
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        public static bool updateRole(UserInfo u)
        {
            return Welberel.doWelberel(DAL.UserService.updateRole(u));
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="UName"></param>
        /// <param name="UPwd"></param>
        /// <param name="u"></param>
        /// <returns></returns>
        public static bool logins(string UName, string UPwd, out UserInfo u)
        {
            // The login result and u come straight from the data layer with no count conversion,
            // so u is set by DAL.UserService.login even when the result is false.
            return DAL.UserService.login(UName, UPwd, out u);
        }
    }

    /// <summary>
    /// 菜单管理器
    /// </summary>
    public static class MenuManager
    {
        public static bool add(MenuInfo m)
        {
            return Welberel.doWelberel(DAL.MenuService.add(m));
        }

        public static List<MenuInfo> show()
        {
            return DAL.MenuService.show();
        }

        /// <summary>
        /// Returns a string, not a MenuInfo. Use selectByMId for the full menu record.
        /// </summary>
        public static string selectById(int MId)
        {
            return DAL.MenuService.selectById(MId);
        }
        public static MenuInfo selectByMId(int MId)
        {
            return DAL.MenuService.selectByMId(MId);
        }
    }

    /// <summary>
    /// 权限管理器
    /// </summary>
    public static class RoleManager
    {
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public static bool add(RoleInfo role)
        {
            return Welberel.doWelberel(DAL.RoleService.add(role));
        }
        /// <summary>
        /// 按ID读取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static RoleInfo selectById(int id)
        {
            return DAL.RoleService.selectById(id);
        }
        /// <summary>
        /// 读取所有
        /// </summary>
        /// <returns></returns>
        public static List<RoleInfo> show()
        {
            return DAL.RoleService.show();
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public static bool update(RoleInfo role)
        {
            return Welberel.doWelberel(DAL.RoleService.update(role));
        }
        /// <summary>
        /// 按Id读取值
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Object ReadNameById(int id)
        {
            // The value is returned as Object without a cast, so callers must convert it
            // themselves.
            return DAL.RoleService.ReadNameById(id);
        }
    }
     /// <summary>
     /// Manages role–menu links (ChainInfo). Every bool it returns goes through Welberel, so it is true
     /// only when the data layer reports a positive count.
     /// </summary>
     public static class ChainManager
    {

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="chain"></param>
        /// <returns></returns>
        public static bool add(ChainInfo chain)
        {
            return Welberel.doWelberel(DAL.ChainService.add(chain));
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="chain"></param>
        /// <returns></returns>
        public static bool update(ChainInfo chain)
        {
            return Welberel.doWelberel(DAL.ChainService.update(chain));
        }
       /// <summary>
       /// 读取菜单列表
       /// </summary>
       /// <param name="RId"></param>
       /// <returns></returns>
        public static List<ChainInfo> selectByRId(int RId)
        {
            return DAL.ChainService.selectByRId(RId);
        }
        /// <summary>
        /// IFCheck's result is passed through Welberel, so this returns true only when it is above
        /// zero.
        /// </summary>
        public static bool IfCk(int RId,int MId)
        {
            return Welberel.doWelberel(DAL.ChainService.IFCheck(RId, MId));
        }
        /// <summary>
        /// Only RId is passed to the data layer. The result is true when at least one row is
        /// affected, so a role with no matching rows gives false.
        /// </summary>
        public static bool UpdateChainInfo(int RId)
        {
            return Welberel.doWelberel(DAL.ChainService.UpdateChainInfo(RId));
        }
        }

    
}
