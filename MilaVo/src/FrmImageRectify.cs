/*
 * Edits the control point pairs used to rectify one named raster or vector layer, and runs the
 * rectification. m_listPoint keeps the points interleaved, with a source point at each even index
 * and its destination at the next odd index; each grid row shows one pair as index, source X/Y,
 * destination X/Y and an RMS column. Loading a file, deleting a row or editing a cell changes the
 * list, then the grid or the crosses and links drawn under the "Rectify" tag of the map's tracking
 * layer are rebuilt from it. The calculate and OK buttons read the grid back into two arrays and
 * hand them to Rectify. Project and MapView must be set before the editing and rectifying handlers
 * run, because they use both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalvoVik.Objects;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using System.Drawing;
using System.IO;

namespace MilaVo
{
    public partial class FrmImageRectify : FrmTemplete
    {
        //影像矫正
        private string m_strLayerName;
        //控制点信息
        private List<Point2D> m_listPoint = null;
        /// <summary>
        /// Supplies the map whose tracking layer shows the control points and from which the target
        /// layer is looked up by m_strLayerName.
        /// </summary>
        private Project project;
        public Project Project
        {
            get { return project; }
            set { project = value; }
        }
        private MapView mapView;
        public MapView MapView
        {
            get { return mapView; }
            set { mapView = value; }
        }
        /// <summary>
        /// Used only by the OK handler, to refresh the layer tree after a rectified raster has been
        /// saved as a new file and added to the map.
        /// </summary>
        private AdvTree m_advTree;
        public AdvTree AdvTree
        {
            set { m_advTree = value; }
        }
        /// <summary>
        /// Looks up the localized message texts by their codes, as in the GetLangString calls
        /// below.
        /// </summary>
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmImageRectify));
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strLayerName">图层名字</param>
        /// <param name="listPoint">控制点列表</param>
        public FrmImageRectify(string strLayerName, ref List<Point2D> listPoint)
        {
            m_strLayerName = strLayerName;
            // Only the reference is stored, so every Clear, Add and RemoveAt on m_listPoint also
            // changes the caller's list object.
            m_listPoint = listPoint;
            InitializeComponent();
        }
        /// <summary>
        /// FrmImageRectify加载事件
        /// </summary>
        private void FrmImageRectify_Load(object sender, EventArgs e)
        {
            // Fills the grid from the list passed to the constructor; nothing is drawn on the map
            // here.
            UpdataCoordList(ref m_listPoint);
        }
        /// <summary>
        /// 获取矫正方法
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        private RectifyMethod GetMethod(int nIndex)
        {
            // An index outside 0 to 4 keeps this default, which is the enum's zero value.
            RectifyMethod method = new RectifyMethod();
            switch (nIndex)
            {
                case 0:
                    method = RectifyMethod.sctRect;
                    break;
                case 1:
                    method = RectifyMethod.sctLinear;
                    break;
                case 2:
                    method = RectifyMethod.sctSquare;
                    break;
                case 3:
                    method = RectifyMethod.sctCubic;
                    break;
                case 4:
                    method = RectifyMethod.sctOffset;
                    break;
            }
            return method;
        }
        /// <summary>
        /// 更新控制点列表
        /// </summary>
        /// <param name="listPoint">控制点列表</param>
        public void UpdataCoordList(ref List<Point2D> listPoint)
        {
            this.dgvCoords.Rows.Clear();
            if (listPoint.Count > 0)
            {
                int nPointCount = listPoint.Count;
                for (int i = 0; i < nPointCount; ++i)
                {
                    // An even index opens a new row holding the source point, and the odd index
                    // after it fills the destination cells of that same row. For example, 5 points
                    // give 3 rows, and the destination cells of row 2 stay empty.
                    if ((i % 2) == 0)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.CreateCells(dgvCoords);
                        dgvCoords.Rows.Add(row);
                        // The first column holds the pair number, i / 2, starting at 0.
                        this.dgvCoords[0, i / 2].Value = i / 2;
                        this.dgvCoords[1, i / 2].Value = listPoint[i].X;
                        this.dgvCoords[2, i / 2].Value = listPoint[i].Y;
                    }
                    else
                    {
                        this.dgvCoords[3, i / 2].Value = listPoint[i].X;
                        this.dgvCoords[4, i / 2].Value = listPoint[i].Y;
                    }
                }
            }
        }
        /// <summary>
        /// 检查控制点个数
        /// </summary>
        /// <param name="rectifyMethod">矫正方法</param>
        /// <returns></returns>
        private bool CheckControlPointNum(RectifyMethod rectifyMethod)
        {
            // Counts rows, that is pairs, not single points; a row whose destination cells are
            // empty still counts.
            int nPointCount = this.dgvCoords.Rows.Count;
            if (nPointCount <= 0)
            {
                MessageBox.Show(_resource.GetLangString("0D01"));
                return false;
            }
            // The minimums in rows are 2 for sctRect, 3 for sctLinear, 6 for sctSquare and 10 for
            // sctCubic, while sctOffset needs exactly 1 row. Both callers in this class pass
            // sctLinear.
            switch (rectifyMethod)
            {
                case RectifyMethod.sctRect:
                    if (nPointCount < 2)
                    {
                        MessageBox.Show(_resource.GetLangString("0D02"));
                        return false;
                    }
                    break;
                case RectifyMethod.sctLinear:
                    if (nPointCount < 3)
                    {
                        MessageBox.Show(_resource.GetLangString("0D03"));
                        return false;
                    }
                    break;
                case RectifyMethod.sctSquare:
                    if (nPointCount < 6)
                    {
                        MessageBox.Show(_resource.GetLangString("0D04"));
                        return false;
                    }
                    break;
                case RectifyMethod.sctCubic:
                    if (nPointCount < 10)
                    {
                        MessageBox.Show(_resource.GetLangString("0D05"));
                        return false;
                    }
                    break;
                case RectifyMethod.sctOffset:
                    // sctOffset accepts exactly one pair; the other methods take a minimum
                    // count, from 2 pairs for linear up to 10 for projection.
                    if (nPointCount != 1)
                    {
                        MessageBox.Show(_resource.GetLangString("0D06"));
                        return false;
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// 矫正时画图形
        /// </summary>
        public void DrawRectifyLine(List<Point2D> pRectifyList)
        {
            // The whole "Rectify" set is removed first and then redrawn from the list, so repeated
            // calls do not stack old crosses.
            this.project.Map.TrackingLayer.RemoveElment("Rectify");
            int nCount = pRectifyList.Count;
            for (int j = 0; j < nCount; j++)
            {
                Point2D tempPoint = pRectifyList[j];
                // The cross is built in screen pixels, 8 on each side of the point, and converted
                // back to map coordinates, so it stays 16 pixels wide at any zoom.
                Point pViewCoord = mapView.MPToDP(tempPoint);
                Point2D[] pLine1=new Point2D[2];
                Point2D[] pLine2=new Point2D[2];
                Point point1 = new Point(pViewCoord.X - 8 , pViewCoord.Y);
                Point point2 = new Point(pViewCoord.X +8 , pViewCoord.Y );
                Point point3 = new Point(pViewCoord.X, pViewCoord.Y + 8);
                Point point4 = new Point(pViewCoord.X, pViewCoord.Y - 8);
                pLine1[0] = mapView.DPToMP(point1);
                pLine1[1] = mapView.DPToMP(point2);
                pLine2[0] = mapView.DPToMP(point3);
                pLine2[1] = mapView.DPToMP(point4);
                GeoLine line1 = new GeoLine();
                line1.Create(pLine1);
                this.project.Map.TrackingLayer.AddEvent(line1, "Rectify");
                GeoLine line2 = new GeoLine();
                line2.Create(pLine2);
                this.project.Map.TrackingLayer.AddEvent(line2, "Rectify");
                // Each odd index is a destination, so a line is drawn from its source at j - 1 to
                // it. A trailing source without a destination gets only its cross.
                if (j % 2 ==1)
                {
                    Point2D[] pPart=new Point2D[2];
                    pPart[0] = pRectifyList[j - 1];
                    pPart[1] = pRectifyList[j];
                    GeoLine line3 = new GeoLine();
                    line3.Create(pPart);
                    this.project.Map.TrackingLayer.AddEvent(line3, "Rectify");
                }
            }
            GC.Collect();
        }
        /// <summary>
        /// 对矫正控制点列表的更改，刷新显示
        /// </summary>
        private void dgvCoords_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Snapshot of the list before the rebuild, used in the finally block to put back the
            // points the rebuild did not reach.
            List<Point2D> listOld = new List<Point2D>(m_listPoint);
            try
            {
                // The list is rebuilt from every grid row. An empty or invalid cell stops the
                // rebuild there, and the points after it keep their earlier values (finally).
                m_listPoint.Clear();
                int nPointCount = this.dgvCoords.Rows.Count;
                for (int i = 0; i < nPointCount; ++i)
                {
                    Point2D pSrcPoint = new Point2D();
                    // A cell that was never filled has a null Value, so ToString throws
                    // NullReferenceException, which shows message 0D07; text that is not a number
                    // throws FormatException (0D08).
                    pSrcPoint.X = double.Parse(this.dgvCoords[1, i].Value.ToString());
                    pSrcPoint.Y = double.Parse(this.dgvCoords[2, i].Value.ToString());
                    m_listPoint.Add(pSrcPoint);

                    pSrcPoint.X = double.Parse(this.dgvCoords[3, i].Value.ToString());
                    pSrcPoint.Y = double.Parse(this.dgvCoords[4, i].Value.ToString());
                    m_listPoint.Add(pSrcPoint);
                }
                // Runs only when every cell parsed, so a failed edit leaves the drawing as it was.
                DrawRectifyLine(m_listPoint);
                mapView.Refresh();
            }
            catch (NullReferenceException)
            {
                MessageBox.Show(_resource.GetLangString("0D07"));
            }
            catch (FormatException)
            {
                MessageBox.Show(_resource.GetLangString("0D08"));
            }
            catch (OverflowException)
            {
                MessageBox.Show(_resource.GetLangString("0D09"));
            }
            catch (Exception)
            {
                MessageBox.Show(_resource.GetLangString("0D0A"));
            }
            finally
            {
                // Appends the old points from the current count onward. For example, if the old
                // list had 6 points and row 1's destination failed to parse, 3 points were rebuilt
                // and old points 3 to 5 are added back.
                for (int i = m_listPoint.Count; i < listOld.Count; ++i)
                {
                    m_listPoint.Add(listOld[i]);
                }
            }
        }
        /// <summary>
        /// 完成矫正，并释放资源
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The method is fixed here and not read from GetMethod, so both the point check
                // and the rectification use sctLinear, which needs at least 3 rows.
                RectifyMethod method = RectifyMethod.sctLinear;
                //检查控制点个数
                if (!CheckControlPointNum(method))
                {
                    return;
                }
                int nPointCount = this.dgvCoords.Rows.Count;
                // One source and one destination per grid row, so the two arrays always have the
                // same length.
                Point2D[] pSrcPoints = new Point2D[nPointCount];
                Point2D[] pDstPoints = new Point2D[nPointCount];
                for (int i = 0; i < nPointCount; ++i)
                {
                    pSrcPoints[i].X = double.Parse(this.dgvCoords[1, i].Value.ToString());
                    pSrcPoints[i].Y = double.Parse(this.dgvCoords[2, i].Value.ToString());
                    pDstPoints[i].X = double.Parse(this.dgvCoords[3, i].Value.ToString());
                    pDstPoints[i].Y = double.Parse(this.dgvCoords[4, i].Value.ToString());
                }

                bool bRet = false;
                Layer pLayer = this.project.Map.GetLayer(m_strLayerName);
                if (pLayer != null)
                {
                    Rectify pInstance = new Rectify();
                    pInstance.SetContrlPoints(pSrcPoints,pDstPoints);
                    if (pLayer.Type == LayerType.Raster)
                    {
                        // Yes writes the result to a new file chosen below; No takes the
                        // RectifyRaster overload without a file name.
                        if (MessageBox.Show(_resource.GetLangString("0D0B"), _resource.GetLangString("0D0C"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            SaveFileDialog pSaveFileDlg = new SaveFileDialog();
                            pSaveFileDlg.Title = _resource.GetLangString("0D0D");
                            pSaveFileDlg.Filter = _resource.GetLangString("0D0E");
                            // The suggested file name is the layer name followed by the localized
                            // suffix 0D0F and ".tif".
                            pSaveFileDlg.FileName = pLayer.Name + _resource.GetLangString("0D0F") + ".tif";
                            if (pSaveFileDlg.ShowDialog() == DialogResult.OK)
                            {
                                bRet = pInstance.RectifyRaster((JalvoVik.Objects.RasterLayer)pLayer, pSaveFileDlg.FileName, method);
                                if (bRet)
                                {
                                    // The new file is added to the map as its own layer, and the
                                    // layer tree is rebuilt so it shows up.
                                    project.Map.AddLayer(pSaveFileDlg.FileName);
                                    CLayerTreeManager pLayerTreeMgr = new CLayerTreeManager();
                                    pLayerTreeMgr.LTMadvTree = m_advTree;
                                    pLayerTreeMgr.MapView = mapView;
                                    pLayerTreeMgr.Project = project;
                                    pLayerTreeMgr.UpDataTreeLayerManager();
                                }
                            }
                        }
                        else
                        {
                            bRet = pInstance.RectifyRaster((JalvoVik.Objects.RasterLayer)pLayer, method);
                        }
                    }
                    else
                    {
                        // Any layer type other than Raster is cast to VectorLayer.
                        bRet = pInstance.RectifyVector((JalvoVik.Objects.VectorLayer)pLayer, method);
                    }
                }
                // bRet is still false when the layer is missing or the save dialog is cancelled,
                // so those cases also show the failure message and keep the form and its points.
                if (!bRet)
                {
                    MessageBox.Show(_resource.GetLangString("0D10"));
                    return;
                }
                else
                {
                    // Pyramids are removed before the bounds are recomputed and built again after,
                    // so they match the new extent. On the save-as path these steps act on the
                    // source layer pLayer, not on the layer added from the file.
                    if (pLayer.Type == LayerType.Raster)
                    {
                        RasterLayer pRasterLayer = pLayer as RasterLayer;
                        pRasterLayer.RemovePyramids();
                        pLayer.ComputeBounds();
                        pRasterLayer.BuildPyramid();
                    }
                    else
                    {
                        VectorLayer pVecLayer = pLayer as VectorLayer;
                        pVecLayer.ComputeBounds();
                    }
                }
                // Clears the shared list, so the caller also sees no control points once
                // rectification succeeds.
                m_listPoint.Clear();
                this.project.Map.TrackingLayer.RemoveElment("Rectify");
                mainFrm.userAction = CUserAction.USERACTION_SELECT;
                CMapEvent mapEvent = new CMapEvent();
                string strAppdir = mapEvent.GetPrevAppDir();
                // The cursor is loaded from Resource/Select.ico under the directory returned by
                // GetPrevAppDir.
                this.mapView.Cursor = new Cursor(strAppdir + "Resource/Select.ico");
                mapView.Refresh();
                // The form is disposed only on the success path; when rectification fails or an
                // exception occurs the dialog stays open with the points unchanged.
                this.Dispose();
            }
            catch (Exception)
            {
                MessageBox.Show(_resource.GetLangString("0D11"));
            }
        }

        /// <summary>
        /// 取消矫正
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Puts the map back into pan mode and selection, removes the drawn points and empties
            // the shared list before closing.
            mapView.SetAction(JalvoVik.Objects.MapAction.Pan);
            mainFrm.userAction = CUserAction.USERACTION_SELECT;
            CMapEvent mapEvent = new CMapEvent();
            string strAppdir = mapEvent.GetPrevAppDir();
            this.mapView.Cursor = new Cursor(strAppdir + "Resource/Select.ico");
            project.Map.TrackingLayer.RemoveElment("Rectify");
            m_listPoint.Clear();
            this.Close();
        }
        /// <summary>
        /// 删除一行
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow selRow = this.dgvCoords.CurrentRow;
                if (selRow != null)
                {
                    // Row n shows the points at list indexes 2n and 2n + 1.
                    int nSelRow = this.dgvCoords.CurrentRow.Index;
                    if (nSelRow >= 0)
                    {
                        int nCount=m_listPoint.Count;
                        // Removing index 2n shifts the destination down into 2n, so the second
                        // RemoveAt uses the same index.
                        m_listPoint.RemoveAt(nSelRow * 2);
                        // The check uses the count taken before the first removal. For example,
                        // with 5 points and row 2 selected, index 5 is past index 4, so only the
                        // lone source at 4 is removed.
                        if (!(((nSelRow * 2) + 1) > nCount - 1))
                        {
                            m_listPoint.RemoveAt(nSelRow * 2);
                        }
                        // The grid is rebuilt, so row numbers after the deleted row drop by one.
                        this.UpdataCoordList(ref m_listPoint);
                        DrawRectifyLine(m_listPoint);
                        mapView.Refresh();
                    }
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0D12"));
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 矫正计算
        /// </summary>
        private void btnCalculation_Click(object sender, EventArgs e)
        {
            try
            {
                RectifyMethod method = RectifyMethod.sctLinear;
                //检查控制点个数
                if (!CheckControlPointNum(method))
                {
                    return;
                }
                // Every row must have all four cells filled and parsed, or one of the catches
                // below reports it and the RMS column is left unchanged.
                int nPointCount = this.dgvCoords.Rows.Count;
                Point2D[] pSrcPoints = new Point2D[nPointCount];
                Point2D[] pDstPoints = new Point2D[nPointCount];
                for (int i = 0; i < nPointCount; ++i)
                {
                    pSrcPoints[i].X = double.Parse(this.dgvCoords[1, i].Value.ToString());
                    pSrcPoints[i].Y = double.Parse(this.dgvCoords[2, i].Value.ToString());
                    pDstPoints[i].X = double.Parse(this.dgvCoords[3, i].Value.ToString());
                    pDstPoints[i].Y = double.Parse(this.dgvCoords[4, i].Value.ToString());
                }                
                Layer pLayer = this.project.Map.GetLayer(m_strLayerName);
                if (pLayer != null)
                {
                    Rectify pInstance = new Rectify();
                    pInstance.SetContrlPoints(pSrcPoints, pDstPoints);
                    // GetErrors is given the same fixed method as the check above.
                    RectifyError[] rectifyErr = pInstance.GetErrors(method);
                    if (rectifyErr != null)
                    {
                        // RMS values are written only when there is exactly one error per row; a
                        // different count shows 0D13 and writes none.
                        if (rectifyErr.Length == nPointCount)
                        {
                            for (int i = 0; i < nPointCount; ++i)
                            {
                                this.dgvCoords[5, i].Value = rectifyErr[i].dRMS;
                            }
                        }
                        else
                        {
                            MessageBox.Show(_resource.GetLangString("0D13"));
                        }
                        GC.Collect();
                    }
                }
            }
            catch (NullReferenceException)
            {
                MessageBox.Show(_resource.GetLangString("0D07"));
            }
            catch (FormatException)
            {
                MessageBox.Show(_resource.GetLangString("0D08"));
            }
            catch (OverflowException)
            {
                MessageBox.Show(_resource.GetLangString("0D09"));
            }
            catch (Exception)
            {
                MessageBox.Show(_resource.GetLangString("0D0A"));
            }
        }
        /// <summary>
        /// 读取文件
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog pOpenFileDlg = new OpenFileDialog();
                pOpenFileDlg.Title = _resource.GetLangString("0D14");
                pOpenFileDlg.Filter = _resource.GetLangString("0D15");
                if (pOpenFileDlg.ShowDialog() == DialogResult.OK)
                {
                    // The reader is closed however the load ends: at the end, on a bad line or on a
                    // parse error.
                    string strLine = "";
                    // System.Text.Encoding.Default reads the file in the system's current code
                    // page.
                    using (StreamReader streamReader = new StreamReader(pOpenFileDlg.FileName, System.Text.Encoding.Default))
                    while ((strLine = streamReader.ReadLine()) != null)
                    {
                        // Each line must hold exactly four tab-separated numbers: source X, source
                        // Y, destination X, destination Y.
                        string[] strArray = strLine.Split('\t');
                        if (strArray.Length != 4)
                        {
                            MessageBox.Show(_resource.GetLangString("0D16"));
                            // Stops at the first line without four fields; the pairs read before
                            // it stay in the list and the grid.
                            return;
                        }
                        double[] dValue = new double[4];
                        for (int i = 0; i < 4; i++)
                        {
                            // A value that fails to parse is caught below with message 0D17, and
                            // pairs from earlier lines are kept.
                            dValue[i] = double.Parse(strArray[i].Trim());
                        }
                        
                        Point2D srcPoint = new Point2D(dValue[0], dValue[1]);
                        Point2D dstPoint = new Point2D(dValue[2], dValue[3]);
                        int nCount = m_listPoint.Count;
                        // An odd count means the last source has no destination, so a (0, 0)
                        // destination is added to keep the new pair on an even index. For example,
                        // with 3 points, (0, 0) goes in at index 3 and the loaded pair at 4 and 5.
                        if (nCount%2 == 1)
                        {
                            Point2D nullPoint = new Point2D(0, 0);
                            m_listPoint.Add(nullPoint);
                        }
                        m_listPoint.Add(srcPoint);
                        m_listPoint.Add(dstPoint);
                        // Only the grid is refreshed for each line; the map crosses are not
                        // redrawn when loading.
                        this.UpdataCoordList(ref m_listPoint);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(_resource.GetLangString("0D17"));
            }
        }
        /// <summary>
        /// 保存为文件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog pSaveFileDlg = new SaveFileDialog();
                pSaveFileDlg.Filter = _resource.GetLangString("0D15");
                pSaveFileDlg.Title = _resource.GetLangString("0D18");
                if (pSaveFileDlg.ShowDialog()==DialogResult.OK)
                {
                    StreamWriter sw = new StreamWriter(pSaveFileDlg.FileName);
                    int nCount = m_listPoint.Count;
                    // Writes one line per full pair, in the same four-field tab layout the loader
                    // reads; a trailing source without a destination is not written, so 5 points
                    // give 2 lines.
                    for(int i=0;i<nCount/2;i++)
                    {
                        // The numbers use the current culture's format, and the loader's
                        // double.Parse reads them with the current culture too.
                        string strLine = m_listPoint[2 * i].X.ToString() + "\t";
                        strLine += m_listPoint[2 * i].Y.ToString() + "\t";
                        strLine += m_listPoint[2 * i + 1].X.ToString() + "\t";
                        strLine += m_listPoint[2 * i + 1].Y.ToString();
                        sw.WriteLine(strLine);
                    }
                    sw.Close();
                    MessageBox.Show(_resource.GetLangString("0D19"));
                }    
            }
            catch (Exception)
            {
                MessageBox.Show(_resource.GetLangString("0D1A"));
            }
        }
    }
}
