/*
 * Base view that adds nothing to MainFrameView: its constructor only creates a component
 * container, which Dispose releases before disposing the base view.
 */
using System.ComponentModel;

namespace EvleLix
{
    public class MainFrameViewFdsBase : MainFrameView
    {
        private IContainer components;

        public MainFrameViewFdsBase()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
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
