/*
 * Social history answers for alcohol, drugs, immunizations, travel, tobacco and child milestones,
 * each held as a string rather than a bool.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class SocialHistory
    {
        public string AlcoholUse { get; set; }

        public string DrugUse { get; set; }

        public string ImmunizationsUpToDate { get; set; }

        public string RecentTravel { get; set; }

        public string TobaccoUse { get; set; }

        public string IsChildReachingMilestones { get; set; }
    }
}
