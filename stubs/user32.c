/* Stand-in for User32.dll (Windows): only SetForegroundWindow, which the program calls to bring
 * its main window to the front. Under X11 the window manager decides that, so this does nothing. */

int SetForegroundWindow(int hWnd)
{
    (void)hWnd;
    return 1;
}
