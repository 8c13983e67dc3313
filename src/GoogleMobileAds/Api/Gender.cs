/*
 * Gender values for ad targeting; Unknown is first, so it is the default.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Gender values used for targeting.
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
