// Stand-in for DotNetNuke: the signed-in user, built by the host page.
using System;

namespace DotNetNuke.Entities.Users
{
    public class UserInfo
    {
        public int UserID { get; set; }

        public string Username { get; set; }

        public bool IsSuperUser { get; set; }

        public string[] Roles { get; set; }

        /// <summary>As in DNN, a superuser is in every role.</summary>
        public bool IsInRole(string role)
        {
            return IsSuperUser || Array.IndexOf(Roles, role) >= 0;
        }
    }
}
