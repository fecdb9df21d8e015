/*
 * Adds a Patient list to ServiceResponse, shaped the same as AddDependentResponse.
 */
using System.Collections.Generic;

using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class DeleteDependentResponse : ServiceResponse
    {
        public List<Patient> Patients { get; set; }
    }
}
