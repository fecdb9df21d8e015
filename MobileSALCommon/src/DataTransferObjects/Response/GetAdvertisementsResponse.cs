/*
 * Carries banner, left and right advertisement image lists and one video, plus a cycling delay
 * stored as a long, a cycling type string and a video autoplay flag.
 */
using System.Collections.Generic;
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class GetAdvertisementsResponse : ServiceResponse
    {
        public List<AdvertisementImage> BannerAdvertisements { get; set; }
        public long CyclingDelay { get; set; }
        public string CyclingType { get; set; }
        public List<AdvertisementImage> LeftSideAdvertisements { get; set; }
        public List<AdvertisementImage> RightSideAdvertisements { get; set; }
        public bool ShouldVideoAutoPlay { get; set; }
        public AdvertisementVideo Video { get; set; }
    }
}
