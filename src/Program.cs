/*
 * Starts the Windows Forms app with its main form, but only if no other process on the machine
 * holds the same global named mutex.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace EvleLix
{
    static class Program
    { 
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (Mutex mutex = new Mutex(false, @"Global\{EA00CA43-15E2-4A28-8483-B1F724D1835E}"))
            {
                // A zero timeout makes WaitOne return at once; false means another instance owns
                // the mutex, so this one exits without showing a window.
                if (!mutex.WaitOne(0, false))
                {
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Start
                Application.Run(new MainFrameForm());
            }
        }
    }
}
