/*
 * Runs the BLL managers once from start to end. It adds a role, adds two menus, links the role to
 * both menus, and adds a user in that role. It then tries a wrong login and a right one, and
 * prints the names of the menus that the logged-in user's role may open.
 */
using BLL;
using Models;
using System;
using System.Collections.Generic;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            RoleManager.add(new RoleInfo { RName = "editor", RDesc = "edits the pages" });
            // show() lists newest first, so element 0 is the row just added. The two menu ids
            // below are read the same way.
            int role = RoleManager.show()[0].RId;
            MenuManager.add(new MenuInfo { MName = "Pages", MUrl = "/pages" });
            int pages = MenuManager.show()[0].MId;
            MenuManager.add(new MenuInfo { MName = "Images", MUrl = "/images" });
            int images = MenuManager.show()[0].MId;
            ChainManager.add(new ChainInfo { RId = role, MId = pages });
            ChainManager.add(new ChainInfo { RId = role, MId = images });
            // The new role's id goes into the user name, so each run, which adds another role,
            // adds a user under a different name.
            string name = "anna" + role;
            UsersManager.add(new UserInfo { UName = name, UPwd = "secret", URole = role });

            UserInfo user;
            Console.WriteLine("login with a wrong password: " + UsersManager.logins(name, "guess", out user));
            Console.WriteLine("login with the right password: " + UsersManager.logins(name, "secret", out user));
            // user is the one filled by the successful login on the line above.
            List<ChainInfo> chains = ChainManager.selectByRId(user.URole);
            foreach (ChainInfo chain in chains)
                Console.WriteLine("  may open: " + MenuManager.selectById(chain.MId));
        }
    }
}
