using System.ComponentModel;
using System.Windows.Forms;

namespace EvleLix
{
	public class FsguiPanel : System.Windows.Forms.Panel
	{
        private System.ComponentModel.IContainer components;

		public FsguiPanel()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Only calls the base painter; this is the hook for any custom panel drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, never on the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new Container();
		}
		#endregion
	}
}
