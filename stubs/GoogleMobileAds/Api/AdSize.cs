// Stand-in for the ad plugin's AdSize type, named by src/GoogleMobileAds/Common; no ad service.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
