namespace EvleLix.UPnP
{
    /// <summary>
    /// GuiView is base class of the view which is created
    /// from the designer
    /// </summary>
    public partial class GuiView : GUI.GuiControl
    {
        /// <summary>
        /// Called when the instance is created
        /// </summary>
        public GuiView()
        {
            // Only creates the designer container; derived views build their controls in their own
            // constructors.
            InitializeComponent();
        }
    }
}
