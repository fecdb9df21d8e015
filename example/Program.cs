/*
 * The one short example: does the host app's part and no more. It points the client at a backend
 * (the stand-in's address by default), signs in through the BLL and prints the patient's pharmacies.
 * Usage: dotnet run --project example [address] [user name] [password]
 */
using System;
using System.Threading.Tasks;
using Mobile.BLL.Common.BusinessObjects;
using Mobile.SAL.Common;
using Mobile.SAL.Common.ServiceAccess;
using Mobile.Util.Common;

namespace Example
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            ServiceConfiguration.UpdateTestServerUrl(args.Length > 0 ? args[0] : "http://127.0.0.1:5080/");

            var account = await new UserAccount().LogIn(args.Length > 1 ? args[1] : "jsmith", args.Length > 2 ? args[2] : "Spring#2026", AppInfo.GetAppVersion(), false);
            if (!account.Successful)
            {
                Console.WriteLine("Sign-in failed: " + string.Join(", ", account.Messages.ConvertAll(m => m.Code)));
                return 1;
            }

            var patient = account.Patients[0];
            var pharmacies = await new PharmacyService(User.Instance.UserName, User.Instance.Password).GetPatientPharmacies(patient.PatientIdEncrypted);
            Console.WriteLine($"Pharmacies of {patient.FirstName} {patient.LastName}:");
            foreach (var pharmacy in pharmacies.Pharmacies ?? new System.Collections.Generic.List<Mobile.DOL.Common.Pharmacy>())
            {
                Console.WriteLine($"  {pharmacy.Name}, {pharmacy.Address1}, {pharmacy.City} {pharmacy.State} {pharmacy.Zip}");
            }
            return 0;
        }
    }
}
