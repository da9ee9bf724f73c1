/*
 * Handles the main window's events for the layer tree, the map view and the editing toolbar, and
 * turns mouse clicks into map edits, measurements and geometry operations. The shared field
 * userAction, set by toolbar handlers such as EditDrawBtn_Click, EditDelNoteBtn_Click,
 * EditSpltBtn_Click and MapDiseMeasure_Click, decides what a later click on the map does. The
 * lists _pointList, _pMeasureList, _pRectifyList and _pGeoOperatorList collect clicked map
 * coordinates between clicks. In most modes a left click adds a point and redraws the tracking
 * layer, and a right click or double click completes the shape. Completing a line or region writes
 * a feature into the layer named in EdiLayerListCmb and selects it; union, clip, intersect and
 * split act on the map selection through _mapEvent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.Drawing;
using JalvoVik.Objects;
using DevComponents.AdvTree;

namespace MilaVo
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class mainFrm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region 工程管理器
        /// <summary>
        /// 响应图层管理器单击事件
        /// </summary>
        void advTree1_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            // The node comes from the tree's current selection, not from the event arguments, so
            // this relies on the click having already selected the node before the handler runs.
            Node pNode = advTree1.SelectedNode;
            if (pNode != null)
            {
                // The node type drives both branches below: types 1 and 3 switch off the
                // layer-only commands, and type 2 is handled as a layer whose name is the node
                // text.
                int nodeType = _layerTreeManager.GetNodeType(pNode);
                if (MouseButtons.Right == e.Button)//右键
                {
                    if (pNode != null)
                    {
                        if (nodeType == 1)//工程节点
                        {
                            // Both context menus open at the screen position of the cursor, not at
                            // the event's control-relative coordinates.
                            ProjectContextMenu.Show(Cursor.Position);
                        }
                        else if(nodeType==2)//图层节点
                        {
                            LayerContextMenu.Show(Cursor.Position);
                        }
                    }
                }

                else if (MouseButtons.Left == e.Button)
                {
                    // Every layer-specific command is disabled here, so none of them can run while
                    // no layer node is the target.
                    if (nodeType == 1 || nodeType == 3)
                    {
                        StartCopyLayer.Enabled = false;
                        StartDeleteLayer.Enabled = false;
                        ToolRebuildIndex.Enabled = false;
                        QuerryAttributeTable.Enabled = false;
                        ToolImagePyramid.Enabled = false;
                        LayerPointStyleRBar.Enabled = false;
                        LayerLineStyleRBar.Enabled = false;
                        LayerRegionStyleRbar.Enabled = false;
                        LayerThemaRBar.Enabled = false;
                        ToolImportCoordProject.Enabled = false;
                        ToolExportCoordProject.Enabled = false;
                    }
                    else if (nodeType == 2)
                    {
                        // The node text doubles as the layer name that UpdataSubMenu receives, so
                        // tree text and layer names must stay identical for this lookup to work.
                        string lyName = pNode.Text;
                        UpdataSubMenu(lyName);
                    }
                }

            }
        }
        /// <summary>
        /// Keeps each layer's visibility in step with its tree check box. Only layer nodes (type 2)
        /// are mapped to a layer, found by the node text; if no layer has that name nothing
        /// changes. The map view is redrawn right away so the toggle is visible without further
        /// input.
        /// </summary>
        void advTree1_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            // The node whose box was checked is used, whether or not it is selected.
            Node pNode = e.Cell.Parent;
            if (null != pNode)
            {
                int nodeType = _layerTreeManager.GetNodeType(pNode);
                if (nodeType == 2)
                {
                    string layName = pNode.Text;
                    Layer pLayer = mainProject.Map.GetLayer(layName);
                    if (null != pLayer)
                    {
                        pLayer.IsVisible = pNode.Checked;
                        this.mainMV.Refresh();
                    }
                }
            }
        }

        void advTree1_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
        }
        #endregion

        #region 运行可执行文件
        /// <summary>
        /// Runs the program at the given path with no arguments and blocks the calling thread until
        /// that program exits, then releases the process handle. Any exception raised while
        /// starting or waiting, for example for a path that does not exist, is shown in a message
        /// box instead of being passed to the caller.
        /// </summary>
        public static void StartProcess(string strAppPath)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = strAppPath;
            p.StartInfo.Arguments = null;
            try
            {
                p.Start();
                p.WaitForExit();
                p.Close();
            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type, message and stack trace, not only the
                // message.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 工程管理器右键菜单
        private void RightProjectProperty_Click(object sender, EventArgs e)
        {
            // The dialog is modal and works on the current project object held in mainProject.
            new FrmProjectProperty() { Project = mainProject }.ShowDialog();
        }
        private void RrightLayerProperty_Click(object sender, EventArgs e)
        {
            // The layer is looked up by the selected node's text; if no layer has that name, the
            // form receives a null Layer.
            Node selectNode = advTree1.SelectedNode;
            if (selectNode != null)
            {
                FrmLayerProperty LPFrm = new FrmLayerProperty();
                // This sets the style of the form-wide style manager, so the Office2007Blue look
                // applies beyond this dialog and stays after it closes.
                mainStyleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Blue;

                LPFrm.MapView = mainMV;

                LPFrm.Layer = mainProject.Map.GetLayer(selectNode.Text);

                LPFrm.ShowDialog();
            }
        }
        #endregion

        #region 地图响应
        /// <summary>
        /// Converts the click to map coordinates, preferring a snapped point when snapping is on,
        /// and then acts according to userAction. Left clicks add input points, right clicks
        /// complete a split, a line or region, or a rectify step.
        /// </summary>
        private void mainMV_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);

            Point2D mapPoint = new Point2D();
            if (mainMV.IsEnableSnap)
            {
                // When Snap returns false, _snapPoint may still hold an earlier value, which is
                // why the plain screen-to-map conversion is used instead of _snapPoint in that
                // case.
                bool bIsShap=mainMV.Snap(point, ref _snapPoint);
                if(bIsShap)
                {
                    mapPoint = _snapPoint;
                }
                else
                {
                    mapPoint = mainMV.DPToMP(point);
                }
            }
            else
            {
                mapPoint = mainMV.DPToMP(point);
            }
            if (e.Button == MouseButtons.Left)
            {
                #region 添加校正坐标
                // In rectify mode every click is appended and the whole list is redrawn; at right
                // click an odd count opens the rectify menu.
                if (userAction == CUserAction.USERACTION_RECTIFY)
                {
                    _pRectifyList.Add(mapPoint);
                    _mapEvent.DrawRectifyLine(_pRectifyList);
                    // The rectify dialog may already be closed, so it is updated only while it
                    // exists and is not disposed; it receives the list by ref, so it works on this
                    // same list variable.
                    if ((null != frmImageRectify) && (!frmImageRectify.IsDisposed))
                    {
                        frmImageRectify.UpdataCoordList(ref _pRectifyList);
                    }
                
                    mainMV.RefreshTrackingLayer();
                }
		        #endregion
                #region 添加点
                else if (userAction == CUserAction.USERACTION_ADD_POINT || userAction == CUserAction.USERACTION_ADD_POINT3D || userAction == CUserAction.USERACTION_ADD_POINT6D)
                {
                    // A point feature needs a single click, so the list is cleared right after
                    // each click, whether or not a geometry was built and a feature created.
                    _pointList.Add(CTypeConver.P2DToP6D(mapPoint));
                    //创建点
                    Geometry pGeo = _mapEvent.CreateGeomerty(_pointList, userAction);
                    if (pGeo != null)
                    {
                        string layerName = this.EdiLayerListCmb.Text;
                        // The as cast yields null when the named layer is missing or is not a
                        // vector layer, and that null is what CreateFeature then receives.
                        VectorLayer pVecLay = mainProject.Map.GetLayer(layerName) as VectorLayer;
                        _mapEvent.CreateFeature(pVecLay, pGeo);
                    }

                    _pointList.Clear();
                    this.mainMV.Refresh();
                }
                #endregion
                #region 添加线、面
                else if (userAction == CUserAction.USERACTION_ADD_LINE3D || userAction == CUserAction.USERACTION_ADD_REGION3D ||userAction==CUserAction.USERACTION_ADD_LINE || userAction == CUserAction.USERACTION_ADD_REGION||userAction==CUserAction.USERACTION_ADD_LINE6D||userAction==CUserAction.USERACTION_ADD_REGION6D)
                {
                    // Lines and regions only gather vertices and redraw the preview here; the
                    // feature itself is created on a right click, or for 2D and 3D shapes also on
                    // a double click.
                    _pointList.Add(CTypeConver.P2DToP6D(mapPoint));
                    _mapEvent.DrawTrackingLayer(_pointList, userAction);
                    mainMV.RefreshTrackingLayer();
                }
		        #endregion
                #region 量算
                else if (userAction == CUserAction.USERACTION_MEASUER_LENGTH || userAction == CUserAction.USERACTION_MEASUER_ANGLE || userAction == CUserAction.USERACTION_MEASUER_AREA)
                {
                    // Measure points keep accumulating until MapDiseMeasure_Click clears the list,
                    // and each click recomputes the result from all points gathered so far.
                    _pMeasureList.Add(CTypeConver.P2DToP6D(mapPoint));
                    Geometry geo = _mapEvent.CreateGeomerty(_pMeasureList, userAction);
                    // At least two points are required, so the first click of a measurement shows
                    // no result.
                    if (geo != null&&_pMeasureList.Count>=2)
                    {
                        // Area and length are computed in the coordinate system of the map's first
                        // layer (index 0), not of the edit layer.
                        CoordSys pDstCoordSys = mainProject.Map.GetLayer(0).CoordSys;
                        _mapEvent.DrawGeometry(geo, userAction);
                        if (userAction == CUserAction.USERACTION_MEASUER_AREA)
                        {
                            double area = geo.GetArea(pDstCoordSys);
                            // The unit stored in CGlobalVariables is both passed to the conversion
                            // and appended as the label, so the shown number and its unit come
                            // from the same setting.
                            string str = CTypeConver.ChangeAreaUnit(area,CGlobalVariables.strAreaUnit);
                            txtCurPoint.Text = _resource.GetLangString("000A") + str + CGlobalVariables.strAreaUnit;
                        }
                        else if (userAction == CUserAction.USERACTION_MEASUER_ANGLE)
                        {
                            // The angle uses only the last two clicked points: with clicks A, B, C
                            // the count is 3, so p1 is B (index 1) and p2 is C (index 2).
                            int n = _pMeasureList.Count;
                            Point6D p1 = _pMeasureList[n - 2];
                            Point6D p2 = _pMeasureList[n - 1];
                            double angle = _mapEvent.MeasureAngle(p1, p2);
                            string strAngle = CTypeConver.ChangeAngleUnit(angle,CGlobalVariables.strAngleUnit);
                            txtCurPoint.Text = _resource.GetLangString("000B") + strAngle;

                        }
                        else if (userAction == CUserAction.USERACTION_MEASUER_LENGTH)
                        {
                            double length = geo.GetLength(pDstCoordSys);
                            string strlength = CTypeConver.ChangeLengthUnit(length,CGlobalVariables.strLengUnit );
                            txtCurPoint.Text = _resource.GetLangString("000C") + strlength + CGlobalVariables.strLengUnit;
                        }
                        mainMV.RefreshTrackingLayer();
                    }
                }
                else if (userAction == CUserAction.USERACTION_GEOOPERATOR)
                {
                    // In geometry-operator mode only a pending split gathers points here; union,
                    // clip and intersect run entirely from their toolbar buttons.
                    if (_geoOperator == CGeoOperator.OPERATOR_SPLIT)
                    {
                        _pGeoOperatorList.Add(CTypeConver.P2DToP6D(mapPoint));
                        Geometry pGeometry = _mapEvent.CreateGeomerty(_pGeoOperatorList, userAction);
                        if(null!=pGeometry)
                        {
                            _mapEvent.DrawGeometry(pGeometry, userAction);
                            mainMV.RefreshTrackingLayer();
                        }
                    }
                }
                else if (userAction == CUserAction.USERACTION_DELECT_VECTOR)
                {
                    // Vertex deletion works on the first feature of the selection only, and only
                    // when the selection's layer is the layer chosen for editing.
                    int nCount = mainProject.Map.Selection.Count;
                    if(nCount>0)
                    {
                        DataCursor pCurcor = mainProject.Map.Selection.ToCursor();
                        if((null!=pCurcor)&&(pCurcor.Layer.Name==EdiLayerListCmb.Text))
                        {
                            pCurcor.MoveFirst();
                            Feature pFeature = pCurcor.GetFeature();
                            if (null != pFeature)
                            {
                                Geometry pGeometry = pFeature.GetGeometry();
                                // FindNode returns a negative index when no vertex lies within the
                                // tolerance of 5; in that case the geometry is written back
                                // without changes.
                                int nIndex=pGeometry.FindNode(mapPoint, 5);

                                if (nIndex >= 0)
                                {
                                    pGeometry.DelNode(nIndex);
                                }
                                pFeature.SetGeometry(pGeometry);
                                pCurcor.SetFeature(pFeature);
                            }
                            // The cursor is closed after the feature is written back, and the full
                            // refresh then redraws the changed feature.
                            pCurcor.Close();
                            mainMV.Refresh();
                        }
                    }
                }
            #endregion
            }
            else if (e.Button == MouseButtons.Right)
            {
                // This branch depends on _geoOperator, not on userAction: the line drawn from
                // _pGeoOperatorList is used to cut the selected features.
                if(_geoOperator==CGeoOperator.OPERATOR_SPLIT)
                {
                    Geometry pGeometry =_mapEvent.CreateGeomerty(_pGeoOperatorList, userAction);
                    DataCursor pCursor = mainProject.Map.Selection.ToCursor();
                    // If the split works, the user is asked whether to delete the original; only
                    // the feature at the cursor's current position is deleted.
                    if(!_mapEvent.GeometrySplit(pCursor, pGeometry))
                    {
                        MessageBox.Show(_resource.GetLangString("000D"));
                    }
                    else
                    {
                        if (MessageBox.Show(_resource.GetLangString("000E"), _resource.GetLangString("0037"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Feature pFeature= pCursor.GetFeature();
                            if (null != pFeature)
                            {
                                pCursor.DeleteFeature();
                            }
                        }
                    }
                    // Whatever the split's outcome, the mode is reset: points cleared, the
                    // "GeoOperator" tracking element removed, and the view put back into select
                    // mode with the select cursor.
                    _pGeoOperatorList.Clear();
                    mainProject.Map.TrackingLayer.RemoveElment("GeoOperator");
                    _geoOperator = CGeoOperator.OPERATOR_NULL;
                    userAction = CUserAction.USERACTION_SELECT;
                    mainMV.SetAction(MapAction.ZoomIn);
                    mainMV.Cursor = new Cursor(_strAppPath + "Resource/Select.ico");
                    mainMV.Refresh();
                }
                // A right click completes a line or region in any of the 2D, 3D and 6D variants,
                // using all vertices gathered by earlier left clicks.
                if ((userAction == CUserAction.USERACTION_ADD_LINE6D || userAction == CUserAction.USERACTION_ADD_REGION6D || userAction == CUserAction.USERACTION_ADD_LINE || userAction == CUserAction.USERACTION_ADD_LINE3D || userAction == CUserAction.USERACTION_ADD_REGION || userAction == CUserAction.USERACTION_ADD_REGION3D))
                {
                    Geometry pGeo = _mapEvent.CreateGeomerty(_pointList, userAction);
                    if (pGeo != null)
                    {
                        string layerName = this.EdiLayerListCmb.Text.Trim();
                        VectorLayer pVecLay = mainProject.Map.GetLayer(layerName) as VectorLayer;
                        int featID=_mapEvent.CreateFeature(pVecLay, pGeo);
                        // A negative feature ID means creation failed; then no area is written and
                        // the selection is left alone, though the drawing is still cleared below
                        // when a geometry was built.
                        if (featID >= 0)
                        {
                            //自动计算字段：应税面积
                            if (pVecLay.GetFieldIndexbyName("应税面积") != -1)
                            {
                                // The new feature is queried back by its ID so the area is taken
                                // from the geometry as stored in the layer.
                                QueryDef pQuery = new QueryDef();
                                pQuery.Type = QueryType.IDs;
                                pQuery.IDs = new int[] { featID };
                                DataCursor pCursor = pVecLay.Query(pQuery);
                                if (pCursor != null && pCursor.RecordCount > 0)
                                {
                                    Feature pFeature = pCursor.GetFeature();
                                    Geometry pRegeion = pFeature.GetGeometry();
                                    double area = 0;
                                    // For line geometries none of the region branches match, so
                                    // the field stays as it was, although the feature is still
                                    // written back through SetFeature.
                                    if (pRegeion.Type == GeometryType.GeoRegion3D)//3d region
                                    {
                                        GeoRegion3D pRegion3d = pRegeion as GeoRegion3D;
                                        area=pRegion3d.GetArea(pVecLay.CoordSys);
                                        pFeature.SetFieldValue("应税面积", area.ToString("F3"));
                                    }
                                    else if (pRegeion.Type == GeometryType.GeoRegion6D)//6d region
                                    {
                                        GeoRegion6D pRegion6d = pRegeion as GeoRegion6D;
                                        area = pRegion6d.GetArea(pVecLay.CoordSys);
                                        pFeature.SetFieldValue("应税面积", area.ToString("F3"));
                                    }
                                    else if (pRegeion.Type == GeometryType.GeoRegion)//2d region
                                    {
                                        GeoRegion pRegion2d = pRegeion as GeoRegion;
                                        area = pRegion2d.GetArea(pVecLay.CoordSys);
                                        pFeature.SetFieldValue("应税面积", area.ToString("F3"));
                                    }
                                    pCursor.SetFeature(pFeature);
                                }
                            }

                            // The new feature becomes the only selected feature, on the edit
                            // layer, so the select-mode double click can open its attributes at
                            // once.
                            mainProject.Map.Selection.RemoveAll();
                            mainProject.Map.Selection.Layer = pVecLay;
                            mainProject.Map.Selection.Add(featID);
                        }
                        // The "Drawing" tracking element and the point list are both cleared so
                        // the next left click starts a new shape.
                        mainProject.Map.TrackingLayer.RemoveElment("Drawing");
                        _pointList.Clear();
                        this.mainMV.Refresh();
                    }
                 }
                
            

                //确定纠正点
                if (userAction == CUserAction.USERACTION_RECTIFY)
                {
                    // The menu opens only when an odd number of rectify points has been gathered;
                    // for example after 1 or 3 clicks it appears, after 2 it does not.
                    int n = _pRectifyList.Count;
                    if (n % 2 == 1)
                    {
                        MapRectifyMenu.Show(Cursor.Position);
                    }
                }
            }
        }
        private void mainMV_MouseUp(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Gives snapping feedback while drawing or measuring and shows the cursor's map
        /// coordinates in the status box.
        /// </summary>
        private void mainMV_MouseMove(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            Point2D point2D = new Point2D();
            if (mainMV.IsEnableSnap)
            {
                // Snap feedback is given only for 2D and 3D adding, the three measure modes and
                // rectify; the 6D add modes are not in this list.
                if (userAction == CUserAction.USERACTION_ADD_POINT || userAction == CUserAction.USERACTION_ADD_POINT3D || userAction == CUserAction.USERACTION_ADD_LINE || userAction == CUserAction.USERACTION_ADD_LINE3D || userAction == CUserAction.USERACTION_ADD_REGION || userAction == CUserAction.USERACTION_ADD_REGION3D || userAction == CUserAction.USERACTION_MEASUER_ANGLE || userAction == CUserAction.USERACTION_MEASUER_AREA || userAction == CUserAction.USERACTION_MEASUER_LENGTH || userAction == CUserAction.USERACTION_RECTIFY)
                {
                    bool bIsShap = mainMV.Snap(pt, ref point2D);
                    if (bIsShap)
                    {
                        _bIsSnap = true;
                        _snapPoint = point2D;
                        // The snap marker is drawn on a temporary Graphics object of the map view,
                        // which is disposed once drawing and the tracking refresh are done.
                        Graphics g = mainMV.CreateGraphics();
                        // pt is replaced with the screen position of the snapped point, so the
                        // coordinate readout below shows the snapped location.
                        pt = mainMV.MPToDP(_snapPoint);
                        _mapEvent.DrawSnapPoint(g, pt);
                        mainMV.RefreshTrackingLayer();
                        g.Dispose();
                    }
                }
            }
            // In the measure modes the status box keeps showing the measurement result instead of
            // the cursor coordinates.
            if (userAction != CUserAction.USERACTION_MEASUER_LENGTH && userAction != CUserAction.USERACTION_MEASUER_AREA && userAction != CUserAction.USERACTION_MEASUER_ANGLE)
            {
                Point2D p2d = mainMV.DPToMP(pt);
                // X is printed with six decimals and Y with seven; for X = Y = 12.5 the box shows
                // X:12.500000 and Y:12.5000000.
                txtCurPoint.Text = "X:" + p2d.X.ToString("#0.000000") + "  " + "Y:" + p2d.Y.ToString("#0.0000000");
            }
        }
        /// <summary>
        /// A double click completes a 2D or 3D line or region, creating the feature and selecting
        /// it; 6D lines and regions are completed only by a right click. The MouseDown events of
        /// the same double click have already appended their points to _pointList before this runs.
        /// In select mode a double click opens attribute editing for the current selection.
        /// </summary>
        private void mainMV_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (userAction == CUserAction.USERACTION_ADD_LINE || userAction == CUserAction.USERACTION_ADD_LINE3D || userAction == CUserAction.USERACTION_ADD_REGION || userAction == CUserAction.USERACTION_ADD_REGION3D)
            {
                Geometry pGeo = _mapEvent.CreateGeomerty(_pointList, userAction);
                if (pGeo != null)
                {
                    string layerName = this.EdiLayerListCmb.Text.Trim();
                    VectorLayer pVecLay = mainProject.Map.GetLayer(layerName) as VectorLayer;
                    int featID=_mapEvent.CreateFeature(pVecLay, pGeo);
                    if (featID >= 0)
                    {
                        mainProject.Map.Selection.RemoveAll();
                        mainProject.Map.Selection.Layer = pVecLay;
                        mainProject.Map.Selection.Add(featID);
                    }
                    mainProject.Map.TrackingLayer.RemoveElment("Drawing");
                    _pointList.Clear();
                    this.mainMV.Refresh();
                }
            }
            else if (userAction == CUserAction.USERACTION_SELECT)
            {
                if (mainProject.Map.Selection.Count > 0)
                {
                    // The attribute editor receives the whole selection and is modal, so the map
                    // cannot be used until it closes.
                    FrmEditAttributeEx FEAfrm = new FrmEditAttributeEx(mainProject.Map.Selection);
                    FEAfrm.ShowDialog();
                }
            }
        }
        #endregion

        #region 工具栏响应事件
        /// <summary>
        /// Starts or stops an edit session on the layer chosen in EdiLayerListCmb. Before toggling,
        /// it always returns to select mode and discards any half-drawn shape. bIsEdit flips only
        /// when a layer is chosen; when starting, the button, vertex tools and edit menus change
        /// only if the named layer is found.
        /// </summary>
        private void EditStartBtn_Click(object sender, EventArgs e)
        {
            mainMV.Cursor = new Cursor(_strAppPath + "Resource/Select.ico");
            mainMV.SetAction(MapAction.ZoomIn);
            userAction = CUserAction.USERACTION_SELECT;
            _geoOperator = CGeoOperator.OPERATOR_NULL;
            if (_pointList.Count > 0)
            {
                _pointList.Clear();
                mainProject.Map.TrackingLayer.RemoveElment("Drawing");
                mainMV.RefreshTrackingLayer();
            }
            if (this.EdiLayerListCmb.SelectedIndex == -1)
            {
                MessageBox.Show(_resource.GetLangString("000F"));
            }
            else
            {
                bIsEdit = !bIsEdit;
                if (bIsEdit)
                {
                    string layername = this.EdiLayerListCmb.Text;
                    Layer pLayer = mainProject.Map.GetLayer(layername);
                    if (null != pLayer)
                    {
                        EditStartBtn.Image = _resource.GetObject("StopEdit.Image") as Image;
                        EditStartBtn.Text = _resource.GetLangString("0010");
                        // The layer list is locked while editing, because the other handlers read
                        // the edit layer from EdiLayerListCmb.Text and it must not change
                        // mid-session.
                        this.EdiLayerListCmb.Enabled = false;
                        // The layer is used as a VectorLayer after the cast; the vertex tools stay
                        // disabled for point geometries of every dimension.
                        VectorLayer pVecLayer = pLayer as VectorLayer;
                        if (pVecLayer.GeometryType == GeometryType.GeoPoint || pVecLayer.GeometryType == GeometryType.GeoPoint3D || pVecLayer.GeometryType ==GeometryType.GeoPoint6D)
                        {
                            this.EditNodeRBar.Enabled = false;
                        }
                        else
                        {
                            this.EditNodeRBar.Enabled = true;
                        }
                        // The map view is told which layer is edited, and the edit menus are
                        // switched on only after that.
                        this.mainMV.SetEditLayer(layername);
                        UpdataEditMenu(true);
                    }
                }
                else
                {
                    // Stopping the session disables the vertex tools, restores the start icon and
                    // text and unlocks the layer list.
                    this.EditNodeRBar.Enabled = false;
                    EditStartBtn.Image = _resource.GetObject("EditStartBtn.Image") as Image;
                    EditStartBtn.Text = _resource.GetLangString("0011");
                    this.EdiLayerListCmb.Enabled = true;
                    UpdataEditMenu(false);
                }
            }
        }
        private void EditMoveBtn_Click(object sender, EventArgs e)
        {
            mainMV.SetAction(MapAction.EditMove);
        }
        
        private void EditCancelBtn_Click(object sender, EventArgs e)
        {
            mainMV.OnUndo();
        }
        private void EditUnCancelBtn_Click(object sender, EventArgs e)
        {
            mainMV.OnRedo();
        }
        /// <summary>
        /// userAction becomes USERACTION_ADD_VECTOR, which mainMV_MouseDown has no branch for, so
        /// clicks in this mode are left to the map view's AddVertex action.
        /// </summary>
        private void EditAddNoteBtn_Click(object sender, EventArgs e)
        {
            mainMV.SetAction(MapAction.AddVertex);
            userAction = CUserAction.USERACTION_ADD_VECTOR;
            mainMV.Cursor = new Cursor(_strAppPath + "Resource/Select.ico");
        }
        /// <summary>
        /// As with adding vertices, vertex moving is handled by the map view's EditVertex action;
        /// mainMV_MouseDown has no branch for USERACTION_EDIT_VECTOR.
        /// </summary>
        private void EditMoveNoteBtn_Click(object sender, EventArgs e)
        {
            mainMV.SetAction(MapAction.EditVertex);
            userAction = CUserAction.USERACTION_EDIT_VECTOR;
            mainMV.Cursor = new Cursor(_strAppPath + "Resource/Select.ico");
        }
        
        /// <summary>
        /// Deletes every selected feature through _mapEvent, but only when the selection belongs to
        /// the layer chosen for editing.
        /// </summary>
        private void EditDelBtn_Click(object sender, EventArgs e)
        {
            Selection pSelct = mainProject.Map.Selection;
            if (null != pSelct && pSelct.Count > 0)
            {
                VectorLayer pVecLay = pSelct.Layer as VectorLayer;
                if (pVecLay.Name == EdiLayerListCmb.Text)
                {
                    DataCursor pCursot = pSelct.ToCursor();
                    _mapEvent.DelectFeature(pCursot);
                    mainMV.Refresh();
                }
            }
        }
        /// <summary>
        /// Chooses the drawing mode from the edit layer's geometry type, giving points, lines and
        /// regions their own cursor icon in every dimension. The map view's own action is set to
        /// Null, and the clicks are then handled by mainMV_MouseDown according to userAction.
        /// </summary>
        private void EditDrawBtn_Click(object sender, EventArgs e)
        {
            SetTrackingLayerStyle();
            mainMV.SetAction(MapAction.Null);
            string layerName = this.EdiLayerListCmb.Text;
            Layer pLayer = mainProject.Map.GetLayer(layerName);
            if (null != pLayer)
            {
                VectorLayer pVecLayer = pLayer as VectorLayer;
                switch (pVecLayer.GeometryType)
                {
                    case GeometryType.GeoPoint:
                        userAction = CUserAction.USERACTION_ADD_POINT;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Point.ico");
                        break;
                    case GeometryType.GeoLine:
                        userAction = CUserAction.USERACTION_ADD_LINE;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Line.ico");
                        break;
                    case GeometryType.GeoRegion:
                        userAction = CUserAction.USERACTION_ADD_REGION;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Region.ico");
                        break;
                    case GeometryType.GeoPoint3D:
                        userAction = CUserAction.USERACTION_ADD_POINT3D;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Point.ico");
                        break;
                    case GeometryType.GeoLine3D:
                        userAction = CUserAction.USERACTION_ADD_LINE3D;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Line.ico");
                        break;
                    case GeometryType.GeoRegion3D:
                        userAction = CUserAction.USERACTION_ADD_REGION3D;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Region.ico");
                        break;
                    case GeometryType.GeoPoint6D:
                        userAction = CUserAction.USERACTION_ADD_POINT6D;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Point.ico");
                        break;
                    case GeometryType.GeoLine6D:
                        userAction = CUserAction.USERACTION_ADD_LINE6D;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Line.ico");
                        break;
                    case GeometryType.GeoRegion6D:
                        userAction = CUserAction.USERACTION_ADD_REGION6D;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Region.ico");
                        break;
                    // Any other geometry type sets USERACTION_NULL, which none of the mouse
                    // handlers act on.
                    default:
                        userAction = CUserAction.USERACTION_NULL;
                        mainMV.Cursor = new Cursor(_strAppPath + "Resource/Select.ico");
                        break;
                }
            }
        }
        /// <summary>
        /// Arms vertex deletion; each following left click removes the vertex nearest the click
        /// from the first selected feature, in mainMV_MouseDown.
        /// </summary>
        private void EditDelNoteBtn_Click(object sender, EventArgs e)
        {
            mainMV.Cursor = new Cursor(_strAppPath + "Resource/Select.ico");
            userAction = CUserAction.USERACTION_DELECT_VECTOR;
            mainMV.SetAction(MapAction.Null);
        }
        
        /// <summary>
        /// Merges the selected region features into one through _mapEvent, then offers to delete
        /// the originals. It needs a region layer of any dimension and at least two selected
        /// features; otherwise a message explains what is missing.
        /// </summary>
        private void EditUnionBtn_Click(object sender, EventArgs e)
        {
            Selection pSelct = mainProject.Map.Selection;
            if (null != pSelct && null != pSelct.Layer)
            {
                if ((pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion || (pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion3D || (pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion6D)
                {
                    // _geoOperator is set before the count check, so it holds OPERATOR_UNION even
                    // when too few features are selected.
                    _geoOperator = CGeoOperator.OPERATOR_UNION;
                    if (pSelct.Count < 2)
                    {
                        MessageBox.Show(_resource.GetLangString("0012"));
                    }
                    else
                    {
                        DataCursor pCursor = pSelct.ToCursor();
                        bool bornot = _mapEvent.GeometryOperation(pCursor, _geoOperator);
                        if (bornot)
                        {
                            // A second cursor over the same selection is used for deleting,
                            // walking from the first feature to the end and deleting each one when
                            // the user agrees.
                            DataCursor pd = pSelct.ToCursor();
                            if (MessageBox.Show(_resource.GetLangString("0013"), _resource.GetLangString("0037"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                pd.MoveFirst();
                                while (!pd.IsEOF)
                                {
                                    Feature pFeature = pCursor.GetFeature();
                                    pd.DeleteFeature();
                                    pd.MoveNext();
                                }
                            }
                            pd.Close();
                        }
                        else
                        {
                            MessageBox.Show(_resource.GetLangString("0014"));
                        }
                        pCursor.Close();
                    }
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0015"));
                }
            }
            else
            {
                MessageBox.Show(_resource.GetLangString("0016"));
            }
        }
        /// <summary>
        /// Clips the selected region features through _mapEvent with the same preconditions as
        /// union (a region layer and at least two features), but without offering to delete the
        /// inputs.
        /// </summary>
        private void EditClipBtn_Click(object sender, EventArgs e)
        {
            Selection pSelct = mainProject.Map.Selection;
            if (pSelct != null && pSelct.Layer != null)
            {
                if ((pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion || (pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion3D || (pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion6D)
                {
                    _geoOperator = CGeoOperator.OPERATOR_CLIP_GEO;
                    if (pSelct.Count < 2)
                    {
                        MessageBox.Show(_resource.GetLangString("0017"));
                    }
                    else
                    {
                        DataCursor pCursor = mainProject.Map.Selection.ToCursor();
                        bool bornot = _mapEvent.GeometryOperation(pCursor, _geoOperator);
                        if (!bornot)
                        {
                            MessageBox.Show(_resource.GetLangString("0014"));
                        }
                        pCursor.Close();
                    }
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0018"));
                }
            }
            else
            {
                MessageBox.Show(_resource.GetLangString("0019"));
            }
        }
        /// <summary>
        /// Intersects exactly two selected region features; any other count is refused with a
        /// message. On success, if the user agrees, only the first feature of the selection is
        /// deleted.
        /// </summary>
        private void EditInIntersectBtn_Click(object sender, EventArgs e)
        {
            Selection pSelct = mainProject.Map.Selection;
            if (pSelct != null && pSelct.Layer != null)
            {
                if ((pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion || (pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion3D || (pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion6D)
                {
                    if (pSelct.Count != 2)
                    {
                        MessageBox.Show(_resource.GetLangString("001A"));
                    }
                    else
                    {
                        _geoOperator = CGeoOperator.OPERATOR_INTERSECT;
                        DataCursor pCursor = mainProject.Map.Selection.ToCursor();
                        if (_mapEvent.GeometryOperation(pCursor, _geoOperator))
                        {
                            if (MessageBox.Show(_resource.GetLangString("000E"), _resource.GetLangString("0037"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                DataCursor pd = pSelct.ToCursor();
                                pd.MoveFirst();
                                Feature pFeature = pCursor.GetFeature();
                                pd.DeleteFeature();
                                pd.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show(_resource.GetLangString("0014"));
                        }
                        pCursor.Close();
                    }
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("001B"));
                }
            }
            else
            {
                MessageBox.Show(_resource.GetLangString("001C"));
            }
        }
        /// <summary>
        /// Only arms split mode for a selection on a region layer: the cutting line is then drawn
        /// with left clicks and applied with a right click in mainMV_MouseDown, which also resets
        /// the mode afterwards.
        /// </summary>
        private void EditSpltBtn_Click(object sender, EventArgs e)
        {
            Selection pSelct = mainProject.Map.Selection;
            if (pSelct != null && pSelct.Count > 0)
            {
                if ((pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion || (pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion3D || (pSelct.Layer as VectorLayer).GeometryType == GeometryType.GeoRegion6D)
                {
                    DataCursor pCursor = pSelct.ToCursor();
                    userAction = CUserAction.USERACTION_GEOOPERATOR;
                    mainMV.SetAction(MapAction.Null);
                    mainMV.Cursor = new Cursor(_strAppPath + "Resource/Line.ico");
                    _geoOperator = CGeoOperator.OPERATOR_SPLIT;
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("001D"));
                }
            }
            else
            {
                MessageBox.Show(_resource.GetLangString("001E"));
            }
        }

        /// <summary>
        /// Starts a length measurement from scratch: the previous points and the "Measure" tracking
        /// element are cleared so the next clicks begin a new result.
        /// </summary>
        private void MapDiseMeasure_Click(object sender, EventArgs e)
        {
            SetMeasureLayerStyle();
            mainMV.SetAction(MapAction.Null);
            userAction = CUserAction.USERACTION_MEASUER_LENGTH;
            mainMV.Cursor = new Cursor(_strAppPath + "Resource/Length.ico");
            mainProject.Map.TrackingLayer.RemoveElment("Measure");
            _pMeasureList.Clear();
            mainMV.RefreshTrackingLayer();
        }
        #endregion
    }
}
