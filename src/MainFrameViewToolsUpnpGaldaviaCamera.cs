using System;
using System.Windows.Forms;
using EvleLix.UPnP.GUI;

namespace EvleLix
{
	/// <summary>
	/// Tools view of the camera discovery tool: it hosts the camera list and searches each time it
	/// is shown.
	/// </summary>
	public class MainFrameViewToolsUpnpGaldaviaCamera : MainFrameViewToolsBase
	{
		private GuiViewGaldaviaCamera cameraView;

		public MainFrameViewToolsUpnpGaldaviaCamera()
		{
			cameraView = new GuiViewGaldaviaCamera();
			cameraView.Dock = DockStyle.Fill;
			cameraView.Name = "cameraView";
			Controls.Add(cameraView);
		}

		public override void OnShown(object sender, EventArgs e)
		{
			cameraView.DoSearch();
		}
	}
}
