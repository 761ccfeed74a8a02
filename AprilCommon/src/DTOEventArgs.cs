/*
 * Carries a message between named parties as event data: a source name, a destination name,
 * message text and, through the params constructor, extra objects kept in a private list. Every
 * constructor calls Clear first, so unset strings start empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace April.Common
{
    public class DTOEventArgs : EventArgs
    {
        public string SRCNAME   { get; set; }
        public string DSTNAME   { get; set; }
        public string MESSAGE   { get; set; }

        private List<Object> dataObject = new List<object>();

        public DTOEventArgs()
        {
            this.Clear();
        }

        public DTOEventArgs( string pSrcName, string pDstName, string pMessage = "" )
        {
            this.Clear();

            this.SRCNAME    = pSrcName;
            this.DSTNAME    = pDstName;
            this.MESSAGE    = pMessage;
        }

        public DTOEventArgs ( string pSrcName, string pDstName, string pMessage = "", params Object[] pData )
        {
            this.Clear();

            this.SRCNAME    = pSrcName;
            this.DSTNAME    = pDstName;
            this.MESSAGE    = pMessage;

            // Items are appended in the order passed; with no extra arguments the array is empty
            // and the list stays empty.
            foreach (Object o in pData)
            {
                this.dataObject.Add( o );
            }
        }

        public void Clear()
        {
            this.SRCNAME    = string.Empty;
            this.DSTNAME    = string.Empty;
            this.MESSAGE    = string.Empty;

            this.dataObject.Clear();
        }
    }
}
