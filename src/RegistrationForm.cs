/*
 * AddField lays out every field and tags each input with its caption, lowercased and without the
 * asterisk, for the missing-field message. Choosing a country reloads the reseller and region
 * lists. The contract or account radio button enables only its own boxes. Register checks the
 * required fields for the chosen mode and sends the inputs. On success it sets IsRegistered and
 * closes with OK; on failure the form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvleLix
{
	/// <summary>
	/// Registers the device with GaldaviaCare: a contract number or an account, the reseller and the
	/// owner's contact details. The lists come from the registration service through GaldaviaCare.
	/// </summary>
	public class RegistrationForm : FsguiForm
	{
		ZalnoFen usbZalnoFen = null;
		/// <summary>
		/// Set only after a successful Register, though callers can also set it through
		/// IsRegistered.
		/// </summary>
		bool isRegistered = false;

		private FsguiLabel serialText;
		private FsguiRadioButton contractRadioButton;
		private FsguiRadioButton accountRadioButton;
		private FsguiTextBox contractTextBox;
		private FsguiTextBox accountTextBox;
		private FsguiTextBox passwordTextBox;
		private FsguiComboBox resellerComboBox;
		private FsguiTextBox firstNameTextBox;
		private FsguiTextBox lastNameTextBox;
		private FsguiTextBox companyTextBox;
		private FsguiTextBox titleTextBox;
		private FsguiTextBox addressTextBox;
		private FsguiTextBox cityTextBox;
		private FsguiComboBox countryComboBox;
		private FsguiComboBox regionComboBox;
		private FsguiTextBox postalCodeTextBox;
		private FsguiTextBox phoneTextBox;
		private FsguiTextBox faxTextBox;
		private FsguiButton registerButton;
		private FsguiButton cancelButton;

		public RegistrationForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent, once the country box and its change handler exist.
			GaldaviaCare.GetCountryList(countryComboBox);
		}

		public ZalnoFen UsbZalnoFen
		{
			set
			{
				usbZalnoFen = value;
				// The serial number shown here is the one sent as SerialNumber.
				serialText.Text = usbZalnoFen != null ? usbZalnoFen.SerialNo : "";
			}
		}

		public bool IsRegistered
		{
			get { return isRegistered; }
			set { isRegistered = value; }
		}

		private void OnRegTypeChanged(object sender, EventArgs e)
		{
			contractTextBox.Enabled = contractRadioButton.Checked;
			accountTextBox.Enabled = accountRadioButton.Checked;
			passwordTextBox.Enabled = accountRadioButton.Checked;
		}

		private void OnCountryChanged(object sender, EventArgs e)
		{
			ComboBoxCodeNamePair country = countryComboBox.SelectedItem as ComboBoxCodeNamePair;
			// With no country picked, code 0 goes to both list loads.
			int countryCode = country != null ? country.Code : 0;
			GaldaviaCare.GetResellerList(countryCode, resellerComboBox);
			GaldaviaCare.GetRegionList(countryCode, regionComboBox);
		}

		/// <summary>
		/// Names the first required field left empty and puts the focus on it; null when all are
		/// filled.
		/// </summary>
		private string GetMissingRequiredField()
		{
			// The mode picks the list, and reseller, region, title, fax and the other mode's boxes
			// are never required.
			Control[] required = contractRadioButton.Checked
				? new Control[] { contractTextBox, firstNameTextBox, lastNameTextBox, companyTextBox, addressTextBox, cityTextBox, countryComboBox, postalCodeTextBox, phoneTextBox }
				: new Control[] { accountTextBox, passwordTextBox, firstNameTextBox, lastNameTextBox, companyTextBox, addressTextBox, cityTextBox, countryComboBox, postalCodeTextBox, phoneTextBox };
			foreach (Control c in required)
			{
				// Trim makes a box of spaces count as empty, and the drop-down country list has
				// empty Text while nothing is selected.
				if (c.Text.Trim() == "")
				{
					c.Focus();
					// Returns the Tag set by AddField, so "Contract number*" becomes "contract
					// number" and the message reads "Please enter the contract number.".
					return (string)c.Tag;
				}
			}
			return null;
		}

		private void OnRegisterButtonClick(object sender, EventArgs e)
		{
			string missing = GetMissingRequiredField();
			if (missing != null)
			{
				MessageBox.Show("Please enter the " + missing + ".", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			ComboBoxCodeNamePair reseller = resellerComboBox.SelectedItem as ComboBoxCodeNamePair;
			ComboBoxCodeNamePair country = countryComboBox.SelectedItem as ComboBoxCodeNamePair;
			ComboBoxCodeNamePair region = regionComboBox.SelectedItem as ComboBoxCodeNamePair;

			FsFcaRegistrationInfo info = new FsFcaRegistrationInfo();
			info.RegType = contractRadioButton.Checked ? 0 : 1;
			info.ContractNumber = contractTextBox.Text.Trim();
			info.AccountId = accountTextBox.Text.Trim();
			// The password is sent as typed and is not trimmed like the other text fields.
			info.Password = passwordTextBox.Text;
			info.ResellerCode = reseller != null ? reseller.Code : 0;
			// With no reseller picked, the code is 0 and the combo box text is sent as the name.
			info.ResellerName = reseller != null ? reseller.Name : resellerComboBox.Text;
			info.FirstName = firstNameTextBox.Text.Trim();
			info.LastName = lastNameTextBox.Text.Trim();
			info.CompanyName = companyTextBox.Text.Trim();
			info.Title = titleTextBox.Text.Trim();
			info.Address = addressTextBox.Text.Trim();
			info.City = cityTextBox.Text.Trim();
			info.Region = region != null ? region.Text : regionComboBox.Text;
			info.CountryCode = country != null ? country.Code : 0;
			info.PostalCode = postalCodeTextBox.Text.Trim();
			info.Phone = phoneTextBox.Text.Trim();
			info.Fax = faxTextBox.Text.Trim();
			info.SerialNumber = serialText.Text;
			info.RegMessage = "";

			Cursor.Current = Cursors.WaitCursor;
			int rc = GaldaviaCare.Register(ref info);
			Cursor.Current = Cursors.Default;

			// Success needs both a non-negative return and RegResult 0, and a RegMessage from the
			// call replaces the default text in either message box.
			if (rc >= 0 && info.RegResult == 0)
			{
				isRegistered = true;
				MessageBox.Show(info.RegMessage != "" ? info.RegMessage : "The device is registered.", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Setting DialogResult closes the modal form.
				DialogResult = DialogResult.OK;
				return;
			}
			MessageBox.Show(info.RegMessage != "" ? info.RegMessage : "The registration failed. (Error=" + rc + ")", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Adds a caption and its input at (x, y); the caption names the field in the required
		/// fields message.
		/// </summary>
		private T AddField<T>(T input, string caption, int x, int y, int width) where T : Control
		{
			FsguiLabel label = new FsguiLabel();
			label.Location = new Point(x, y + 3);
			label.Size = new Size(110, 18);
			label.Text = caption + ":";
			input.Location = new Point(x + 112, y);
			input.Size = new Size(width, 20);
			// TrimEnd removes only trailing asterisks, so "Country*" is tagged "country".
			input.Tag = caption.TrimEnd('*').ToLower();
			Controls.Add(label);
			Controls.Add(input);
			return input;
		}

		/// <summary>
		/// Builds the two-column layout; Contract is checked before its handler is attached, so the
		/// direct OnRegTypeChanged call at the end sets the starting enabled state.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.serialText = AddField(new FsguiLabel(), "Serial number", 12, 12, 200);
			this.contractRadioButton = new FsguiRadioButton();
			this.contractRadioButton.Checked = true;
			this.contractRadioButton.Location = new Point(12, 40);
			this.contractRadioButton.Size = new Size(200, 20);
			this.contractRadioButton.Text = "Register with a contract";
			this.contractRadioButton.CheckedChanged += new EventHandler(this.OnRegTypeChanged);
			this.accountRadioButton = new FsguiRadioButton();
			this.accountRadioButton.Location = new Point(330, 40);
			this.accountRadioButton.Size = new Size(200, 20);
			this.accountRadioButton.Text = "Register with an account";
			this.accountRadioButton.CheckedChanged += new EventHandler(this.OnRegTypeChanged);
			this.Controls.Add(this.contractRadioButton);
			this.Controls.Add(this.accountRadioButton);
			this.contractTextBox = AddField(new FsguiTextBox(), "Contract number*", 12, 66, 200);
			this.accountTextBox = AddField(new FsguiTextBox(), "Account ID*", 330, 66, 200);
			this.passwordTextBox = AddField(new FsguiTextBox(), "Password*", 330, 92, 200);
			this.passwordTextBox.PasswordChar = '*';
			this.countryComboBox = AddField(new FsguiComboBox(), "Country*", 12, 126, 200);
			this.countryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.countryComboBox.SelectedIndexChanged += new EventHandler(this.OnCountryChanged);
			this.regionComboBox = AddField(new FsguiComboBox(), "Region", 330, 126, 200);
			this.regionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.resellerComboBox = AddField(new FsguiComboBox(), "Reseller", 12, 152, 512);
			this.resellerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.firstNameTextBox = AddField(new FsguiTextBox(), "First name*", 12, 186, 200);
			this.lastNameTextBox = AddField(new FsguiTextBox(), "Last name*", 330, 186, 200);
			this.companyTextBox = AddField(new FsguiTextBox(), "Company*", 12, 212, 200);
			this.titleTextBox = AddField(new FsguiTextBox(), "Title", 330, 212, 200);
			this.addressTextBox = AddField(new FsguiTextBox(), "Address*", 12, 238, 512);
			this.cityTextBox = AddField(new FsguiTextBox(), "City*", 12, 264, 200);
			this.postalCodeTextBox = AddField(new FsguiTextBox(), "Postal code*", 330, 264, 200);
			this.phoneTextBox = AddField(new FsguiTextBox(), "Phone*", 12, 290, 200);
			this.faxTextBox = AddField(new FsguiTextBox(), "Fax", 330, 290, 200);
			this.registerButton = new FsguiButton();
			this.registerButton.Location = new Point(474, 326);
			this.registerButton.Size = new Size(75, 23);
			this.registerButton.Text = "Register";
			this.registerButton.Click += new EventHandler(this.OnRegisterButtonClick);
			this.cancelButton = new FsguiButton();
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(555, 326);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.Text = "Cancel";
			this.Controls.Add(this.registerButton);
			this.Controls.Add(this.cancelButton);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(644, 362);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistrationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Register Device";
			OnRegTypeChanged(null, null);
			this.ResumeLayout(false);
		}
	}
}
