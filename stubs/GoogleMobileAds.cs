// Stand-in for the Google Mobile Ads plug-in's types that src/windows8 names in its interfaces.
// Nothing here calls them: they are empty, only so that the plug-in's interfaces compile.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
