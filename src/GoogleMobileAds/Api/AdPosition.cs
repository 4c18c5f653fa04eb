/*
 * Screen edge where a banner is placed: top or bottom.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
  public enum AdPosition
  {
    Top,
    Bottom
  }
}
