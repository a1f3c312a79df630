// Stand-in for the AdMob plug-in: no ads are served; it records whether the banner is hidden.
public static class AdMobAndroid
{
	public static bool bannerHidden;

	public static void hideBanner(bool shouldHide)
	{
		bannerHidden = shouldHide;
	}
}
