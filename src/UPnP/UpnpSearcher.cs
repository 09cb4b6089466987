/*
 * Base for device search strategies. Each subclass sets its search mode and default timeout and
 * implements StartSearching, reporting devices to the device manager passed in at construction.
 * StopSearching here just returns 0.
 */
using System;

namespace EvleLix.UPnP
{
    public abstract class UpnpSearcher
    {
        protected UpnpSearchMode mSearchMode;
        protected UpnpDeviceManager mUpnpDeviceManager;

        /// <summary>
        /// Subclasses set this in their constructors, for example 1000 ms for the Brickcom
        /// searcher.
        /// </summary>
        protected int mSearchTimeoutDefault;
        public int SearchTimeoutDefault
        {
            get { return mSearchTimeoutDefault; }
        }

        [FlagsAttribute]
        public enum SearchOption
        {
            Default = 0,
        }
        public abstract int StartSearching(int timeoutMilliseconds, SearchOption searchOptions);

        // ---------------------
        // return non-zero: timeout,
        // return 0: success
        // ---------------------
        public virtual int StopSearching()
        {
            return 0;
        }

        public UpnpSearcher(UpnpDeviceManager deviceManager)
        {
            mUpnpDeviceManager = deviceManager;
        }
    }
}
