/*
 * Internal holder for a release date, a version number and a session-use flag.
 */
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    class SystemInfo
    {
        public DateTime ReleaseDate { get; set; }
        public String VersionNumber { get; set; }
        public Boolean UseSession { get; set; }
    }
}
