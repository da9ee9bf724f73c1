/*
 * Starts the desktop application. It initialises the library API, sets the UI language from the
 * settings file, shows the splash, builds the main window and runs the message loop. When the
 * window's loop returns, it closes the splash and shuts the API down. RunningInstance searches for
 * another process with the same name.
 */
using System;
using System.Windows.Forms;
using JalvoVik.Objects;
using System.Diagnostics;
using System.Reflection;

namespace MilaVo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // API.Init runs before the language setup and before any form is created, and API.Exit
            // runs only after the message loop ends.
            API.Init();
            SetLanguage();

            CStartSplash.Show();
            mainFrm mainWindow = new mainFrm();
            Application.Run(mainWindow);
            CStartSplash.Close();
            API.Exit();
        }

        #region 程序多实例
        /// <summary>
        /// 查找进程
        /// </summary>
        /// <returns></returns>
        public static Process RunningInstance()
        {
            // Returns the first process with this process's name and a different ID, but only when
            // the executing assembly's path, with forward slashes turned into backslashes, equals
            // this process's main module file name; otherwise it returns null.
            Process thisPro = Process.GetCurrentProcess();
            Process[] pros = Process.GetProcessesByName(thisPro.ProcessName);
            foreach (Process pro in pros)
            {
                if (pro.Id != thisPro.Id)
                {
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", @"\") ==
                      thisPro.MainModule.FileName)
                    {
                        return pro;
                    }
                }
            }
            return null;
        }
        #endregion

        #region 设置语言信息
        public static void SetLanguage()
        {
            CXmlEvent xmlobj = new CXmlEvent();
            string xmlpath = Application.StartupPath;

            // The settings file sits in the parent of the startup folder: for D:\Tool\bin the cut
            // keeps D:\Tool\, and Config\SystemSettings.xml is appended to that.
            int nIndex = xmlpath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (nIndex != -1)
            {
                xmlpath = xmlpath.Substring(0, nIndex + 1);
            }
            xmlpath = xmlpath + @"Config\SystemSettings.xml";

            //软件信息
            CGlobalVariables.softInfo = xmlobj.GetSoftInfo(xmlpath);
            string szLanguageType = "";

            # region 如果程序设置中记录了语言使用当前系统参数，则查找语言文件：中文，简体中文->zh-CN;英文,美国->en-US;其他默认en-US
            szLanguageType = xmlobj.GetLanguageType(xmlpath);

            // An empty stored language falls back to the current UI culture name, and the chosen
            // name is written back into the settings file.
            if (szLanguageType == "")
            {
                szLanguageType = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;//zh-CN en_US
            }

            //全局变量赋值
            CGlobalVariables.strLanguageType = szLanguageType;

            //恢复设置的语言
            xmlobj.SetLanguageType(xmlpath, szLanguageType);
           
            #endregion
            //设置线程语言
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(szLanguageType);

        }
        #endregion
    }
}
