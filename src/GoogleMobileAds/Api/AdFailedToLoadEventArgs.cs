/*
 * Event data for a failed ad load, carrying its message as a settable string.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : System.EventArgs
	{
		public AdFailedToLoadEventArgs()
		{
		}
		public string Message
		{
			get;
			set;
		}
	}
}
