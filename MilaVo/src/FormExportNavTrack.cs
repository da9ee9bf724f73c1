/*
 * This window lists navigation tracks from a track database. The user can draw one track on the
 * map, export one track to Excel, or export all of them. When the project is open, loading points
 * navTrackMana at NavTrack.db in the project's directory and fills the grid if that file exists;
 * btnXSelect picks another database. Each grid row keeps the track key in Tag and the name in
 * column 0, and its two button columns lead through dataGridView1_CellContentClick to drawing or a
 * single export. Drawing replaces the tracking-layer element named "NavTrack", and btnEndView
 * removes that element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using JalvoVik.Objects;
using System.IO;
using DevComponents.DotNetBar;


namespace MilaVo
{
    /// <summary>
    /// 导航轨迹
    /// </summary>
    public partial class FormExportNavTrack : FrmTemplete
    {
        private ResourceSettings _resource = new ResourceSettings(typeof(FormExportNavTrack));
        private ExcelNavTrack excelNavTrack = new ExcelNavTrack();
        private NavTrackMana navTrackMana = new NavTrackMana();

        /// <summary>
        /// Both fields are set by whoever opens the form and are dereferenced from Load onwards, so
        /// they must be assigned before the form is shown.
        /// </summary>
        public JalvoVik.Objects.Project project = null;
        public JalvoVik.Objects.MapView mapview = null;

        public FormExportNavTrack()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FormExportNavTrack_Load(object sender, System.EventArgs e)
        {
            if (project.IsOpen)
            {
                // "NavTrack.db" is appended with no separator, so the directory string is expected
                // to end with one.
                string directory = StrHelper.GetDirectory(project.Path);//目录
                // The path is set even when the file is absent, so later loads and reads use this
                // location.
                navTrackMana.SetNavTrackPath(directory + "NavTrack.db");

                if (File.Exists(directory + "NavTrack.db"))//如果存在默认数据库，则加载
                    LoadNavTracks();
            }
        }

        /// <summary>
        ///  选择数据库文件
        /// </summary>
        private void btnXSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Multiselect = false;
            // Dialog filters and all user messages here are localized strings looked up by key.
            openDialog.Filter = _resource.GetLangString("1801");

            if (openDialog.ShowDialog() == DialogResult.OK)//选择数据文件
            {
                navTrackMana.SetNavTrackPath(openDialog.FileName);

                LoadNavTracks();
            }
        }

        #region 加载导航轨迹

        /// <summary>
        /// 加载导航轨迹
        /// </summary>
        private void LoadNavTracks()
        {
            // Clearing first makes a reload from another database replace the list instead of
            // adding to it. If GetTracks throws, a localized message is shown instead of the grid
            // contents.
            dataGridView1.Rows.Clear();

            try
            {
                Dictionary<string, string> trackdic = navTrackMana.GetTracks();//获取导航轨迹

                foreach (string key in trackdic.Keys)
                {
                    DataGridViewRow newRow = new DataGridViewRow();
                    // The dictionary key goes in Tag and is the id later passed to ReadNavTrack
                    // and ReadNavTrackDt. The dictionary value is the visible name.
                    newRow.Tag = key;
                    // Matches the designer's RowTemplate.Height of 28; rows built by hand like
                    // this do not take it from the template automatically.
                    newRow.Height = 28;

                    DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                    cell0.Value = trackdic[key].ToString();
                    newRow.Cells.Add(cell0);

                    // Cells are added in column order (name, view, export), which gives the column
                    // indexes 1 and 2 that the click handler switches on.
                    DataGridViewButtonCell cell1 = new DataGridViewButtonCell();
                    cell1.Value = _resource.GetLangString("1802");
                    newRow.Cells.Add(cell1);

                    DataGridViewButtonCell cell3 = new DataGridViewButtonCell();
                    cell3.Value = _resource.GetLangString("1803");
                    newRow.Cells.Add(cell3);

                    dataGridView1.Rows.Add(newRow);
                }
            }
            catch
            {
                MessageBox.Show(_resource.GetLangString("180A"));
            }
        }
        #endregion

        /// <summary>
        /// 地图查看or导出excel
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the name column (index 0) match no case and do nothing.
            DataGridViewRow itemRow = dataGridView1.Rows[e.RowIndex];
            string id = itemRow.Tag.ToString();//唯一索引ID
            string name = itemRow.Cells[0].Value.ToString();//名称

            switch (e.ColumnIndex)
            {
                case 1://地图查看
                    {
                        NavTrack navtrack = navTrackMana.ReadNavTrack(id, name);

                        #region 绘制漫游轨迹

                        if (project.IsOpen)
                        {
                            // A line needs at least two points. A track with zero or one point
                            // draws nothing and leaves any earlier drawing in place.
                            if (navtrack.TrackPoints.Count >= 2)
                            {
                                GeoLine geoLine = new GeoLine();
                                geoLine.Create(navtrack.TrackPoints.ToArray());
                                Style style = new Style();
                                style.nLineWidth = 4;
                                style.clrLine = Color.DarkBlue;
                                geoLine.Style = style;

                                // Removing by the name "NavTrack" before adding keeps at most one
                                // drawn track on the layer; btnEndView removes it by the same
                                // name.
                                project.Map.TrackingLayer.RemoveElment("NavTrack");
                                project.Map.TrackingLayer.AddEvent(geoLine, "NavTrack");


                                mapview.RefreshTrackingLayer();
                                // The scale is halved after the bounds fit. Example: if the fit
                                // gives 20000, the final MapScale is 10000.
                                mapview.ViewByBounds(geoLine.Bounds);
                                mapview.MapScale = mapview.MapScale * 0.5;
                            }
                        }

                        #endregion
                    }
                    break;
                case 2://导出excel
                    {
                        SaveFileDialog saveDialog = new SaveFileDialog();
                        saveDialog.Filter = _resource.GetLangString("1804");
                        // The default file name is the track name plus ".xls".
                        saveDialog.FileName = name + ".xls";

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Track data is read only after the user confirms, so a cancelled
                            // dialog does no database work.
                            DataTable savedt = navTrackMana.ReadNavTrackDt(id, name);

                            if (excelNavTrack.WriteNavTrackExcel(savedt, saveDialog.FileName))
                                MessageBox.Show(_resource.GetLangString("1805"));
                            else
                                MessageBox.Show(_resource.GetLangString("1806"));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 全部导出为excel
        /// </summary>
        private void btnAllExport_Click(object sender, EventArgs e)
        {
            // An empty grid means nothing has been loaded, so the handler shows a message and
            // stops before any dialog appears.
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show(_resource.GetLangString("1807"));
                return;
            }

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = _resource.GetLangString("1808");
            saveDialog.FileName = _resource.GetLangString("1809");

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                DataSet allds = new DataSet();//所有导航轨迹表

                // Each row's track is read as a DataTable into one DataSet. DataSet.Tables.Add
                // throws if two returned tables have the same TableName.
                foreach (DataGridViewRow dvr in dataGridView1.Rows)
                {
                    string id = dvr.Tag.ToString();//唯一索引ID
                    string name = dvr.Cells[0].Value.ToString();//名称

                    DataTable pointDtb = navTrackMana.ReadNavTrackDt(id, name);//导航轨迹内容
                    allds.Tables.Add(pointDtb);
                }

                if (allds.Tables.Count > 0)
                {
                    if (excelNavTrack.WriteAllNavTrackExcel(allds, saveDialog.FileName))
                        MessageBox.Show(_resource.GetLangString("1805"));
                    else
                        MessageBox.Show(_resource.GetLangString("1806"));
                }
            }
        }

        /// <summary>
        /// 结束漫游
        /// </summary>
        private void btnEndView_Click(object sender, EventArgs e)
        {
            // Does nothing when the project is closed. Otherwise it removes the drawn track and
            // redraws the tracking layer.
            if (project.IsOpen)
            {
                project.Map.TrackingLayer.RemoveElment("NavTrack");
                mapview.RefreshTrackingLayer();
            }
        }
    }
}
