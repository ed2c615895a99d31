// Stand-in for the mobile ads plugin's AdRequest, which is not on these machines: no job calls the ad
// interfaces, so it only has to compile.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
