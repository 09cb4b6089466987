/*
 * Hosts the device list for the GaldaviaCamera family and drives a timed search for those devices.
 * A search started by the refresh button or DoSearch clears the list, shows a centered progress
 * panel and starts a timer. Each tick advances the progress bar by the timer interval until the
 * search timeout is reached, then polls the device manager until it reports the search is done.
 * Only then is the panel hidden and the list refilled, because RefreshDeviceList does nothing
 * while the panel is visible.
 */
using System;
using System.Windows.Forms;

namespace EvleLix.UPnP.GUI
{
    public partial class GuiViewGaldaviaCamera : GuiView
    {
        /// <summary>
        /// Elapsed search time in milliseconds; it is reset to 0 at the start of each search.
        /// </summary>
        int mSearchingMilliseconds = 0;

        /// <summary>
        ///  Device manager
        /// </summary>
        private UpnpDeviceManager mDeviceManager = UpnpDeviceManager.CreateUpnpDeviceManager(UpnpDeviceFamily.GaldaviaCamera);

        /// <summary>
        ///  Constructor
        /// </summary>
        public GuiViewGaldaviaCamera() : base()
        {
            InitializeComponent();
            InitializeAfterCreated();
        }

        /// <summary>
        ///  this method will be called after the components are initialized,
        ///   it hides the searching panel and lists the devices
        /// </summary>
        private void InitializeAfterCreated()
        {
            this.SuspendLayout();
            // The list view also fills the middle panel, so the searching panel is brought to the
            // front to be drawn on top of it.
            mSearchingPanel.BringToFront();
            mSearchingPanel.Visible = false;
            this.ResumeLayout();
            this.PerformLayout();
            RefreshDeviceList();
        }

        /// <summary>
        ///  list the devices
        /// </summary>
        public void RefreshDeviceList()
        {
            // A visible searching panel means a search is in progress, so the list is not refilled
            // until it ends.
            if (mSearchingPanel.Visible)
            {
                return;
            }
            mDeviceListView.RefreshDeviceList(mDeviceManager.GetGaldaviaCameraDevices());
        }

        /// <summary>
        ///  The size of middle panel changed
        /// </summary>
        private void OnMiddlePanelSizeChanged(object sender, System.EventArgs e)
        {
            // Centers the panel. For example, a 640x399 middle panel and a 371x69 searching panel
            // give Left 134 and Top 165.
            mSearchingPanel.Left = (mMiddlePanel.Width - mSearchingPanel.Width) / 2;
            mSearchingPanel.Top = (mMiddlePanel.Height - mSearchingPanel.Height) / 2;
        }

        /// <summary>
        ///  all the devices have been found 
        /// </summary>
        private void OnSearchingDone(object sender, System.EventArgs e)
        {
            mSearchingTimer.Enabled = false;
            // The panel must be hidden before RefreshDeviceList, or that call would return early.
            mSearchingPanel.Visible = false;
            RefreshDeviceList();
            mRefreshButton.Enabled = true;
            mDeviceListView.Enabled = true;
        }

        private void OnSearchingTimerTick(object sender, System.EventArgs e)
        {
            // Once the timeout has elapsed, the timer keeps ticking and checks each time until the
            // manager reports completion.
            if (mSearchingMilliseconds >= mSearchingProgressBar.Maximum)
            {
                if (mDeviceManager.SearchingDevicesDone)
                {
                    mSearchingTimer.Enabled = false;
                    OnSearchingDone(sender, e);
                }
            }
            else
            {
                // The elapsed time is clamped at Maximum for the bar. With the 3000 ms fallback
                // and the default 100 ms interval, the bar fills after 30 ticks.
                mSearchingMilliseconds += mSearchingTimer.Interval;
                if (mSearchingMilliseconds < mSearchingProgressBar.Maximum)
                {
                    mSearchingProgressBar.Value = mSearchingMilliseconds;
                }
                else
                {
                    mSearchingProgressBar.Value = mSearchingProgressBar.Maximum;
                }
            }
        }

        /// <summary>
        ///  This method will be called when the button refresh is clicked
        /// </summary>
        private void OnRefreshButtonClick(object sender, System.EventArgs e)
        {
            mDeviceListView.Clear();
            mDeviceListView.Enabled = false;
            mRefreshButton.Enabled = false;
            mSearchingMilliseconds = 0;
            mSearchingProgressBar.Value = 0;
            mSearchingPanel.Visible = true;
            mSearchingTimer.Enabled = true;
            int searchTimeout = mDeviceManager.GetSearchTimeoutDefault();
            // A non-positive default timeout is replaced by 3000 ms, which also becomes the
            // progress bar maximum.
            if (searchTimeout <= 0) searchTimeout = 3000;
            mSearchingProgressBar.Maximum = searchTimeout;
            mDeviceManager.ClearGaldaviaCameraDevices();
            mDeviceManager.StartSearchingDevices(mSearchingProgressBar.Maximum);
        }

        /// <summary>
        ///  do search
        /// </summary>
        public void DoSearch()
        {
            // A disabled refresh button means a search is already running, so the call is ignored.
            if (mRefreshButton.Enabled == false) return;
            OnRefreshButtonClick(null, null);
        }
    }
}
