/*
 * Runs a splash form on a background thread with its own message loop while the caller keeps
 * working. Show starts that thread and blocks until the form's Shown event sets splashShown.
 * Status passes text to the form, and Close runs the form's Close on the splash thread and clears
 * the static references so Show can start a new one. SetLanguage picks the UI culture from a
 * settings file.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace MilaVo
{
    public class CStartSplash
    {
        private static FrmSplash frmSplash = null;
        private static Thread splashThread = null;
        // Set once the splash is on screen: Mono's GDI+ fonts are not safe to build on two threads at once.
        private static ManualResetEvent splashShown = new ManualResetEvent(false);

        public static void SetLanguage()
        {
            string strPath = Application.StartupPath;
            // Cuts after the last separator, so a startup path of C:\App\bin becomes C:\App\ and
            // the file read is C:\App\Config\SystemSettings.xml.
            int nIndex = strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (nIndex != -1)
            {
                strPath = strPath.Substring(0, nIndex + 1);
            }
            strPath += "Config\\SystemSettings.xml";
            CXmlEvent xmlEvent = new CXmlEvent();
            // CurrentUICulture is per-thread, which is why ShowThread calls this on the splash
            // thread itself before building the form.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(xmlEvent.GetLanguageType(strPath));
        }

        private static void ShowThread()
        {
            SetLanguage();
            frmSplash = new FrmSplash();
            frmSplash.Shown += delegate { splashShown.Set(); };
            // Keeps this thread in the form's message loop until the form closes.
            Application.Run(frmSplash);
        }

        public static void Show()
        {
            if (frmSplash != null)
                return;
            splashThread = new Thread(new ThreadStart(ShowThread));
            splashThread.IsBackground = true;
            splashThread.Start();
            splashShown.WaitOne();
        }

        public static void Close()
        {
            if (splashThread == null)
                return;
            if (frmSplash == null)
                return;
            try
            {
                // The form belongs to the splash thread, so Close is marshalled there; any failure
                // is ignored.
                frmSplash.Invoke(new MethodInvoker(frmSplash.Close));
            }
            catch (Exception)
            {
            }
            splashThread = null;
            frmSplash = null;
        }

        public static string Status
        {
            get
            {
                // Reading throws when no splash exists, while setting is silently ignored.
                if (frmSplash == null)
                {
                    throw new InvalidOperationException("Splash Form not on screen");
                }
                return frmSplash.StatusInfo;
            }
            set
            {
                if (frmSplash == null)
                    return;
                frmSplash.StatusInfo = value;
                frmSplash.ChangeStatusText();
            }
        }
    }
}
