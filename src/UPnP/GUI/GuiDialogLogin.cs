namespace EvleLix.UPnP.GUI
{
    /// <summary>
    /// Asks for a camera's admin user and password.
    /// </summary>
    public class GuiDialogLogin : LoginForm
    {
        public GuiDialogLogin()
            : base("Login", "admin")
        {
        }

        public UpnpUserInfo GetUserInfo()
        {
            return new UpnpUserInfo(Username, Password);
        }
    }
}
