/*
 * Plain serializable data holder carrying three integers that callers set and read through
 * matching properties; the fields start at 0 and each setter stores any value unchanged, with no
 * range or sign checks.
 */
using System;

namespace Models
{
    [Serializable]
    public class ChainInfo
    {
        private int _cid;
        private int _rid;
        private int _mid;

        public ChainInfo() { }

        public int CId
        {
            get
            {
                return _cid;
            }
            set
            {
                _cid = value;
            }
        }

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
    }
}
