/*
 * Adds relationship types, typed as Relationship, to ServiceResponse under RelationshipTypes.
 */
using System.Collections.Generic;

using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class PatientRelationshipsResponse : ServiceResponse
    {
        public List<Relationship> RelationshipTypes { get; set; }
    }
}
