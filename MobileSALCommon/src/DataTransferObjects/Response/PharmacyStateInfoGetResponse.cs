/*
 * Adds a list of brief pharmacy records to ServiceResponse under the property Pharmacies.
 */
using System.Collections.Generic;

using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class PharmacyStateInfoGetResponse : ServiceResponse
    {
        public List<PharmacyBrief> Pharmacies { get; set; }
    }
}
