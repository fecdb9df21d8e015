/*
 * Adds a list of Language objects to ServiceResponse, null until set.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class PatientLanguagesResponse : ServiceResponse
    {
        public List<Language> Languages { get; set; }
    }
}
