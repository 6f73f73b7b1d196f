/*
 * Serializable holder for one integer and two strings, read and written through properties that
 * pass values straight to and from private fields.
 */
using System;

namespace Models
{
    /// <summary>
    /// 角色表
    /// </summary>
    [Serializable]
    public class RoleInfo
    {
        private int _rid;
        private string _rname;
        private string _rdesc;

        /// <summary>
        /// The empty constructor leaves RId at 0 and both strings null, so an instance is filled in
        /// afterwards through the setters.
        /// </summary>
        public RoleInfo() { }

        public int RId
        {
            get
            {
                return _rid;
            }
            set
            {
                _rid = value;
            }
        }

        public String RName
        {
            get
            {
                return _rname;
            }
            set
            {
                _rname = value;
            }
        }

        public String RDesc
        {
            get
            {
                return _rdesc;
            }
            set
            {
                _rdesc = value;
            }
        }
    }
}
