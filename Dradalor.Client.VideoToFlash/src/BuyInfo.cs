/*
 * The order page: the buy page of the product's site, for this product and vendor, tagged with the
 * LinkID when asked (as the help and support links are).
 */
using System;
using ProjectInfoManager;

namespace Dradalor.Client.VideoToFlash
{
    public static class BuyInfo
    {
        public static string getBuyNowUrl(bool withLinkID)
        {
            string url = ReleaseInfo.ProductPage + "buy.html?product=" + Uri.EscapeDataString(ReleaseInfo.ProductID)
                + "&vendor=" + Uri.EscapeDataString(ReleaseInfo.VendorID);
            if (withLinkID && !string.IsNullOrEmpty(ReleaseInfo.LinkID))
            {
                url += "&linkid=" + Uri.EscapeDataString(ReleaseInfo.LinkID);
            }
            return url;
        }
    }
}
