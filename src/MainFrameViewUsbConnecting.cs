/*
 * Shows a USB connection hint with a progress bar that keeps looping while the timer, enabled by
 * the designer, ticks.
 */
using EvleLix;
using System;

namespace EvleLix
{
    public partial class MainFrameViewUsbConnecting : MainFrameView
    {
        private uint mainTimerTicks;

        public MainFrameViewUsbConnecting()
        {
            InitializeComponent();
        }

        private void InitializeAfterCreated()
        {
        }

        private void OnMainTimerTick(object sender, EventArgs e)
        {
            mainTimerTicks++;
            // Each tick adds one until the value reaches 100, then wraps to 0, so the bar loops.
            if(usbProgressBar.Value < 100)
            {
                usbProgressBar.Value += 1;
                return;
            }
            usbProgressBar.Value = 0;
        }
    }
}
