/*
 * Adds a list of Patient objects to the shared ServiceResponse base type.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class AddDependentResponse : ServiceResponse
    {
        public List<Patient> Patients { get; set; }
    }
}
