/*
 * An empty view base that only creates a component container and disposes it with the control.
 */
using System.ComponentModel;

namespace EvleLix
{
    public class MainFrameViewToolsBase : MainFrameView
    {
        private IContainer components;

        public MainFrameViewToolsBase()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Checking disposing keeps finalization from touching the container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
