using System;
using System.Collections.Generic;
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class PatientVisitImageListResponse : ServiceResponse
    {
        /// <summary>
        /// Uri included with each base64 image data field
        /// </summary>
        /// <value>The URI.</value>
        public string Uri { get; set; }

        public List<PatientVisitImage> PatientVisitImages { get; set; }
    }
}
