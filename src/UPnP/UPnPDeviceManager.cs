/*
 * Keeps a process-wide registry of device managers, each owning a list of searchers and a list of
 * found devices. Managers come only from the factory, which adds the family's searchers and
 * registers the result in a static list, so an IPv4 address can be checked across every manager.
 * Searchers are added first, then StartSearchingDevices starts each one with the given timeout,
 * and devices enter the device list through the add methods. Each list is locked on itself while
 * it is read or changed.
 */
using System;
using System.Collections.Generic;

namespace EvleLix.UPnP
{
    public class UpnpDeviceManager
    {
        // Device Manager class is the central point for device searching, searching option
        // configuration, device list management
        private static List<UpnpDeviceManager> DeviceManagerList = new List<UpnpDeviceManager>();

        UpnpSearcherList mSearcherList = new UpnpSearcherList();
        UpnpDeviceList mDeviceList = new UpnpDeviceList();
        /// <summary>
        /// Cleared by StartSearchingDevices; in this class it becomes true only through the
        /// SearchingDevicesDone setter.
        /// </summary>
        bool mSearchingDevicesDone;

        private UpnpDeviceManager()
        {
        }

        // Factory function
        public static UpnpDeviceManager CreateUpnpDeviceManager(UpnpDeviceFamily deviceFamily)
        {
            UpnpDeviceManager upnpDeviceManager = null;
            switch (deviceFamily)
            {
                case UpnpDeviceFamily.GaldaviaCamera:
                    upnpDeviceManager = CreateDeviceManagerGaldaviaCamera();
                    break;
                // The switch family builder returns null, so nothing is registered and the caller
                // gets null back.
                case UpnpDeviceFamily.GaldaviaSwitch:
                    upnpDeviceManager = CreateDeviceManagerGaldaviaSwitch();
                    break;
                default:
                    // Unknown families get a manager with no searchers, which is still registered.
                    upnpDeviceManager = new UpnpDeviceManager();
                    break;
            }
            if (upnpDeviceManager != null)
            {
                lock (DeviceManagerList)
                {
                    DeviceManagerList.Add(upnpDeviceManager);
                }

            }
            return upnpDeviceManager;
        }

        private static UpnpDeviceManager CreateDeviceManagerGaldaviaCamera()
        {
            UpnpDeviceManager upnpDeviceManager = new UpnpDeviceManager();
            // The searcher receives the manager it belongs to; if the factory returns null,
            // AddUpnpSearcher ignores it and the manager has no searchers.
            upnpDeviceManager.AddUpnpSearcher(UpnpSearcherFactory.CreateUpnpSearcher(upnpDeviceManager, UpnpDeviceFamily.GaldaviaCamera, UpnpSearchMode.Brickcom));
            return upnpDeviceManager;
        }

        private static UpnpDeviceManager CreateDeviceManagerGaldaviaSwitch()
        {
            return null;
        }


        // Check whether the IPv4 address is used by any existing UPnP devices

        public static bool IsIPv4AddressUsed(string ipv4Address)
        {
            lock (DeviceManagerList)
            {
                // Each manager's device list is locked while the registry lock is held, so the
                // order is always registry first, then device list.
                foreach (UpnpDeviceManager upnpDeviceManager in DeviceManagerList)
                {
                    if (upnpDeviceManager.FindDeviceByIPv4Address(ipv4Address) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public UpnpDevice FindDeviceByIPv4Address(string ipv4Address)
        {
            lock (mDeviceList)
            {
                foreach (UpnpDevice upnpDevice in mDeviceList)
                {
                    if (upnpDevice.IsIPv4AddressUsedByDevice(ipv4Address))
                        return upnpDevice;
                }
            }
            return null;
        }

        public int AddUpnpSearcher(UpnpSearcher upnpSearcher)
        {
            // Returns -1 for a null searcher, otherwise the list size after adding, e.g. 1 for the
            // first searcher.
            int searcherCount = -1;

            if (upnpSearcher == null)
                return searcherCount;

            lock (mSearcherList)
            {
                mSearcherList.Add(upnpSearcher);
                searcherCount = mSearcherList.Count;
            }
            return searcherCount;
        }

        public int GetSearchTimeoutDefault()
        {
            // Takes the largest default among the searchers, e.g. 3000 and 5000 give 5000; it
            // stays 0 when there are no searchers.
            int searchTimeout = 0;
            lock (mSearcherList)
            {
                foreach (UpnpSearcher upnpSearcher in mSearcherList)
                {
                    if (upnpSearcher.SearchTimeoutDefault > searchTimeout)
                    {
                        searchTimeout = upnpSearcher.SearchTimeoutDefault;
                    }
                }
            }
            return searchTimeout;
        }

        public int AddUpnpDevice(UpnpDevice upnpDevice)
        {
            int deviceCount = -1;

            if (upnpDevice == null)
                return deviceCount;

            lock (mDeviceList)
            {
                mDeviceList.Add(upnpDevice);
                deviceCount = mDeviceList.Count;
            }
            return deviceCount;
        }

        public int AddUpnpDeviceList(UpnpDeviceList upnpDeviceList)
        {
            // Returns -1 for a null list, otherwise the total device count after the merge.
            int deviceCount = -1;

            if (upnpDeviceList == null)
                return deviceCount;

            lock (mDeviceList)
            {
                mDeviceList.AddList(upnpDeviceList);
                deviceCount = mDeviceList.Count;
            }
            return deviceCount;
        }

        private static Boolean IsGaldaviaCameraDevice(UpnpDevice device)
        {
            return (device != null && device is GaldaviaCamera.GaldaviaCamera);
        }

        public void ClearGaldaviaCameraDevices()
        {
            lock (mDeviceList)
            {
                // Removes only the cameras and leaves other device types in the list.
                mDeviceList.RemoveAll(IsGaldaviaCameraDevice);
            }
        }

        public IEnumerable<UpnpDevice> GetGaldaviaCameraDevices()
        {
            // Because this is an iterator, the lock is taken only when enumeration starts and is
            // held until it ends or is disposed, so the caller's loop body runs with the device
            // list locked.
            lock (mDeviceList)
            {
                foreach (UpnpDevice device in mDeviceList)
                {
                    GaldaviaCamera.GaldaviaCamera galdaviaCamera = device as GaldaviaCamera.GaldaviaCamera;
                    if (galdaviaCamera != null)
                    {
                        yield return galdaviaCamera;
                    }
                }
            }
        }

        public bool SearchingDevicesDone
        {
            get { return mSearchingDevicesDone; }
            set { mSearchingDevicesDone = value; }
        }

        public int StartSearchingDevices(int timeoutMilliseconds)
        {
            // The flag is cleared before any searcher starts, and the method always returns 0
            // whether or not any searcher exists.
            mSearchingDevicesDone = false;
            lock (mSearcherList)
            {
                foreach (UpnpSearcher upnpSearcher in mSearcherList)
                {
                    upnpSearcher.StartSearching(timeoutMilliseconds, UpnpSearcher.SearchOption.Default);
                }
            }
            return 0;
        }
    }
}
