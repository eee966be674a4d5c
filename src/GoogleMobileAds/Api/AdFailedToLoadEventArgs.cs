/*
 * EventArgs subclass whose only data is a settable Message string.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs {
        public AdFailedToLoadEventArgs(){
        }

        public string Message{
            get; set;
        }
    }
}
