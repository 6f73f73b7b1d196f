/*
 * Serializable data holder pairing one integer with two strings, each exposed through a get/set
 * property over a private field.
 */
using System;

namespace Models
{
    [Serializable]
    public class MenuInfo
    {
        private int _mid;
        /// <summary>
        /// The constructor assigns nothing, so both string fields stay null until set; readers of
        /// MName or MUrl should expect null on a fresh instance.
        /// </summary>
        private String _mname;
        private String _murl;

        public MenuInfo() { }

        public int MId
        {
            get
            {
                return _mid;
            }
            set
            {
                _mid = value;
            }
        }

        public String MName
        {
            get
            {
                return _mname;
            }
            set
            {
                _mname = value;
            }
        }

        public String MUrl
        {
            get
            {
                return _murl;
            }
            set
            {
                _murl = value;
            }
        }
    }
}
