/*
 * Part of the clinic backend stand-in: (to be filled).
 */
using Microsoft.AspNetCore.Builder;

namespace ClinicServer
{
    public static class Patients
    {
        public static void Map(WebApplication app, State state)
        {
        }
    }
}
