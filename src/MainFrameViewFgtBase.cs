using System;

namespace EvleLix
{
	/// <summary>
	/// Base of the views bound to one attached device. Assigning UsbZalnoFen runs
	/// OnZalnoFenAssigned, where a view fills itself from the device; OnCleanup runs before the view
	/// leaves the panel.
	/// </summary>
	public class MainFrameViewFgtBase : MainFrameView
	{
		ZalnoFen usbZalnoFen = null;

		public ZalnoFen UsbZalnoFen
		{
			get { return usbZalnoFen; }
			set
			{
				usbZalnoFen = value;
				OnZalnoFenAssigned();
			}
		}

		protected virtual void OnZalnoFenAssigned()
		{
		}

		public virtual void OnCleanup(object sender, EventArgs e)
		{
		}
	}
}
