/*
 * Tests the BLL managers and DBHelper from start to end against the RoleData catalog. Each test
 * adds rows through a manager's add, then checks what show, selectById, update and the other
 * readers return. Every test begins on an empty catalog, so auto-numbered ids start at 1, and the
 * tests hardcode ids such as 1 and 2 on that basis. The expected lists also fix order: show gives
 * newest first, and selectByRId gives links in id order.
 */
using BLL;
using DAL;
using Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test starts on a fresh RoleData catalog; DBHelper holds one shared connection, so the
    /// tests stay in this one class, which xunit runs one at a time.
    /// </summary>
    public class ManagerTests
    {
        /// <summary>
        /// The shared connection is closed first so that the catalog file can be deleted. Without
        /// the delete, rows and id counters would carry over from earlier tests. With the file
        /// gone, the next Open builds the catalog again from its script.
        /// </summary>
        public ManagerTests()
        {
            DBHelper.Connection.Close();
            File.Delete(Path.Combine(AppContext.BaseDirectory, "RoleData.db"));
        }

        [Fact]
        public void UsersAreAddedReadByIdAndListedNewestFirst()
        {
            Assert.True(UsersManager.add(new UserInfo { UName = "anna", UPwd = "a1", URole = 1 }));
            Assert.True(UsersManager.add(new UserInfo { UName = "ben", UPwd = "b2", URole = 2 }));

            // Anna was added first, so she has id 1. Her fields come back in the order UId, UName,
            // UPwd, URole.
            UserInfo anna = UsersManager.selectById(1);
            Assert.Equal(new object[] { 1, "anna", "a1", 1 }, new object[] { anna.UId, anna.UName, anna.UPwd, anna.URole });
            // Ben, added last, comes first in the list.
            Assert.Equal(new[] { "ben", "anna" }, UsersManager.show().ConvertAll(u => u.UName));
        }

        [Fact]
        public void UpdateEditsAUserAndUpdateRoleChangesOnlyItsRole()
        {
            UsersManager.add(new UserInfo { UName = "anna", UPwd = "a1", URole = 1 });

            // The first update rewrites name, password and role. updateRole then changes only the
            // role, so the name and password from the first update remain.
            Assert.True(UsersManager.update(new UserInfo { UId = 1, UName = "anne", UPwd = "a2", URole = 2 }));
            Assert.True(UsersManager.updateRole(new UserInfo { UId = 1, URole = 3 }));

            UserInfo u = UsersManager.selectById(1);
            Assert.Equal(new object[] { "anne", "a2", 3 }, new object[] { u.UName, u.UPwd, u.URole });
        }

        [Fact]
        public void LoginsNeedTheRightNameAndPassword()
        {
            UsersManager.add(new UserInfo { UName = "anna", UPwd = "a1", URole = 4 });

            UserInfo u;
            Assert.True(UsersManager.logins("anna", "a1", out u));
            // The out parameter is filled with the stored row, including its id and role, and not
            // only the name and password passed in.
            Assert.Equal(1, u.UId);
            Assert.Equal(4, u.URole);
            // The name is right but the password is wrong, and that alone gives false.
            Assert.False(UsersManager.logins("anna", "wrong", out u));
        }

        [Fact]
        public void RolesAreAddedListedReadUpdatedAndNamed()
        {
            Assert.True(RoleManager.add(new RoleInfo { RName = "admin", RDesc = "all" }));
            RoleManager.add(new RoleInfo { RName = "guest", RDesc = "none" });
            Assert.Equal(new[] { "guest", "admin" }, RoleManager.show().ConvertAll(r => r.RName));
            Assert.Equal("all", RoleManager.selectById(1).RDesc);

            Assert.True(RoleManager.update(new RoleInfo { RId = 1, RName = "owner", RDesc = "everything" }));
            Assert.Equal("everything", RoleManager.selectById(1).RDesc);
            Assert.Equal("owner", RoleManager.ReadNameById(1));
        }

        [Fact]
        public void MenusAreAddedListedAndReadById()
        {
            Assert.True(MenuManager.add(new MenuInfo { MName = "Users", MUrl = "/users" }));
            MenuManager.add(new MenuInfo { MName = "Roles", MUrl = "/roles" });

            Assert.Equal(new[] { "Roles", "Users" }, MenuManager.show().ConvertAll(m => m.MName));
            Assert.Equal("/users", MenuManager.selectByMId(1).MUrl);
            Assert.Equal("Roles", MenuManager.selectById(2));
            // No menu has id 3, and selectById gives null for it rather than throwing.
            Assert.Null(MenuManager.selectById(3));
        }

        [Fact]
        public void LinksAreAddedChangedAndListedForTheirRole()
        {
            Assert.True(ChainManager.add(new ChainInfo { RId = 1, MId = 10 }));
            Assert.True(ChainManager.add(new ChainInfo { RId = 1, MId = 20 }));
            ChainManager.add(new ChainInfo { RId = 2, MId = 10 });

            // Link 2 was role 1 to menu 20. After this update it points to menu 30.
            Assert.True(ChainManager.update(new ChainInfo { CId = 2, RId = 1, MId = 30 }));

            List<ChainInfo> links = ChainManager.selectByRId(1);
            // Link 3 belongs to role 2, so it is left out. Links 1 and 2 come back in ascending id
            // order.
            Assert.Equal(new[] { 1, 2 }, links.ConvertAll(c => c.CId));
            Assert.Equal(new[] { 10, 30 }, links.ConvertAll(c => c.MId));
        }

        [Fact]
        public void IfCkIsTrueOnlyForALinkedMenu()
        {
            ChainManager.add(new ChainInfo { RId = 1, MId = 10 });

            Assert.True(ChainManager.IfCk(1, 10));
            // Role 1 is linked only to menu 10, so menu 20 gives false.
            Assert.False(ChainManager.IfCk(1, 20));
        }

        [Fact]
        public void UpdateChainInfoClearsTheLinksOfARole()
        {
            ChainManager.add(new ChainInfo { RId = 1, MId = 10 });
            ChainManager.add(new ChainInfo { RId = 1, MId = 20 });
            ChainManager.add(new ChainInfo { RId = 2, MId = 10 });

            // Only role 1's two links are removed, and role 2's link stays. Role 3 has no links,
            // and for it the call gives false.
            Assert.True(ChainManager.UpdateChainInfo(1));
            Assert.Empty(ChainManager.selectByRId(1));
            Assert.Single(ChainManager.selectByRId(2));
            Assert.False(ChainManager.UpdateChainInfo(3));
        }

        [Fact]
        public void GetDataSetGivesTheRowsAndColumnsOfASelect()
        {
            RoleManager.add(new RoleInfo { RName = "admin", RDesc = "all" });
            RoleManager.add(new RoleInfo { RName = "guest", RDesc = "none" });

            // GetDataSet gives a DataTable whose columns follow the select list. So column 1 is
            // RDesc, and row 1, ordered by RId, is the guest role.
            DataTable table = DBHelper.GetDataSet("SELECT RName, RDesc FROM RoleInfo ORDER BY RId");
            Assert.Equal("RDesc", table.Columns[1].ColumnName);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("none", table.Rows[1]["RDesc"]);
        }

        [Fact]
        public void UpdatesOfAUserOrARoleThatDoesNotExistGiveFalse()
        {
            // Id 7 does not exist on a fresh catalog. Each update that matches no row gives false
            // and does not throw.
            Assert.False(UsersManager.update(new UserInfo { UId = 7, UName = "x" }));
            Assert.False(UsersManager.updateRole(new UserInfo { UId = 7, URole = 1 }));
            Assert.False(RoleManager.update(new RoleInfo { RId = 7, RName = "x" }));
        }
    }
}
