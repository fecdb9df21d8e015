/*
 * Adds plan info and a patient list to ServiceResponse; only the care authorization is bound to an
 * explicit JSON key, careAuthorization.
 */
using System.Collections.Generic;
using Mobile.DOL.Common;
using Newtonsoft.Json;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
	public class GetDependentInfoResponse : ServiceResponse
	{
	    public PlanInfo PlanInfo { get; set; }
		public List<Patient> Patients { get; set; }

		[JsonProperty("careAuthorization")]
		public RegistrationCareAuthorization CareAuthorization { get; set; }
	}
}
