/*
 * Sets a non-nullable last visit date and a provider for the inherited visit.
 */
using System;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateLastDoctorVisitDateRequest : GenericVisitRequest
    {
        public string ProviderIdEncrypted { get; set; }

        public DateTime LastDoctorVisitDate { get; set; }
    }
}
