/*
 * Adds a list of medical specialties to ServiceResponse, null until the payload fills it.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetMedicalSpecialtiesResponse : ServiceResponse
    {
        public List<MedicalSpecialty> MedicalSpecialties { get; set; }
    }
}
