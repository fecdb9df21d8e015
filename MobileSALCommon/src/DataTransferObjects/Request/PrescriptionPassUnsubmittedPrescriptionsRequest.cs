/*
 * Wraps a list of pending prescriptions, serialized under the prescriptions key rather than the
 * property name.
 */
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class PrescriptionPassUnsubmittedPrescriptionsRequest
    {
        [Newtonsoft.Json.JsonProperty("prescriptions")]
        public List<Mobile.DOL.Common.PrescriptionPendingForDdi> PendingPrescriptions { get; set; }
    }
}
