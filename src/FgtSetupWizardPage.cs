using System;
using System.ComponentModel;
using System.Drawing;

namespace EvleLix
{
	/// <summary>
	/// Wizard Page Base Class
	/// </summary>
	public class FgtSetupWizardPage : WizardPage
	{
		private System.ComponentModel.IContainer components;
		protected WizardPictureBox helpPictureBox;
		protected WizardLabel helpLabel;

		/// <summary>
		/// Class constructor
		/// </summary>
		public FgtSetupWizardPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The UsbZalnoFen for the ZalnoFen of the wizard this page belongs to
		/// </summary>
		public ZalnoFen UsbZalnoFen
		{
			get
			{
				// Returns null when the page is not attached to an FgtSetupWizard.
				if (OwnerWizard == null) 
				{
					return null;
				}
				else if (!(OwnerWizard is FgtSetupWizard))
				{
					return null;
				}

				return (OwnerWizard as FgtSetupWizard).UsbZalnoFen;
			}
		}

		/// <summary>
		/// Event notifying the page is about to be activated
		/// </summary>
		public override void OnWizardPageShow()
		{
			base.OnWizardPageShow ();

			// Resize WizardLabel
			if (Parent != null)
			{
				int parentWidth = Parent.Width;
			
				// Clip the label to the parent with a 4-pixel margin, then to this page, so the
				// narrower of the two wins. For example, Left 46 and Width 483 in a 500-wide
				// parent gives 500 - 46 - 4 = 450. The label is only ever narrowed, never widened
				// back.
				if (helpLabel.Left + helpLabel.Width + 4 > parentWidth)
				{
					helpLabel.Width = parentWidth - helpLabel.Left - 4;
				}
				if (helpLabel.Left + helpLabel.Width + 4 > Width)
				{
					helpLabel.Width = Width - helpLabel.Left - 4;
				}
			}
		}

		/// <summary>
		/// Attempt to parse the text in the specified textbox into an integer.
		/// If errors occur while parsing, the errorDefault value is assigned to the textbox.
		/// </summary>
		/// <param name="textBox">The textbox</param>
		/// <param name="errorDefault">The default value in case of failure</param>
		protected virtual int ParseIntFromTextBox(System.Windows.Forms.TextBox textBox, int errorDefault)
		{
			string str = textBox.Text.Trim();
			int val = 0;

			try
			{
				// Empty, non-numeric or out-of-range Int32 text all throw here and take the
				// default path.
				val = Int32.Parse(str);
				// Write the value back in canonical form, so " 007 " becomes "7".
				textBox.Text = val.ToString();
			}
			catch (Exception)
			{
				val = errorDefault;
				// Replace bad input with the default so the box always shows the returned value.
				textBox.Text = errorDefault.ToString();
			}

			return val;
		}

		/// <summary>
		/// Attempt to parse the text in the specified textbox into an integer.
		/// If errors occur while parsing, the errorDefault is returned.
		/// </summary>
		/// <param name="textBox">The textbox</param>
		/// <param name="errorDefault">The default value in case of failure</param>
		protected virtual int TryParseIntFromTextBox(System.Windows.Forms.TextBox textBox, int errorDefault)
		{
			string str = textBox.Text.Trim();
			int val = 0;

			try
			{
				val = Int32.Parse(str);
				textBox.Text = val.ToString();
			}
			catch (Exception)
			{
				// Unlike ParseIntFromTextBox, bad input stays in the box untouched.
				val = errorDefault;
			}

			return val;
		}

		/// <summary>
		/// Cleanup active resources
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.helpLabel = new WizardLabel();
			this.helpPictureBox = new WizardPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
			this.SuspendLayout();
			// helpLabel
			this.helpLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.helpLabel.Location = new System.Drawing.Point(46, 438);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size(483, 48);
			this.helpLabel.TabIndex = 5;
			// helpPictureBox
			this.helpPictureBox.Image = EvleLix.Properties.Resources.HelpIcon;
			this.helpPictureBox.Location = new System.Drawing.Point(8, 438);
			this.helpPictureBox.Name = "helpPictureBox";
			this.helpPictureBox.Size = new System.Drawing.Size(32, 32);
			this.helpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.helpPictureBox.TabIndex = 4;
			this.helpPictureBox.TabStop = false;
			// FgtSetupWizardPage
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.helpLabel);
			this.Controls.Add(this.helpPictureBox);
			this.Name = "FgtSetupWizardPage";
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// WAN Wizard Page Base Class
	/// </summary>
	public class FgtSetupWizardPageWanBase : FgtSetupWizardPage
	{
		private bool isPrimary = false;
		private bool isSecondary = false;
		private System.ComponentModel.IContainer components;

		#region Constructors
		/// <summary>
		/// Class constructor
		/// </summary>
		public FgtSetupWizardPageWanBase()
		{
			InitializeComponent();
		}
		#endregion

		#region Public members
		/// <summary>
		/// Is this wan page for a primary WAN connection
		/// </summary>
		public bool IsPrimary
		{
			get { return this.isPrimary; }
			set
			{
				this.isPrimary = value;
				// Setting one flag true clears the other, so both are never true at once. Setting
				// false leaves the other flag alone, so both may be false.
				if (this.isPrimary) 
				{ 
					this.isSecondary = false; 
				}
			}
		}

		/// <summary>
		/// Is this wan page for a secondary WAN connection
		/// </summary>
		public bool IsSecondary
		{
			get { return this.isSecondary; }
			set
			{
				this.isSecondary = value;
				if (this.isSecondary) 
				{ 
					this.isPrimary = false; 
				}
			}
		}

		/// <summary>
		/// Image associated with WAN links
		/// </summary>
		public virtual Image WanPictureBoxImage
		{
			// These base setters discard the value and the getters return fixed defaults. A page
			// that doesn't override a setting reports these values.
			set {}
		}

		/// <summary>
		/// Address mode for the WAN link
		/// </summary>
		public virtual string AddressMode
		{
			get { return "static"; }
			set {}
		}

		/// <summary>
		/// Wan Ip Address
		/// </summary>
		public virtual string Ip 
		{
			get { return "0.0.0.0"; }
			set {}
		}

		/// <summary>
		/// Wan Mask
		/// </summary>
		public virtual string Mask 
		{
			get { return "0.0.0.0"; }
			set {}
		}

		/// <summary>
		/// Wan Gateway
		/// </summary>
		public virtual string Gateway 
		{
			get { return "0.0.0.0"; }
			set {}
		}

		/// <summary>
		/// Wan DNS 1
		/// </summary>
		public virtual string Dns1 
		{
			get { return "0.0.0.0"; }
			set {}
		}

		/// <summary>
		/// Wan DNS 2
		/// </summary>
		public virtual string Dns2 
		{
			get { return "0.0.0.0"; }
			set {}
		}

		/// <summary>
		/// PPPoE username
		/// </summary>
		public virtual string Username 
		{
			get { return ""; }
			set {}
		}

		/// <summary>
		/// PPPoE password
		/// </summary>
		public virtual string Password 
		{
			get { return ""; }
			set {}
		}

		/// <summary>
		/// For ADSL interfaces, the type of Mux
		/// </summary>
		public virtual string AdslMuxType 
		{
			get { return ""; }
			set {}
		}

		/// <summary>
		/// For ADSL interfaces, the VPI value
		/// </summary>
		public virtual int AdslVpi 
		{
			get { return 0; }
			set {}
		}

		/// <summary>
		/// For ADSL interfaces, the VCI value
		/// </summary>
		public virtual int AdslVci 
		{
			get { return 0; }
			set {}
		}
		#endregion

		#region Cleanup
		/// <summary>
		/// Cleanup active resources
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
			this.SuspendLayout();
			// FgtSetupWizardPageWanBase
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "FgtSetupWizardPageWanBase";
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
