/*
 * The backend environment that the app talks to: one shared instance, set by name, with the
 * address of a custom server for the Custom environment.
 */
using System;

namespace Mobile.Util.Common
{
    public class ApplicationEnvironment
    {
        public enum EnvironmentType
        {
            Demo,
            Training,
            Sandbox,
            Staging,
            QA,
            LPQA1,
            LPQA2,
            LPQA3,
            LPQA4,
            LPQA5,
            LPDev,
            LPDev1,
            LPDev2,
            LPDev3,
            LPDev4,
            LPDev5,
            Production,
            Custom
        }

        public static ApplicationEnvironment Instance { get; } = new ApplicationEnvironment();

        public EnvironmentType CurrentEnvironment { get; private set; } = EnvironmentType.Production;
        public string CustomServer { get; private set; }

        public void SetCurrentEnvironment(string environmentName, string customServer)
        {
            CurrentEnvironment = (EnvironmentType)Enum.Parse(typeof(EnvironmentType), environmentName, true);
            CustomServer = customServer;
        }
    }
}
