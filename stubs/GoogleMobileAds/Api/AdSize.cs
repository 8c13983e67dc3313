/*
 * Stand-in for the Google Mobile Ads plug-in's banner size, named by the banner client interface only.
 */
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
