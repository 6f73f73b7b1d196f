/*
 * Serializable holder for two integers and two strings, each property simply storing or returning
 * its private field without conversion or validation.
 */
using System;

namespace Models
{
    /// <summary>
    /// The attribute lets serializers that honour it write every private field below, including
    /// both strings.
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        private int _uid;
        private String _uname;
        private String _upwd;
        private int _urole;

        /// <summary>
        /// A fresh instance has UId and URole at 0 and UName and UPwd null until they are assigned.
        /// </summary>
        public UserInfo() { }

        public int UId
        {
            get
            {
                return _uid;
            }
            set
            {
                _uid = value;
            }
        }

        public String UName
        {
            get
            {
                return _uname;
            }
            set
            {
                _uname = value;
            }
        }

        public String UPwd
        {
            get
            {
                return _upwd;
            }
            set
            {
                _upwd = value;
            }
        }

        public int URole
        {
            get
            {
                return _urole;
            }
            set
            {
                _urole = value;
            }
        }
    }
}
