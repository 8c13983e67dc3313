/*
 * Lists the six screen anchors for an ad: the top or bottom edge, or one of four corners.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Explains where to put the ad within your root view.
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
