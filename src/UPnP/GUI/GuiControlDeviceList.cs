/*
 * Shows discovered UPnP devices in a details list view, one numbered row per device with its name,
 * IP, MAC, model and firmware, and lets the user sort and reconfigure them. RefreshDeviceList
 * fills the rows and stores each UpnpDevice in its row's Tag, and both the nested column sorter
 * and the activation handler read the device back from there. Clicking a header hands that column
 * to one shared sorter, which flips between ascending and descending on repeated clicks, and the
 * rows are renumbered afterwards. Activating a row logs in as admin, refreshes the device's
 * network settings, shows an editing dialog and sends the edited settings back to the device.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace EvleLix.UPnP.GUI
{
    public partial class GuiControlDeviceList : UserControl
    {
        public GuiControlDeviceList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sorts the rows by the clicked column and then rewrites the No column so the numbers run
        /// 1..n in the new order.
        /// </summary>
        private void OnDeviceListViewColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter is attached on the first header click rather than at construction.
            if (mDeviceListView.ListViewItemSorter == null)
            {
                mDeviceListView.ListViewItemSorter = mDeviceListViewColumnSorter;
            }
            // The current cursor is saved so it can be put back after the wait cursor.
            Cursor current = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Setting the same column again flips the order. For example, clicking IP Address
                // twice sorts ascending and then descending.
                mDeviceListViewColumnSorter.ColumnToSort = mDeviceListView.Columns[e.Column];
                mDeviceListView.Sort();

                // Item.Text is the No column, so after sorting, the first row shows 1, the second
                // 2, and so on.
                int i = 0;
                foreach (ListViewItem item in mDeviceListView.Items)
                {
                    item.Text = (++i).ToString();
                }
            }
            catch (System.Exception)
            {
            };
            Cursor.Current = current;
        }

        /// <summary>
        ///  clear the device list
        /// </summary>
        public void Clear()
        {
            // Resetting the sorter means the first header click after a refill sorts ascending.
            mDeviceListViewColumnSorter.ColumnToSort = null;
            mDeviceListView.Items.Clear();
        }

        /// <summary>
        ///  list the devices
        /// </summary>
        /// <param name="deviceList">Device list</param>
        public void RefreshDeviceList(IEnumerable<UpnpDevice> deviceList)
        {
            Clear();

            // Numbering starts at 1 and advances only for added rows, so skipped null entries
            // leave no gaps.
            int index = 1;
            foreach (UpnpDevice upnpDevice in deviceList)
            {
                if (upnpDevice == null) continue;
                string[] subItems = {
                    upnpDevice.DeviceName,
                    upnpDevice.IPv4Address,
                    upnpDevice.MacAddress,
                    upnpDevice.ModelName,
                    upnpDevice.FirmwareVersion
                };
                ListViewItem listItem = mDeviceListView.Items.Add(index.ToString());
                // The sorter and the activation handler both cast this Tag back to UpnpDevice.
                listItem.Tag = upnpDevice;
                listItem.SubItems.AddRange(subItems);
                ++index;
            }
        }

        /// <summary>
        ///  Do authenticate admin user
        /// </summary>
        /// <param name="upnpDevice">the device need to do authenticate admin user</param>
        /// <returns>true: the login succeeded. false: login failed or the user did cancel the login</returns>
        private bool DoAuthenticateAdminUser(UpnpDevice upnpDevice)
        {
            // Credentials are tried in order: first those cached on the device, then those
            // remembered per MAC address in the shared dictionary, and only then the login dialog.
            UpnpUserInfo userInfo = upnpDevice.AdminUserInfo;
            if (userInfo == null)
            {
                // The shared dictionary is read and written only under a lock on the dictionary
                // object itself.
                lock (UpnpHelper.MacAddressUserInfoDict)
                {
                    UpnpHelper.MacAddressUserInfoDict.TryGetValue(upnpDevice.MacAddress, out userInfo);
                }
            }
            // AuthenticateAdminUser returning 0 is treated as success; any other value falls
            // through to the dialog.
            if ((userInfo != null) && (upnpDevice.AuthenticateAdminUser(userInfo) == 0))
            {
                return true;
            }

            GuiDialogLogin dialogLogin = new GuiDialogLogin();
            dialogLogin.Text = "Login to " + upnpDevice.DeviceName;
            // The dialog is shown again after each failed login until the user succeeds or closes
            // it without OK.
            while (true)
            {
                // show the dialog login
                if (dialogLogin.ShowDialog() != DialogResult.OK)
                {
                    dialogLogin.Dispose();
                    return false;
                }
                userInfo = dialogLogin.GetUserInfo();
                if (upnpDevice.AuthenticateAdminUser(userInfo) == 0)
                {
                    break;
                }
            }
            dialogLogin.Dispose();
            // Storing the working credentials on the device and under its MAC address lets later
            // activations skip the prompt.
            upnpDevice.AdminUserInfo = userInfo;
            lock (UpnpHelper.MacAddressUserInfoDict)
            {
                UpnpHelper.MacAddressUserInfoDict[upnpDevice.MacAddress] = userInfo;
            }
            return true;
        }

        private void OnDeviceListViewItemActivate(object sender, System.EventArgs e)
        {
            // This guard stops a second activation from starting while modal dialogs or the wait
            // loop below are still running for the first one.
            if (mInActivateProcessing)
            {
                return;
            }
            mInActivateProcessing = true;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // MultiSelect is off in the designer, so at most one item is processed here.
                foreach (ListViewItem lvi in mDeviceListView.SelectedItems)
                {
                    if (lvi.Tag == null) continue;

                    UpnpDevice upnp = lvi.Tag as UpnpDevice;
                    if (upnp == null) continue;
                    if (DoAuthenticateAdminUser(upnp) == false)
                    {
                        continue;
                    }
                    // Refresh the device, get the network settings and device description
                    Cursor.Current = Cursors.WaitCursor;
                    int r = 0;
                    try
                    {
                        // An exception is treated the same as a negative result and leads to the
                        // no-response warning.
                        r = upnp.RefreshNetworkSettings(UpnpDevice.RefreshNetworkSettingsOption.Default);
                    }
                    catch
                    {
                        r = -1;
                    }
                    Cursor.Current = Cursors.Default;
                    if (r < 0)
                    {
                        MessageBox.Show("No response from the device, please try again later.", upnp.DeviceName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }

                    // Without a device description the dialog is skipped silently.
                    UpnpDeviceDescription upnpDesc = upnp.UpnpDeviceDesc;
                    if (upnpDesc == null) continue;

                    GuiDialogNetworkSettings guiNetworkSettings = new GuiDialogNetworkSettings();
                    guiNetworkSettings.SetNetworkSettings(upnp, upnp.NetworkSettings);
                    // ShowDialog
                    if (guiNetworkSettings.ShowDialog() != DialogResult.OK)
                    {
                        guiNetworkSettings.Dispose();
                        continue;
                    }

                    // Change the network settings
                    UpnpNetworkSettings networkSettings = new UpnpNetworkSettings();
                    // The settings are read out of the dialog before it is disposed.
                    guiNetworkSettings.GetNetworkSettings(networkSettings);
                    guiNetworkSettings.Dispose();
                    if (upnp.ConfigNetwork(networkSettings, UpnpDevice.ConfigNetworkOption.Default) == 0)
                    {
                        if (networkSettings.IPv4IpMode == UpnpNetworkSettings.IpMode.Static)
                        {
                            // SubItems[2] is the IP Address column: index 0 is No and index 1 is
                            // Device Name.
                            lvi.SubItems[2].Text = networkSettings.IPv4Address;
                        }
                        // After a successful change, AppHelper.DoAppEvents is called nine times
                        // with a 300 ms sleep after each, about 2.7 seconds in all.
                        for (int i = 0; i < 9; ++i)
                        {
                            AppHelper.DoAppEvents();
                            System.Threading.Thread.Sleep(300);
                        }
                    }
                }
            }
            finally
            {
                // The finally block clears the guard and the cursor even if a dialog or device
                // call throws.
                mInActivateProcessing = false;
                this.Cursor = null;
            }
        }

        private bool mInActivateProcessing = false;

        /// <summary>
        /// Compares list rows by the UpnpDevice in their Tag. It picks the property from the
        /// clicked column's Tag string, which must match the Tag values set in the designer.
        /// </summary>
        private class DeviceListViewColumnSorter : IComparer
        {
            private SortOrder mOrderOfSort = SortOrder.Ascending;

            // Specifies the column to be sorted
            private ColumnHeader mColumnToSort = null;
            public ColumnHeader ColumnToSort
            {
                get
                {
                    return mColumnToSort;
                }
                set
                {
                    // Re-selecting the current column only toggles the order; a different column
                    // resets it to ascending.
                    if (value == mColumnToSort)
                    {
                        if (mOrderOfSort == SortOrder.Ascending)
                        {
                            mOrderOfSort = SortOrder.Descending;
                        }
                        else
                        {
                            mOrderOfSort = SortOrder.Ascending;
                        }
                    }
                    else
                    {
                        mColumnToSort = value;
                        mOrderOfSort = SortOrder.Ascending;
                    }
                }
            }

            /// <summary>
            ///	Compare the two device
            /// </summary>
            /// <param name="x">object 1</param>
            /// <param name="y">object 2</param>
            /// <returns>the comparison result of the sorted column, negated for descending order</returns>
            public int Compare(object x, object y)
            {
                // With no usable column, every pair compares equal. The No column's tag matches
                // none of the branches below, so it also yields 0.
                if ((mColumnToSort == null) || (mColumnToSort.Tag == null))
                {
                    return 0;
                }
                if (mColumnToSort.Tag is string == false)
                {
                    return 0;
                }
                string tag = (string)mColumnToSort.Tag;
                // Every item's Tag is assumed to hold an UpnpDevice, as RefreshDeviceList stores
                // it.
                UpnpDevice device1 = (UpnpDevice)((ListViewItem)x).Tag;
                UpnpDevice device2 = (UpnpDevice)((ListViewItem)y).Tag;

                int compareResult = 0;
                if (tag == "DeviceName")
                {
                    compareResult = device1.DeviceName.CompareTo(device2.DeviceName);
                }
                else if (tag == "IpAddress")
                {
                    compareResult = device1.IPv4Address.CompareTo(device2.IPv4Address);
                }
                else if (tag == "MacAddress")
                {
                    compareResult = device1.MacAddress.CompareTo(device2.MacAddress);
                }
                else if (tag == "ModelName")
                {
                    compareResult = device1.ModelName.CompareTo(device2.ModelName);
                }
                else if (tag == "Firmware")
                {
                    compareResult = device1.FirmwareVersion.CompareTo(device2.FirmwareVersion);
                }
                // Descending order is produced by negating the ascending result.
                if (mOrderOfSort == SortOrder.Descending)
                {
                    return -compareResult;
                }
                return compareResult;
            }
        }

        /// <summary>
        /// One instance serves all sorts, so its column and order persist between header clicks.
        /// </summary>
        private DeviceListViewColumnSorter mDeviceListViewColumnSorter = new DeviceListViewColumnSorter();
    }
}
