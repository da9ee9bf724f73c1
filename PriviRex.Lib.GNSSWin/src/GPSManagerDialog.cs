/*
 * Shows a live view of one GPS device in a Windows Forms dialog. The constructor subscribes to
 * three device events, and each handler marshals its update onto the UI thread. State updates fill
 * the position and fix labels, while satellite updates redraw a sky plot and signal bars into the
 * off-screen bitmap IMG_BUFFER. OnPaint then copies that bitmap to the form. Raw stream chunks are
 * appended to a text box as ASCII or hex. The open button opens and closes the device's port, and
 * FormClosing removes the three subscriptions and disposes IMG_BUFFER.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// The dialog never creates or disposes the device it is given; it only subscribes to it, reads
    /// its values, and opens or closes its port.
    /// </summary>
    public class GPSManagerDialog : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStripGPS;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox richTextBoxData;
        private System.Windows.Forms.ComboBox comboBoxBaudrate;
        private System.Windows.Forms.Label labelBaudrate;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelState;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelData;
        private System.Windows.Forms.Label labelLat;
        private System.Windows.Forms.Label labelLon;
        private System.Windows.Forms.Label labelAlt;
        private System.Windows.Forms.Label labelUtc;
        private System.Windows.Forms.Label labelPDOP;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        #region global variable
        /// <summary>
        /// Localised UI strings are looked up by numeric key through this resource helper.
        /// </summary>
        private ResourceSettings _res = new ResourceSettings(typeof(GPSManagerDialog));

        /// <summary>
        /// Stays null when the constructor receives null, and Load and buttonOpen_Click both test
        /// for that before touching the device.
        /// </summary>
        private GPSDeviceObject GPS_DEVICE_REF = null;
        private string NAMESPACE = "PriviRex.Lib.GNSSWin.";
        /// <summary>
        /// Shared by UpdateSatsInfo, which rebuilds it, OnPaint, which draws it or loads a plain
        /// background into it, and FormClosing, which disposes it. All three run on the UI thread,
        /// so they never overlap.
        /// </summary>
        private Image IMG_BUFFER = null;
        /// <summary>
        /// Coordinates are in pixels of the background bitmap, not of the form's client area,
        /// because the whole bitmap is drawn at the origin.
        /// </summary>
        private Point CAP_480_POINT = new Point(298, 70);
        private Point TEXT_480_POINT = new Point(298, 95);
        private int STR_480_INTERVAL = 58;

        /// <summary>
        /// Passed to GetSatLocation as the centre and rim of the sky plot, so a satellite on the
        /// horizon lands RADIUS_480_LEN pixels from CENTER_480_POINT.
        /// </summary>
        private Point CENTER_480_POINT = new Point(146, 212);
        private int RADIUS_480_LEN = 132;

        /// <summary>
        /// Left end of the bar-chart baseline. Column i starts at X + (SNR_480_INTERVAL + pillar
        /// width) * i, so a 16-px pillar would give a 30-px step and put column 3 at 48 + 90 + 1 =
        /// 139.
        /// </summary>
        private Point SNR_480_POINT = new Point(48, 508);
        private int SNR_480_INTERVAL = 14;
        private int SNR_480_SCALE = 2;
        #endregion

        #region constructor
        /// <summary>
        /// A null device leaves the dialog unsubscribed, and buttonOpen_Click then does nothing.
        /// </summary>
        public GPSManagerDialog(GPSDeviceObject gps_device_ref)
        {
            // Controls are created before the subscriptions, so a device event raised right after
            // subscribing finds the labels, text box and status strip already in place.
            this.InitializeComponent();
            if (gps_device_ref != null)
            {
                GPS_DEVICE_REF = gps_device_ref;
                // These are the only subscriptions the dialog makes, and FormClosing removes the
                // same three.
                GPS_DEVICE_REF.GpsStateChanged += new GpsStateEventHandler(this.GPS_DEVICE_REF_GpsStateChanged);
                GPS_DEVICE_REF.SatsInfoChanged += new SatsInfoEventHandler(this.GPS_DEVICE_REF_SatsInfoChanged);
                GPS_DEVICE_REF.ReceivedGpsDataStream += new GpsDataStreamEventHandler(GPS_DEVICE_REF_ReceivedGpsDataStream);
            }
        }
        #endregion

        #region private method

        private void GPSManagerDialog_Load(object sender, EventArgs e)
        {
            labelLat.BackColor = Color.FromArgb(222, 219, 222);
            labelLon.BackColor = Color.FromArgb(222, 219, 222);
            labelAlt.BackColor = Color.FromArgb(222, 219, 222);
            labelUtc.BackColor = Color.FromArgb(222, 219, 222);
            labelPDOP.BackColor = Color.FromArgb(222, 219, 222);

            // Shows the device's current port settings. If the device is already open, the
            // controls are locked to match the state buttonOpen_Click would leave them in.
            if (this.GPS_DEVICE_REF != null)
            {
                this.comboBoxPort.Text = GPS_DEVICE_REF.GpsPort.PortName;
                this.comboBoxBaudrate.Text = GPS_DEVICE_REF.GpsPort.BaudRate.ToString();
                if (this.GPS_DEVICE_REF.Opened)
                {
                    this.comboBoxPort.Enabled = false;
                    this.comboBoxBaudrate.Enabled = false;
                    this.buttonOpen.ForeColor = Color.Red;
                    this.buttonOpen.Text = _res.GetLangString("0001");
                    this.toolStripStatusLabelState.Text = _res.GetLangString("0002");
                }
                else
                {

                }
            }
        }
        /// <summary>
        /// Device events can be raised off the UI thread. Invoke runs the update synchronously on
        /// the thread that owns the controls, since those controls must not be touched from another
        /// thread.
        /// </summary>
        void GPS_DEVICE_REF_SatsInfoChanged(object sender, SatsInfoEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the device's calling thread until UpdateSatsInfo has finished
                // drawing on the UI thread.
                this.Invoke(new EventHandler<SatsInfoEventArgs>(UpdateSatsInfo), new object[] { sender, e });
            }
            else
            {
                UpdateSatsInfo(sender, e);
            }
        }
        /// <summary>
        /// Reloads the clean background on every update, so markers and bars from the previous
        /// satellite set are erased before redrawing. OnPaint then shows the result through
        /// Refresh.
        /// </summary>
        private void UpdateSatsInfo(object sender, SatsInfoEventArgs e)
        {
            // Manifest resource names are namespace-qualified, so NAMESPACE must match the
            // assembly's resource prefix. Otherwise GetManifestResourceStream returns null and
            // constructing the Bitmap throws.
            string FILENAME_BG = NAMESPACE + "images_gps_560.blue_bg_560.png";
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // The previous buffer is disposed before it is replaced, releasing its GDI+ memory.
            // Because this runs on the UI thread, OnPaint cannot draw the disposed image in
            // between.
            if (this.IMG_BUFFER != null)
                this.IMG_BUFFER.Dispose();
            // A GDI+ bitmap read from a stream needs that stream kept open for its lifetime.
            // Copying it into a new Bitmap lets both the stream and the temporary bitmap be
            // disposed straight away.
            using (System.IO.Stream bgStream = asm.GetManifestResourceStream(FILENAME_BG))
            using (Bitmap bgImage = new Bitmap(bgStream))
                this.IMG_BUFFER = new Bitmap(bgImage);

            if (this.IMG_BUFFER != null)
            {
                Point point = new Point();
                int interval = 0;
                // Caption rows are STR_480_INTERVAL apart: with a start of 70 and a step of 58
                // they fall at 70, 128, 186, 244 and 302.
                point = CAP_480_POINT;
                interval = STR_480_INTERVAL;

                // One Graphics object draws captions, balls, labels and bars into IMG_BUFFER and
                // is disposed after the loop.
                Graphics g = Graphics.FromImage(this.IMG_BUFFER);
                SolidBrush sb = new SolidBrush(Color.Black);
                // Captions use a bold font 3 points larger than the form's font. It is disposed
                // right after the five captions, before the satellite loop.
                Font fb = new Font(this.Font.Name, this.Font.Size + 3, FontStyle.Bold);
                g.DrawString("Lat", fb, sb, point.X, point.Y);
                g.DrawString("Lon", fb, sb, point.X, point.Y + interval);
                g.DrawString("Alt", fb, sb, point.X, point.Y + interval * 2);
                g.DrawString("UTC time", fb, sb, point.X, point.Y + interval * 3);
                g.DrawString("Fix", fb, sb, point.X, point.Y + interval * 4);
                fb.Dispose();

                string FILENAME_GRAYBALL_40x40W = string.Empty;
                string FILENAME_GREENBALL_40x40W = string.Empty;
                string FILENAME_GRAYARROW_16X240 = string.Empty;
                string FILENAME_GREENARROW_16X240 = string.Empty;
                Point location = new Point();
                int radius = 0;
                point = new Point();
                interval = 0;
                int scale = 0;
                FILENAME_GRAYBALL_40x40W = NAMESPACE + "images_gps_560.gray_ball_40x40w.png";
                FILENAME_GREENBALL_40x40W = NAMESPACE + "images_gps_560.green_ball_40x40w.png";
                FILENAME_GRAYARROW_16X240 = NAMESPACE + "images_gps_560.gray_pillar_16x120.png";
                FILENAME_GREENARROW_16X240 = NAMESPACE + "images_gps_560.green_pillar_16x120.png";
                location = CENTER_480_POINT;
                radius = RADIUS_480_LEN;
                point = SNR_480_POINT;
                interval = SNR_480_INTERVAL;
                scale = SNR_480_SCALE;
                asm = System.Reflection.Assembly.GetExecutingAssembly();
                // All four sprites are reloaded from resources on every update and disposed after
                // the loop. The gray or green variant is chosen per satellite by InSolution.
                Bitmap imgb_40x40ww = new Bitmap(asm.GetManifestResourceStream(FILENAME_GRAYBALL_40x40W));
                Bitmap imgg_40x40ww = new Bitmap(asm.GetManifestResourceStream(FILENAME_GREENBALL_40x40W));
                Bitmap imgb_arrow = new Bitmap(asm.GetManifestResourceStream(FILENAME_GRAYARROW_16X240));
                Bitmap imgg_arrow = new Bitmap(asm.GetManifestResourceStream(FILENAME_GREENARROW_16X240));
                System.Drawing.Imaging.ImageAttributes imgattr = new System.Drawing.Imaging.ImageAttributes();
                // The top-left pixel of the gray ball is treated as transparent, and the same
                // attributes are used for the green ball. Both images are therefore expected to
                // share that corner colour.
                imgattr.SetColorKey(imgb_40x40ww.GetPixel(0, 0), imgb_40x40ww.GetPixel(0, 0));

                // Each satellite is drawn twice: a ball at its sky position and a bar in column i.
                // The order of SatsInfo therefore sets the left-to-right order of the bars.
                for (int i = 0; i < e.SatsInfo.Length; i++)
                {
                    Point pp = this.GetSatLocation(e.SatsInfo[i], location, radius);
                    if (e.SatsInfo[i].InSolution)
                    {
                        // The destination rectangle is centred on pp by subtracting half the
                        // sprite size. For example, a 40-px ball at (278,212) is drawn from
                        // (258,192).
                        g.DrawImage(imgg_40x40ww,
                            new Rectangle(pp.X - imgg_40x40ww.Width / 2, pp.Y - imgg_40x40ww.Height / 2, imgg_40x40ww.Width, imgg_40x40ww.Height),
                            0, 0, imgg_40x40ww.Width, imgg_40x40ww.Height, GraphicsUnit.Pixel, imgattr);
                    }
                    else
                    {
                        g.DrawImage(imgb_40x40ww,
                            new Rectangle(pp.X - imgb_40x40ww.Width / 2, pp.Y - imgb_40x40ww.Height / 2, imgb_40x40ww.Width, imgb_40x40ww.Height),
                            0, 0, imgb_40x40ww.Width, imgb_40x40ww.Height, GraphicsUnit.Pixel, imgattr);
                    }

                    // PRN strings longer than two characters are drawn in blue and the rest in
                    // black.
                    if(e.SatsInfo[i].PRN.Length>2)
                        sb.Color = Color.Blue;
                    else
                        sb.Color = Color.Black;
                    // The wider offsets suit the larger font metrics on screens wider than 240 px;
                    // the bar-label position is the same in both branches.
                    if (this.GetScreenWidth() > 240)
                    {
                        // The PRN label is placed up and to the left of the ball's centre so it
                        // sits over the ball.
                        g.DrawString(e.SatsInfo[i].PRN, this.Font, sb, pp.X - 12, pp.Y - 16);
                        // The second label goes 2 px below the baseline, under the bar's column.
                        g.DrawString(e.SatsInfo[i].PRN, this.Font, sb, point.X + (interval + imgb_arrow.Width) * i, point.Y + 2);
                    }
                    else
                    {
                        g.DrawString(e.SatsInfo[i].PRN, this.Font, sb, pp.X - 6, pp.Y - 8);
                        g.DrawString(e.SatsInfo[i].PRN, this.Font, sb, point.X + (interval + imgb_arrow.Width) * i, point.Y + 2);
                    }

                    // Bars grow upward from the baseline point.Y and are SNR * scale pixels high.
                    // For example, with SNR 40 and scale 2 the bar is 80 px tall and its top is at
                    // 508 - 80 = 428. Each column steps by interval plus the pillar width; the +1
                    // offsets the bar from its PRN label.
                    Rectangle destrect = new Rectangle(point.X + (interval + imgb_arrow.Width) * i + 1, point.Y - (int)e.SatsInfo[i].SNR * scale, imgb_arrow.Width, (int)e.SatsInfo[i].SNR * scale);
                    // The source is the whole pillar image, so it is scaled to SNR * scale pixels
                    // high. The (int) cast truncates the SNR first, so an SNR of 40.7 gives 40 * 2
                    // = 80 px.
                    Rectangle srcrect = new Rectangle(0, 0, imgb_arrow.Width, imgb_arrow.Height);
                    if (e.SatsInfo[i].InSolution)
                    {
                        // A zero SNR would produce a zero-height rectangle, so no bar is drawn.
                        if (e.SatsInfo[i].SNR > 0)
                        {
                            g.DrawImage(imgg_arrow, destrect, srcrect, GraphicsUnit.Pixel);
                        }
                    }
                    else
                    {
                        if (e.SatsInfo[i].SNR > 0)
                        {
                            g.DrawImage(imgb_arrow, destrect, srcrect, GraphicsUnit.Pixel);
                        }
                    }
                }
                sb.Dispose();
                imgb_40x40ww.Dispose();
                imgg_40x40ww.Dispose();
                imgb_arrow.Dispose();
                imgg_arrow.Dispose();
                g.Dispose();
            }
            // Refresh invalidates the form and repaints it at once, so OnPaint copies the new
            // IMG_BUFFER immediately.
            this.Refresh();
        }
        private void GPS_DEVICE_REF_GpsStateChanged(object sender, GPSStateEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<GPSStateEventArgs>(UpdateGpsState), new object[] { sender, e });
            }
            else
            {
                UpdateGpsState(sender, e);
            }
        }
        private void UpdateGpsState(object sender, GPSStateEventArgs e)
        {
            string strtemp = string.Empty;

            // Latitude and longitude go through the same converter with the same second argument,
            // so both labels share one format.
            strtemp = UnitConverter.DegreeToDms(e.GpsDeviceInfo.Latitude, 3);
            this.labelLat.Text = strtemp;

            strtemp = UnitConverter.DegreeToDms(e.GpsDeviceInfo.Longitude, 3);
            this.labelLon.Text = strtemp;

            // Altitude is rounded to three decimals; for example, 12.3456 shows as "12.346".
            strtemp = string.Format("{0:0.000}", e.GpsDeviceInfo.Altitude);
            this.labelAlt.Text = strtemp;

            // The UTC time is shown exactly as the device formats it.
            this.labelUtc.Text = e.GpsDeviceInfo.UtcTimeString;

            // A FixMode below 2 means no usable fix and shows "...". Otherwise it shows, for
            // example, "3D", and quality 2 appends "/DGPS" to give "3D/DGPS".
            if (e.GpsDeviceInfo.FixMode < 2)
                strtemp = "...";
            else
                strtemp = string.Format("{0}D", e.GpsDeviceInfo.FixMode);
            // The quality test does not depend on FixMode, so quality 2 with FixMode 1 gives
            // ".../DGPS".
            if (e.GpsDeviceInfo.Quality == 2)
                strtemp += "/DGPS";
            this.labelPDOP.Text = strtemp;
        }

        private void GPS_DEVICE_REF_ReceivedGpsDataStream(object sender, GPSDataStreamEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<GPSDataStreamEventArgs>(UpdateGpsDataStream), new object[] { sender, e });
            }
            else
            {
                UpdateGpsDataStream(sender, e);
            }
        }
        private void UpdateGpsDataStream(object sender, GPSDataStreamEventArgs e)
        {
            // The status label is rewritten on every stream event, including those whose bytes are
            // not appended below.
            this.toolStripStatusLabelData.Text = string.Format("GPS数据流:{0} - 读取{1}字节", e.Protocol.ToString(), e.DataBytes.Length);

            if (e.DataBytes != null && e.DataBytes.Length > 0)
            {
                // Once the text exceeds 10 * 1024 = 10240 characters the feed is cleared instead
                // of trimmed, to keep the control from growing without bound.
                if (this.richTextBoxData.Text.Length > 10 * 1024)
                    this.richTextBoxData.Text = string.Empty;

                // NMEA is printable ASCII and is shown as text. Other protocols are binary and are
                // shown as space-separated two-digit hex bytes.
                if (e.Protocol == GpsDataStreamProtocol.NMEA0183)
                {
                    // ASCII decoding replaces any byte above 0x7F with '?', so stray binary bytes
                    // in an NMEA chunk show as question marks.
                    this.richTextBoxData.Text += System.Text.Encoding.ASCII.GetString(e.DataBytes, 0, e.DataBytes.Length);
                }
                else
                {
                    System.Text.StringBuilder strb = new System.Text.StringBuilder(256);
                    for (int i = 0; i < e.DataBytes.Length; i++)
                    {
                        // Each byte becomes two upper-case hex digits and a space; for example,
                        // 0xB5 gives "B5 " and 0x0A gives "0A ".
                        strb.Append(string.Format("{0:X2} ", e.DataBytes[i])); ;
                    }
                    // Appending to Text rebuilds the whole string, so each append costs time in
                    // proportion to the current text, which is limited by the 10240-character
                    // clear above.
                    this.richTextBoxData.Text += strb.ToString();
                }

                // Moving the caret to the end and scrolling keeps the newest data in view.
                this.richTextBoxData.SelectionStart = this.richTextBoxData.Text.Length;
                this.richTextBoxData.ScrollToCaret();
            }
        }

        /// <summary>
        /// Unsubscribes from the device, which outlives this dialog, so it stops calling into a
        /// closed form, and then releases the drawn buffer.
        /// </summary>
        private void GPSManagerDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removing works with a new delegate because delegates compare equal when their
                // target and method match the ones added in the constructor.
                GPS_DEVICE_REF.GpsStateChanged -= new GpsStateEventHandler(this.GPS_DEVICE_REF_GpsStateChanged);
                GPS_DEVICE_REF.SatsInfoChanged -= new SatsInfoEventHandler(this.GPS_DEVICE_REF_SatsInfoChanged);
                GPS_DEVICE_REF.ReceivedGpsDataStream -= new GpsDataStreamEventHandler(GPS_DEVICE_REF_ReceivedGpsDataStream);
                if (this.IMG_BUFFER != null)
                    this.IMG_BUFFER.Dispose();
                // Clearing the field means a later OnPaint loads a fresh background instead of
                // drawing a disposed image.
                this.IMG_BUFFER = null;
            }
            catch (Exception ex)
            {

            }
        }
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // With no device, the button does nothing.
            if (this.GPS_DEVICE_REF == null)
                return;
            // Opened decides whether this click closes or opens the port. Each branch leaves the
            // controls in the state Load sets for the same device state.
            if (this.GPS_DEVICE_REF.Opened)
            {
                // After closing, the port and baud combos are enabled again, so new settings can
                // be chosen before the next Open.
                this.GPS_DEVICE_REF.Close();
                this.buttonOpen.ForeColor = Color.Black;
                this.buttonOpen.Text = _res.GetLangString("0003");
                this.comboBoxBaudrate.Enabled = true;
                this.comboBoxPort.Enabled = true;
                this.toolStripStatusLabelState.Text = _res.GetLangString("0004");
            }
            else
            {
                // The port name and baud rate must be written to the port before Open, which uses
                // them. int.Parse throws if the baud text is not a number.
                this.GPS_DEVICE_REF.GpsPort.PortName = this.comboBoxPort.Text;
                this.GPS_DEVICE_REF.GpsPort.BaudRate = int.Parse(this.comboBoxBaudrate.Text);
                // If Open returns false, a warning is shown and the combos stay enabled, so the
                // user can pick other settings and retry.
                if (this.GPS_DEVICE_REF.Open())
                {
                    // The try covers only the control updates after a successful Open. If they
                    // fail, the port stays open and only a warning is shown.
                    try
                    {
                        this.comboBoxPort.Enabled = false;
                        this.comboBoxBaudrate.Enabled = false;
                        this.buttonOpen.ForeColor = Color.Red;
                        this.buttonOpen.Text = _res.GetLangString("0001");
                        this.toolStripStatusLabelState.Text = _res.GetLangString("0002");
                    }
                    catch
                    {
                        MessageBox.Show(_res.GetLangString("0005"), _res.GetLangString("0006"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    finally
                    {

                    }
                }
                else
                {
                    MessageBox.Show(_res.GetLangString("0007"), _res.GetLangString("0006"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
        /// <summary>
        /// If no satellite update has built a buffer yet, the plain background is loaded and cached
        /// in IMG_BUFFER so later paints reuse it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, and the bitmap is then drawn over the whole area it
            // covers.
            base.OnPaint(e);

            if (this.IMG_BUFFER != null)
            {
                // The bitmap is drawn at its own size from the top-left corner, without scaling to
                // the client area.
                e.Graphics.DrawImage(this.IMG_BUFFER, 0, 0, this.IMG_BUFFER.Width, this.IMG_BUFFER.Height);
            }
            else
            {
                string FILENAME_BG = NAMESPACE + "images_gps_560.blue_bg_560.png";
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                this.IMG_BUFFER = new Bitmap(asm.GetManifestResourceStream(FILENAME_BG));
                e.Graphics.DrawImage(this.IMG_BUFFER, 0, 0, this.IMG_BUFFER.Width, this.IMG_BUFFER.Height);
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// This reads the primary screen's width, not that of the screen showing the dialog.
        /// UpdateSatsInfo uses it to choose the PRN label offsets.
        /// </summary>
        private int GetScreenWidth()
        {
            return Screen.PrimaryScreen.Bounds.Width;
        }
        /// <summary>
        /// Polar jalvovik projection with north up and east right. Elevation 90 maps to the centre
        /// and elevation 0 to the rim. For example, with radius 132 and centre (146,212), elevation
        /// 0 at azimuth 90 gives (278,212), and at azimuth 0 it gives (146,80).
        /// </summary>
        private Point GetSatLocation(SATELLITE sat, Point center, int radius)
        {
            // d is pixels per degree of elevation: 132 / 90 ≈ 1.467.
            double d = (double)radius / 90;
            // The distance from the centre grows as elevation falls. For example, elevation 45
            // with radius 132 gives 66 px. A negative elevation gives more than the radius: -10
            // gives about 146.7 px, outside the rim.
            double r = (90 - sat.Elevation) * d;

            Point pp = new Point(0, 0);
            // Azimuth is measured clockwise from north, so the sine gives the east offset and the
            // cosine the north offset. For example, azimuth 180 at elevation 45 gives (146, 278).
            double c = UnitConverter.DegreeToRadian(sat.Azimuth);
            // Math.Round uses banker's rounding by default, so a value of exactly 212.5 becomes
            // 212.
            pp.X = (int)Math.Round(center.X + r * Math.Sin(c));
            // Y is subtracted because screen Y grows downward while north must appear at the top.
            pp.Y = (int)Math.Round(center.Y - r * Math.Cos(c));
            return pp;
        }
        #endregion

        #region windows Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resources through ApplyResources, keyed
        /// by each control's name. Renaming a control therefore needs matching resource keys, or
        /// those properties are not applied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPSManagerDialog));
            this.statusStripGPS = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelData = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.comboBoxBaudrate = new System.Windows.Forms.ComboBox();
            this.labelBaudrate = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.richTextBoxData = new System.Windows.Forms.RichTextBox();
            this.labelLat = new System.Windows.Forms.Label();
            this.labelLon = new System.Windows.Forms.Label();
            this.labelAlt = new System.Windows.Forms.Label();
            this.labelUtc = new System.Windows.Forms.Label();
            this.labelPDOP = new System.Windows.Forms.Label();
            this.statusStripGPS.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStripGPS
            // 
            this.statusStripGPS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelState,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelData});
            resources.ApplyResources(this.statusStripGPS, "statusStripGPS");
            this.statusStripGPS.Name = "statusStripGPS";
            // 
            // toolStripStatusLabelState
            // 
            this.toolStripStatusLabelState.Name = "toolStripStatusLabelState";
            resources.ApplyResources(this.toolStripStatusLabelState, "toolStripStatusLabelState");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabelData
            // 
            this.toolStripStatusLabelData.Name = "toolStripStatusLabelData";
            resources.ApplyResources(this.toolStripStatusLabelData, "toolStripStatusLabelData");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonOpen);
            this.groupBox1.Controls.Add(this.comboBoxBaudrate);
            this.groupBox1.Controls.Add(this.labelBaudrate);
            this.groupBox1.Controls.Add(this.comboBoxPort);
            this.groupBox1.Controls.Add(this.labelPort);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonOpen
            // 
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // comboBoxBaudrate
            // 
            this.comboBoxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudrate.FormattingEnabled = true;
            this.comboBoxBaudrate.Items.AddRange(new object[] {
            resources.GetString("comboBoxBaudrate.Items"),
            resources.GetString("comboBoxBaudrate.Items1"),
            resources.GetString("comboBoxBaudrate.Items2"),
            resources.GetString("comboBoxBaudrate.Items3"),
            resources.GetString("comboBoxBaudrate.Items4"),
            resources.GetString("comboBoxBaudrate.Items5"),
            resources.GetString("comboBoxBaudrate.Items6")});
            resources.ApplyResources(this.comboBoxBaudrate, "comboBoxBaudrate");
            this.comboBoxBaudrate.Name = "comboBoxBaudrate";
            // 
            // labelBaudrate
            // 
            resources.ApplyResources(this.labelBaudrate, "labelBaudrate");
            this.labelBaudrate.Name = "labelBaudrate";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Items.AddRange(new object[] {
            resources.GetString("comboBoxPort.Items"),
            resources.GetString("comboBoxPort.Items1"),
            resources.GetString("comboBoxPort.Items2"),
            resources.GetString("comboBoxPort.Items3"),
            resources.GetString("comboBoxPort.Items4"),
            resources.GetString("comboBoxPort.Items5"),
            resources.GetString("comboBoxPort.Items6"),
            resources.GetString("comboBoxPort.Items7"),
            resources.GetString("comboBoxPort.Items8"),
            resources.GetString("comboBoxPort.Items9"),
            resources.GetString("comboBoxPort.Items10"),
            resources.GetString("comboBoxPort.Items11"),
            resources.GetString("comboBoxPort.Items12"),
            resources.GetString("comboBoxPort.Items13"),
            resources.GetString("comboBoxPort.Items14"),
            resources.GetString("comboBoxPort.Items15"),
            resources.GetString("comboBoxPort.Items16"),
            resources.GetString("comboBoxPort.Items17")});
            resources.ApplyResources(this.comboBoxPort, "comboBoxPort");
            this.comboBoxPort.Name = "comboBoxPort";
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // richTextBoxData
            // 
            resources.ApplyResources(this.richTextBoxData, "richTextBoxData");
            this.richTextBoxData.Name = "richTextBoxData";
            // 
            // labelLat
            // 
            resources.ApplyResources(this.labelLat, "labelLat");
            this.labelLat.Name = "labelLat";
            // 
            // labelLon
            // 
            resources.ApplyResources(this.labelLon, "labelLon");
            this.labelLon.Name = "labelLon";
            // 
            // labelAlt
            // 
            resources.ApplyResources(this.labelAlt, "labelAlt");
            this.labelAlt.Name = "labelAlt";
            // 
            // labelUtc
            // 
            resources.ApplyResources(this.labelUtc, "labelUtc");
            this.labelUtc.Name = "labelUtc";
            // 
            // labelPDOP
            // 
            resources.ApplyResources(this.labelPDOP, "labelPDOP");
            this.labelPDOP.Name = "labelPDOP";
            // 
            // GPSManagerDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelPDOP);
            this.Controls.Add(this.labelUtc);
            this.Controls.Add(this.labelAlt);
            this.Controls.Add(this.labelLon);
            this.Controls.Add(this.labelLat);
            this.Controls.Add(this.richTextBoxData);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStripGPS);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GPSManagerDialog";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GPSManagerDialog_FormClosing);
            this.Load += new System.EventHandler(this.GPSManagerDialog_Load);
            this.statusStripGPS.ResumeLayout(false);
            this.statusStripGPS.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
