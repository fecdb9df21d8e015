/*
 * Pairs a patient contact record with a list of states, both on ServiceResponse.
 */
using System.Collections.Generic;

using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class PatientContactInfoResponse : ServiceResponse
    {
        public PatientContact PatientContact { get; set; }
        public List<State> States { get; set; }
    }
}
