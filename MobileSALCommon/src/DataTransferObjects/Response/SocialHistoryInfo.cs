/*
 * A plain class rather than a ServiceResponse that pairs each topic, alcohol, drugs, tobacco,
 * immunizations, child milestones and recent travel, with two strings, one carrying a YesNo
 * suffix, and keeps the related questions as a separate list.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class SocialHistoryInfo
    {
        public string AlcoholUse { get; set; }
        public string AlcoholUseYesNo { get; set; }
        public string DrugUse { get; set; }
        public string DrugUseYesNo { get; set; }
        public string ImmunizationsUpToDate { get; set; }
        public string ImmunizationsUpToDateYesNo { get; set; }
        public string IsChildReachingMilestones { get; set; }
        public string IsChildReachingMilestonesYesNo { get; set; }
        public string RecentTravel { get; set; }
        public string RecentTravelYesNo { get; set; }
        public string TobaccoUse { get; set; }
        public string TobaccoUseYesNo { get; set; }

        public List<SocialHistoryQuestion> Questions { get; set; }
    }
}
