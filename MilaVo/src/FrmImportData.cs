/*
 * Copies a chosen local folder tree onto a connected device over RAPI, into a folder of the same
 * name under \My Documents\FieldData, and shows progress while it runs. The Import click checks
 * the path, sums the folder size to set the progress maximum, creates the top device folder, then
 * starts a background thread that walks the tree with the recursive CopyFile. During the copy,
 * rapi_Transporting adds transferred bytes to a shared counter, and a one-second timer on the UI
 * thread turns that counter into the bar value and reports completion. Connect and disconnect
 * events from the RAPI object turn the Import button on and off through Invoke.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using OpenNETCF.Desktop.Communication;
using System.Threading;
using DevComponents.DotNetBar;

namespace MilaVo
{
    public class FrmImportData : FrmTemplete
    {
        /// <summary>
        /// Carries the target control and either a flag or a value across a UI-thread Invoke. Only
        /// the field that matches the constructor used is set.
        /// </summary>
        internal class MyEventArgs : EventArgs
        {
            public Control Target;
            public bool m_bEnable;
            public int m_nValue;

            public MyEventArgs(Control target, bool bEnable)
            {
                Target = target;
                m_bEnable = bEnable;
            }

            public MyEventArgs(Control target, int nValue)
            {
                Target = target;
                m_nValue = nValue;
            }
        }

        private  DevComponents.DotNetBar.LabelX labelX1;
        private  DevComponents.DotNetBar.Controls.TextBoxX txtPath;
        private  DevComponents.DotNetBar.ButtonX btnConnect;
        private  DevComponents.DotNetBar.ButtonX btnImport;
        private  DevComponents.DotNetBar.ButtonX btnCancel;
        private  DevComponents.DotNetBar.ButtonX btnPath;
        private DevComponents.DotNetBar.LabelX labelX2;
        private  ProgressBar pgbStep;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Disposing the components container also disposes timer1, which was created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportData));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnConnect = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnPath = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.pgbStep = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // txtPath
            // 
            // 
            // 
            // 
            this.txtPath.Border.Class = "TextBoxBorder";
            this.txtPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // btnConnect
            // 
            this.btnConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConnect.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPath
            // 
            this.btnPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPath.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnPath, "btnPath");
            this.btnPath.Name = "btnPath";
            this.btnPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // pgbStep
            // 
            resources.ApplyResources(this.pgbStep, "pgbStep");
            this.pgbStep.Name = "pgbStep";
            this.pgbStep.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmImportData
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pgbStep);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportData";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmImportData_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #endregion


        /// <summary>
        /// Import starts disabled, so the user must connect a device before a copy can begin.
        /// </summary>
        public FrmImportData()
        {
            InitializeComponent();
            this.btnImport.Enabled = false;
            rapi.ThrowException += new ExceptionEventHandler(rapi_ThrowException);
            rapi.RAPIConnected += new RAPIConnectedHandler(rapi_RAPIConnected);
            rapi.RAPIDisconnected += new RAPIConnectedHandler(rapi_RAPIDisconnected);
            rapi.Transporting += new DoTransportHandler(rapi_Transporting);
            // Handlers are attached once here for the lifetime of the form. Connect and disconnect
            // events enable or disable Import.
            rapi.FileCopyBufferSize = RAPI.EFileCopyBufferSize.extraLarge;
            // The delegate is kept in a field so that the connect and disconnect callbacks can
            // pass it to Invoke.
            this.statusUpdate = new EventHandler(StatusUpdate);
            this.setPrgress = new EventHandler(SetPrgress);
        }

        /// <summary>
        /// Every RAPI exception event shows the same localized message, and the exception details
        /// are not displayed.
        /// </summary>
        private void rapi_ThrowException(RAPIException e)
        {
            MessageBox.Show(_resource.GetLangString("0E01"));
        }

        private EventHandler statusUpdate;
        /// <summary>
        /// Must run on the UI thread. It is called directly or through Invoke from the RAPI
        /// callbacks.
        /// </summary>
        private void StatusUpdate(object sender, EventArgs args)
        {
            (sender as DevComponents.DotNetBar.ButtonX).Enabled = (args as MyEventArgs).m_bEnable;
        }
        private EventHandler setPrgress;
        private void SetPrgress(object sender, EventArgs args)
        {
            (sender as ProgressBar).Value = (args as MyEventArgs).m_nValue;
        }

        private void FrmImportData_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The path box changes only when the dialog returns OK, so cancelling keeps the previous
        /// text.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fDlg = new FolderBrowserDialog();
            if (fDlg.ShowDialog() == DialogResult.OK)
            {
                this.txtPath.Text = fDlg.SelectedPath;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (rapi.Connected)
            {
                this.btnImport.Enabled = true;
            }
            else
            {
                // Only starts the connection. Import is enabled later by rapi_RAPIConnected or by
                // a second click once the device is connected.
                rapi.Connect(false, 5);
            }
        }


        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // A second click while a copy is still running is ignored, so only one worker
                // thread copies at a time.
                if (_thread != null && _thread.IsAlive)
                {
                    return;
                }
                // A path that is empty or only whitespace is rejected before any file system or
                // device call.
                if (this.txtPath.Text.Trim() == "")
                {
                    MessageBox.Show(_resource.GetLangString("0E02"));
                    return;
                }
                DirectoryInfo info = new DirectoryInfo(this.txtPath.Text);
                long nTotalSize = GetDirSize(info);
                // The progress bar counts in KiB. For example, 3,500,000 bytes gives a maximum of
                // 3417. The cast to int limits the total to about 2 TiB.
                pgbStep.Maximum = (int)(nTotalSize / 1024);
                // The 50 MiB threshold is 52,428,800 bytes. Answering Yes to the prompt cancels
                // the copy.
                if (nTotalSize > 50 * 1024 * 1024)
                {
                    if (System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0E03"), _resource.GetLangString("0E04"), System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        return;
                    }
                }
                // The destination is a folder named after the source folder on the device.
                m_strPath = "\\My Documents\\FieldData\\" + info.Name;
                // Only the top destination folder is created here. Each subfolder is created by
                // CopyFile as it recurses.
                if (!rapi.DeviceFileExists(m_strPath))
                {
                    rapi.CreateDeviceDirectory(m_strPath);
                }

                // The counter is reset before each import. The worker thread adds to it and the
                // timer reads it once a second.
                sum = 0;
                // The timer starts before the worker so that progress is polled from the start of
                // the copy.
                timer1.Enabled = true;
                _thread = new Thread(new ThreadStart(CopyFile));
                // As a background thread, the worker does not keep the process alive after the
                // form and application close.
                _thread.IsBackground = true;
                _thread.Start();
            }
            catch (RAPIException)
            {
            }
        }
        private Thread _thread = null;
        /// <summary>
        /// One RAPI instance is shared by the UI handlers and the worker thread, and it fires the
        /// callbacks handled below.
        /// </summary>
        private RAPI rapi = new RAPI();
        /// <summary>
        /// Entry point for the worker thread. It reads txtPath.Text from that thread.
        /// </summary>
        private void CopyFile()
        {
            DirectoryInfo info = new DirectoryInfo(this.txtPath.Text);
            CopyFile(info, m_strPath, 0);
            
        }
        /// <summary>
        /// Set in btnImport_Click before the worker starts, and read by the worker as the device
        /// root for the copy.
        /// </summary>
        private string m_strPath;
        private long sum = 0;
        #region 热插播处理
        /// <summary>
        /// The connect event may arrive off the UI thread, so the button update is sent through
        /// Invoke when required. Any exception, such as one from a form that is already disposed,
        /// is swallowed.
        /// </summary>
        private void rapi_RAPIConnected()
        {
            try
            {
                if (btnImport.InvokeRequired)
                {
                    this.Invoke(statusUpdate, new object[2] { btnImport, new MyEventArgs(btnImport, true) });
                }
                else
                {
                    StatusUpdate(btnImport, new MyEventArgs(btnImport, true));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This mirrors rapi_RAPIConnected but disables Import when the device goes away.
        /// </summary>
        private void rapi_RAPIDisconnected()
        {
            try
            {
                if (btnImport.InvokeRequired)
                {
                    this.Invoke(statusUpdate, new object[2] { btnImport, new MyEventArgs(btnImport, false) });
                }
                else
                {
                    StatusUpdate(btnImport, new MyEventArgs(btnImport, false));
                }
            }
            catch (Exception) { }
        }
        #endregion
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmImportData));
        /// <summary>
        /// Recursively sums the byte length of all files under dirInfo. This total sets the
        /// progress maximum, so both must cover the same files.
        /// </summary>
        private long GetDirSize(DirectoryInfo dirInfo)
        {
            long nTotalSize = 0;
            // Files in this folder are counted before the recursion. For example, files of 1,000
            // and 2,000 bytes plus a subfolder holding 500 bytes give 3,500.
            foreach (FileInfo finfo in dirInfo.GetFiles())
            {
                nTotalSize += finfo.Length;
            }
            foreach (DirectoryInfo dinfo in dirInfo.GetDirectories())
            {
                nTotalSize += GetDirSize(dinfo);
            }
            return nTotalSize;
        }
        private void GetFileCount(DirectoryInfo dirInfo, ref int nCount)
        {
            foreach (FileInfo finfo in dirInfo.GetFiles())
            {
                nCount += 1;
            }
            foreach (DirectoryInfo dinfo in dirInfo.GetDirectories())
            {
                GetFileCount(dinfo,ref nCount);
            }
        }
        private void rapi_Transporting()
        {
             
            // Runs from RAPI transfer callbacks. It accumulates bytes sent so the timer can turn
            // them into progress.
            sum += rapi.nCurrentLength;
            
        }
        /// <summary>
        /// Copies files first, then recurses into each subfolder and creates it on the device if it
        /// is missing. nNum is incremented locally, so callers never see the change.
        /// </summary>
        private void CopyFile(DirectoryInfo dirInfo, string strPath, int nNum)
        {
            // Each recursion level has its own try block. A device error in a subfolder shows the
            // message from the worker thread and ends only that subfolder, and the parent
            // continues with its next subfolder.
            try
            {
                string strNewPath = strPath;
                foreach (FileInfo finfo in dirInfo.GetFiles())
                {
                    // Device paths use backslash separators, so each file is placed directly under
                    // the current device folder.
                    strNewPath = strPath + "\\" + finfo.Name;
                    rapi.CopyFileToDevice(finfo.FullName, strNewPath);
                    nNum++;
                }
                foreach (DirectoryInfo dinfo in dirInfo.GetDirectories())
                {
                    strNewPath = strPath + "\\" + dinfo.Name;
                    // The subfolder must exist on the device before its files are copied into it
                    // by the recursive call.
                    if (!rapi.DeviceFileExists(strNewPath))
                    {
                        rapi.CreateDeviceDirectory(strNewPath);
                    }
                    CopyFile(dinfo, strNewPath, nNum);
                }
            }
            catch (RAPIException)
            {
                MessageBox.Show(_resource.GetLangString("0E07"));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Runs on the UI thread every 1000 ms while enabled. It reads the counter that the
        /// transfer callbacks update.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
             // Converts bytes sent to KiB, matching the unit used for Maximum.
             pgbStep.Value = (int)(sum / 1024);
                     
            // Completion is reported only when the progress value reaches exactly Maximum and the
            // worker thread has stopped. Until both hold, the timer keeps running.
            if (pgbStep.Value == pgbStep.Maximum)
             {
                 // _thread is always set by this point because the timer is enabled only in
                 // btnImport_Click, just before the thread is created.
                 if(_thread.ThreadState == ThreadState.Stopped)
                 {
                     // The timer is stopped before the modal message box appears. Otherwise ticks
                     // that keep arriving while the box is open could show the completion message
                     // again.
                     timer1.Enabled = false;
                     MessageBox.Show(_resource.GetLangString("0E06"));
                 }
             }
        }

    }
}
