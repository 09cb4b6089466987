/*
 * Shows the connecting image above a progress bar, with all layout built by InitializeComponent.
 */
namespace EvleLix
{
    public partial class FgtConnectingControl : FsguiControl
    {
        public FgtConnectingControl()
        {
            InitializeComponent();
        }
    }
}
