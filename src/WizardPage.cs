using System;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Base of the pages of a WizardControl. The wizard sets OwnerWizard, WizID, WizEnabled and
	/// WizModified when the page is added; WizCaption is shown in the wizard's header. The checks
	/// below show their own message and return false on bad input, so a page's DoValidating can
	/// stop Next with them.
	/// </summary>
	public class WizardPage : FsguiControl
	{
		WizardControl ownerWizard = null;
		int wizID = 0;
		bool wizEnabled = true;
		bool wizModified = false;
		string wizCaption = "";

		public WizardPage()
		{
			// The size of the wizard's page panel, where every page stands at (0, 0).
			Size = new System.Drawing.Size(532, 492);
		}

		public WizardControl OwnerWizard
		{
			get { return ownerWizard; }
			set { ownerWizard = value; }
		}

		public int WizID
		{
			get { return wizID; }
			set { wizID = value; }
		}

		/// <summary>
		/// A disabled page is left out of the wizard's routes.
		/// </summary>
		public bool WizEnabled
		{
			get { return wizEnabled; }
			set { wizEnabled = value; }
		}

		public bool WizModified
		{
			get { return wizModified; }
			set { wizModified = value; }
		}

		public string WizCaption
		{
			get { return wizCaption; }
			set { wizCaption = value; }
		}

		/// <summary>
		/// Called each time the page is about to be shown.
		/// </summary>
		public virtual void OnWizardPageShow()
		{
		}

		/// <summary>
		/// Called on Next; false keeps the user on the page.
		/// </summary>
		public virtual bool DoValidating()
		{
			return true;
		}

		/// <summary>
		/// The box's text trimmed, written back in dotted form when it is an IPv4 address, so
		/// " 192.168.001.099" reads "192.168.1.99".
		/// </summary>
		protected string NormalizeIpTextBox(TextBox textBox)
		{
			string text = textBox.Text.Trim();
			if (AppHelper.IPv4AddressValidate(text))
			{
				text = AppHelper.IPv4AddressToString(AppHelper.IPv4AddressToUint32(text));
			}
			if (textBox.Text != text)
			{
				textBox.Text = text;
			}
			return text;
		}

		private static bool Refuse(string message, string caption)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			return false;
		}

		protected bool DoIpAddressValidating(string ip)
		{
			if (!AppHelper.IPv4AddressValidate(ip))
				return Refuse("IP address \"" + ip + "\" is invalid.", "Invalid IP Address");
			return true;
		}

		/// <summary>
		/// A mask is an address whose set bits all stand before its clear ones.
		/// </summary>
		protected bool DoNetMaskValidating(string mask)
		{
			uint bits = AppHelper.IPv4AddressToUint32(mask);
			if (!AppHelper.IPv4AddressValidate(mask) || (~bits & (~bits + 1)) != 0)
				return Refuse("Subnet mask \"" + mask + "\" is invalid.", "Invalid Subnet Mask");
			return true;
		}

		protected bool DoGatewayValidating(string gateway)
		{
			if (!AppHelper.IPv4AddressValidate(gateway))
				return Refuse("Default gateway \"" + gateway + "\" is invalid.", "Invalid Gateway");
			return true;
		}

		/// <summary>
		/// A blank DNS server is allowed.
		/// </summary>
		protected bool DoDnsValidating(string dns)
		{
			if (dns != "" && !AppHelper.IPv4AddressValidate(dns))
				return Refuse("DNS server \"" + dns + "\" is invalid.", "Invalid DNS Server");
			return true;
		}

		/// <summary>
		/// Up to 63 characters, with no blank or control character; callers check a blank
		/// username themselves.
		/// </summary>
		protected bool DoUsernameValidating(string username)
		{
			foreach (char c in username)
			{
				if (char.IsWhiteSpace(c) || char.IsControl(c))
					return Refuse("Username cannot contain blanks or control characters.", "Invalid Username");
			}
			if (username.Length > 63)
				return Refuse("Username cannot be longer than 63 characters.", "Invalid Username");
			return true;
		}

		/// <summary>
		/// Up to 63 characters, with no control character.
		/// </summary>
		protected bool DoPasswordValidating(string password)
		{
			foreach (char c in password)
			{
				if (char.IsControl(c))
					return Refuse("Password cannot contain control characters.", "Invalid Password");
			}
			if (password.Length > 63)
				return Refuse("Password cannot be longer than 63 characters.", "Invalid Password");
			return true;
		}
	}
}
