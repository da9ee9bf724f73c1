/*
 * Handles the main form's events: measurement modes, map repainting, the scale drop-down, layer
 * ordering in the layer tree, per-layer style edits, label/unique/range theme handling, geometry
 * conversion between layers, tool selection and shutdown. Most layer handlers follow one path:
 * read the selected node in advTree1, stop unless _layerTreeManager reports node type 2, look up
 * the map layer named by the node's text, change it, then refresh mainMV. Shared form state ties
 * the handlers together: userAction records the active tool, _pMeasureList and the tracking
 * element "Measure" hold the current measurement, and _bIsSnap with _snapPoint drive the snap
 * marker drawn in the paint handler. The theme handlers finish with UpdataThemeMenu so the menu
 * follows whether a theme of that type is present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;

using JalvoVik.Objects;

namespace MilaVo
{
    public partial class mainFrm
    {
        #region 测量事件

        /// <summary>
        /// Starts area measurement: the view's built-in action is set to Null and the mode goes
        /// into userAction. The old "Measure" drawing and its points in _pMeasureList are dropped,
        /// so the new measurement starts empty. The tracking layer is then redrawn so the removal
        /// shows.
        /// </summary>
        private void MapAreaMeasure_Click(object sender, EventArgs e)
        {
            SetMeasureLayerStyle();
            mainMV.SetAction(MapAction.Null);
            userAction = CUserAction.USERACTION_MEASUER_AREA;
            // The icon path is _strAppPath joined directly to "Resource/...", so _strAppPath must
            // already end with a separator.
            this.mainMV.Cursor = new Cursor(_strAppPath + @"Resource/Area.ico");
            mainProject.Map.TrackingLayer.RemoveElment("Measure");
            _pMeasureList.Clear();
            this.mainMV.RefreshTrackingLayer();
        }

        /// <summary>
        /// Same steps as area measurement, but records the angle mode and uses the angle cursor;
        /// any earlier measurement of either kind is cleared.
        /// </summary>
        private void MapAngleMeasure_Click(object sender, EventArgs e)
        {
            SetMeasureLayerStyle();
            mainMV.SetAction(MapAction.Null);
            userAction = CUserAction.USERACTION_MEASUER_ANGLE;
            this.mainMV.Cursor = new Cursor(_strAppPath + @"Resource/Angle.ico");
            mainProject.Map.TrackingLayer.RemoveElment("Measure");
            _pMeasureList.Clear();
            this.mainMV.RefreshTrackingLayer();
        }

        /// <summary>
        /// Clears only the stored points and the drawing. userAction and the cursor are left as
        /// they are, so an active measuring tool stays active.
        /// </summary>
        private void MapClearMeasure_Click(object sender, EventArgs e)
        {
            _pMeasureList.Clear();
            mainProject.Map.TrackingLayer.RemoveElment("Measure");
            this.mainMV.RefreshTrackingLayer();
        }
        #endregion

        #region 地图视图重绘事件（如组距捕捉点绘制）

        /// <summary>
        /// The snap marker is drawn only when both the view's snap switch and _bIsSnap are true.
        /// _snapPoint is in map coordinates, and MPToDP turns it into screen pixels before drawing.
        /// </summary>
        private void mainMV_Paint(object sender, PaintEventArgs e)
        {
            if (mainMV.IsEnableSnap == true && _bIsSnap == true)
            {
                System.Drawing.Point ptScreen = mainMV.MPToDP(_snapPoint);
                _mapEvent.DrawSnapPoint(e.Graphics, ptScreen);
            }
            // If the project's map reports a scale above 1 while the view reports zero or less,
            // the view scale is forced to 1 so it stays positive.
            if (mainProject.Map.Scale > 1 && mainMV.MapScale <= 0)
            {
                mainMV.MapScale = 1;
            }

            // Center coordinates get exactly six decimals, e.g. X 116.4 and Y 39.9 show as
            // "X:116.400000  Y:39.900000".
            txtCenterPoint.Text = "X:" + mainMV.MapCenter.X.ToString("#0.000000") + "  Y:" + mainMV.MapCenter.Y.ToString("#0.000000");
            // Item 0 of cmbCurScale is the live-scale slot, and each repaint rewrites its text.
            // Selecting index 0 raises SelectedIndexChanged, but that handler ignores index 0, so
            // painting never rezooms the map.
            cmbCurScale.SelectedIndex = 0;
            cmbCurScale.Items[0] = CTypeConver.DoubleScaleToString(mainProject.Map.Scale);
        }
        #endregion


        #region cmbScale 缩放比例 下拉选择带事件
        /// <summary>
        /// Index 0 is the live-scale slot written during painting, so only indexes from 1 upward
        /// are preset scales to apply. The target depends on the tab: tab 0 zooms the map view and
        /// tab 1 zooms the layout's map. Any other tab gets no zoom.
        /// </summary>
        private void cmbCurScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            int curSelectedIndex = cmbCurScale.SelectedIndex;
            // 查到之后下拉列表的有变化时,缩放至相应的比例尺
            if (curSelectedIndex > -1 && curSelectedIndex != 0)
            {
                string szResult = cmbCurScale.Items[curSelectedIndex].ToString();
                // The item's text, as produced by CTypeConver.DoubleScaleToString, is turned back
                // into a numeric scale.
                double dMapScale = CTypeConver.StringToDoubleScale(szResult);
                // 地图视图
                if (this.superTabControl1.SelectedTabIndex == 0)
                {
                    this.mainMV.MapScale = dMapScale;
                    mainMV.Refresh();
                }
                // 布局视图
                if (this.superTabControl1.SelectedTabIndex == 1)
                {
                    this.layoutView1.MapLayout.LayoutMap.MapScale = dMapScale;
                    layoutView1.Refresh();
                }
            }
        }
        #endregion


        #region 图层图层上移下移
        // 图层向上走 [Up、Down、Top、Bottom]
        private void LayerTopBtn_Click(object sender, EventArgs e)
        {
            // 读取 nodeTree中选择的图层
            Node curNode = this.advTree1.SelectedNode;
            // Only node type 2 is moved, and its text is used as the map layer name. After the
            // move the tree is rebuilt, so the selection is set again on the first child of the
            // first root node, where a layer moved to the top is expected to appear.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                // 读取 选择val图层INDEX
                int iIndex = mainProject.Map.GetLayerIndexbyName(curNode.Text);
                // 根据INDEX移动上移指定的图层
                mainProject.Map.MoveTop(iIndex);
                this.mainMV.Refresh();
                // 重新对树状结构进行刷新
                _layerTreeManager.UpDataTreeLayerManager();
                // Assigning SelectedNode can raise the tree's selection events again, this time
                // for the rebuilt node.
                advTree1.SelectedNode = advTree1.Nodes[0].Nodes[0];

            }
        }
        private void LayerBottomBtn_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Mirrors the move-to-top path. After the tree is rebuilt, the last child of the first
            // root node is selected, where the bottom layer is expected to appear.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                // 读加选择val图层INDEX
                int iIndex = mainProject.Map.GetLayerIndexbyName(curNode.Text);
                // 根据INDEX移动置为图层首选项
                mainProject.Map.MoveBottom(iIndex);
                this.mainMV.Refresh();
                // 重新对树状结构进行刷新
                _layerTreeManager.UpDataTreeLayerManager();
                // Count minus one is the last child's index, e.g. 6 layer nodes give index 5.
                int iCount = advTree1.Nodes[0].Nodes.Count - 1;
                advTree1.SelectedNode = advTree1.Nodes[0].Nodes[iCount];
            }
        }
        private void LayerUpBtn_Click(object sender, EventArgs e)
        {
            // 读取 nodeTree中选择的图层
            Node curNode = new Node();
            curNode = this.advTree1.SelectedNode;
            // The node's position under the root is read before the move, because the tree is
            // rebuilt afterwards. The new selection is derived from that old position, not from
            // the moved node.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                // 读取图层节点在节点中的INDEX
                int iNodeIndex = this.advTree1.Nodes[0].Nodes.IndexOf(curNode);
                // 读取 选择val图层INDEX
                int iIndex = mainProject.Map.GetLayerIndexbyName(curNode.Text);
                // 根据INDEX移动不加的距离
                mainProject.Map.MoveUp(iIndex);
                // 加载Map。refresh
                this.mainMV.Refresh();
                // 重新对树状结构进行刷新
                _layerTreeManager.UpDataTreeLayerManager();
                // 如果加载节点大于0
                if (iNodeIndex > 0)
                {
                    // 减掉一个单位增量
                    iNodeIndex--;
                }
                // The layer moved up one place, so one index earlier is selected, clamped at 0.
                // E.g. a node at index 3 leads to index 2, and a node already at 0 keeps index 0.
                advTree1.SelectedNode = advTree1.Nodes[0].Nodes[iNodeIndex];
            }

        }
        private void LayerDownBtn_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Works like the up handler but in the other direction. The old position is recorded
            // first, then the map layer moves down and the tree is rebuilt.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
               
                int iNodeIndex = this.advTree1.Nodes[0].Nodes.IndexOf(curNode);

                //获取INDEX
                int iIndex = mainProject.Map.GetLayerIndexbyName(curNode.Text);
                // 对MAP进行相应的操作
                mainProject.Map.MoveDown(iIndex);
                this.mainMV.Refresh();
                // 重新对树状结构进行刷新
                _layerTreeManager.UpDataTreeLayerManager();

                // The clamp uses the child count after the rebuild. E.g. with 5 layer nodes, index
                // 2 becomes 3, while index 4 stays 4.
                if (iNodeIndex < advTree1.Nodes[0].Nodes.Count - 1)
                {
                    iNodeIndex++;
                }
                advTree1.SelectedNode = advTree1.Nodes[0].Nodes[iNodeIndex];

            }
        }
        #endregion


         #region 图层RBar事件

        // [修改图层颜色选择,其颜色取决于图层的类型]
        private void LayerPointColor_SelectedColorChanged(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Point color goes into clrLine, the same style field the line color and frame color
            // handlers write. A change from any of these three controls therefore shows in the
            // others' meaning.
            if(curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                Style curStyle = vecLayer.Style;
                curStyle.clrLine = LayerPointColor.SelectedColor;
                // The change takes effect by assigning the whole style back through
                // vecLayer.Style. The layer's style is read, edited and written as one unit.
                vecLayer.Style = curStyle;
                // 修改样式之后的图像显示
                Node imageNoed = curNode.Nodes[0];
                // The layer node's first child holds the preview image of the layer style. The
                // image is rebuilt from the updated layer so the tree matches the map.
                if (imageNoed != null)
                {
                    imageNoed.Image = _layerTreeManager.CreateStyleNodeImage(vecLayer);
                }
                mainMV.Refresh();
            }

        }

        private void LayerLineColor_SelectedColorChanged(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Same read, edit and write-back of the style as the point color handler, with the
            // color taken from LayerLineColor.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                Style curStyle = vecLayer.Style;
                curStyle.clrLine = LayerLineColor.SelectedColor;
                vecLayer.Style = curStyle;
                // 修改样式之后的图像显示
                Node imageNoed = curNode.Nodes[0];
                if (imageNoed != null)
                {
                    imageNoed.Image = _layerTreeManager.CreateStyleNodeImage(vecLayer);
                }
                mainMV.Refresh();
            }
        }

        private void LayerPointSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // The size comes from the list position, not the item text: index 0 gives marker size
            // 1 and index 4 gives size 5. SelectedIndex -1 (nothing chosen) leaves the style
            // unchanged. No tree preview is redrawn here.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                int iSizeIndex = LayerPointSize.SelectedIndex;
                if (iSizeIndex > -1)
                {
                    Style curStyle = vecLayer.Style;
                    curStyle.nMarkerSize = iSizeIndex+1;
                    vecLayer.Style = curStyle;
                    mainMV.Refresh();
                }
            }
        }

        private void LayerLineWide_SelectedIndexChanged(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Line width is likewise index plus one, e.g. index 2 sets nLineWidth to 3. A
            // selection of -1 is ignored.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                int iSizeIndex = LayerLineWide.SelectedIndex;

                if (iSizeIndex > -1)
                {
                    Style curStyle = vecLayer.Style;
                    curStyle.nLineWidth = iSizeIndex + 1;
                    vecLayer.Style = curStyle;
                    mainMV.Refresh();
                }
            }
        }

        private void LayerFrameColor_SelectedColorChanged(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Frame color also writes clrLine. Unlike the point and line color handlers, the tree
            // preview image is not rebuilt here.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                Style curStyle = vecLayer.Style;
                curStyle.clrLine = LayerFrameColor.SelectedColor;
                vecLayer.Style = curStyle;
                mainMV.Refresh();
            }
        }

        private void LayerFillColor_SelectedColorChanged(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Fill color is stored in clrFillFore, and the layer's preview image in the tree is
            // rebuilt afterwards.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                Style curStyle = vecLayer.Style;
                curStyle.clrFillFore = LayerFillColor.SelectedColor;
                vecLayer.Style = curStyle;
                // 修改样式之后的图像显示
                Node imageNoed = curNode.Nodes[0];
                if (imageNoed != null)
                {
                    imageNoed.Image = _layerTreeManager.CreateStyleNodeImage(vecLayer);
                }
                 mainMV.Refresh();
            }
        }

        private void LayerFrameWide_SelectedIndexChanged(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Frame width writes nLineWidth, the same field as line width, so it also follows
            // index plus one.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                int iSizeIndex = LayerFrameWide.SelectedIndex;

                if (iSizeIndex > -1)
                {
                    Style curStyle = vecLayer.Style;
                    curStyle.nLineWidth = iSizeIndex + 1;
                    vecLayer.Style = curStyle;
                    mainMV.Refresh();
                }
            }
        }

        private void LayerIsFill_ValueChanged(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // The switch maps to the fill style code: on stores 1, off stores 0.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                Style curStyle = vecLayer.Style;
                if (LayerIsFill.Value)
                {
                    curStyle.nFillStyle = 1;
                }
                else
                {
                    curStyle.nFillStyle =0;
                }
                vecLayer.Style = curStyle;
                mainMV.Refresh();
            }
        }

        //专题图事件
        //点样式
        private void LayerPointStyle_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // On OK, curStyle is written to the layer and the ribbon's point color and size
            // controls are set to match, followed by the tree preview and the map. On any other
            // dialog result the layer keeps its style.
            if (curNode != null )
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;

                var type = vecLayer.GeometryType;
                // The point style dialog opens only for point layers; other
                // layers ignore the launcher.
                if (type == GeometryType.GeoPoint || type == GeometryType.GeoPoint3D || type == GeometryType.GeoPoint6D)
                {
                    Style curStyle = vecLayer.Style;
                    FrmPointStyle frmPStyle = new FrmPointStyle(ref curStyle);
                    frmPStyle.Project = mainProject;
                        //---编辑这个图层的点的样式
                    if (frmPStyle.ShowDialog() == DialogResult.OK)
                    {
                        vecLayer.Style = curStyle;
                        LayerPointColor.SelectedColor = curStyle.clrLine;
                        LayerPointSize.Text = curStyle.nMarkerSize.ToString();
                        Node imageNoed = curNode.Nodes[0];
                        imageNoed.Image = _layerTreeManager.CreateStyleNodeImage(vecLayer);
                        mainMV.Refresh();
                    }
                }
            }
        }

        //专题图样式-----线事件Rbar菜单   线样式
        private void LayerLineStyleRBar_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Same pattern as the point style launcher. On OK, the line color and width controls
            // are synced from curStyle.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                var type = vecLayer.GeometryType;
                // The line style dialog opens only for line layers.
                if (type == GeometryType.GeoLine || type == GeometryType.GeoLine3D || type == GeometryType.GeoLine6D)
                {
                    Style curStyle = vecLayer.Style;
                    FrmLineStyle frmLStyle = new FrmLineStyle(ref curStyle);
                    frmLStyle.Project = mainProject;
                    //--------编辑这个图层的线的样式
                    if (frmLStyle.ShowDialog() == DialogResult.OK)
                    {
                        vecLayer.Style = curStyle;
                        LayerLineColor.SelectedColor = curStyle.clrLine;
                        LayerLineWide.Text = curStyle.nLineWidth.ToString();
                        Node imageNoed = curNode.Nodes[0];
                        imageNoed.Image = _layerTreeManager.CreateStyleNodeImage(vecLayer);
                        mainMV.Refresh();
                    }
                }
            }
        }
        #endregion


        #region 图层注记专题图
        private void LayerLableMap_Click(object sender, EventArgs e)
        {
        }
        //注记生产
        private void LayerNewLabel_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // A label theme is added only if the dialog returns OK. The refresh and menu update
            // run on every path, so the menu reflects whatever themes the layer now has.
            if(curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                JalvoVik.Objects.VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as JalvoVik.Objects.VectorLayer;
                FrmThemeLable frmLable = new FrmThemeLable(vecLayer);
                frmLable.MapView = mainMV;
                if(frmLable.ShowDialog() == DialogResult.OK)
                {
                    vecLayer.AddTheme(frmLable.ThemeLabel);
                }
                mainMV.Refresh();
                UpdataThemeMenu(vecLayer, ThemeType.ttLabel);
            }
        }
        //编辑注记专题图
        private void LayerEditTabel_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // The loop does not stop at a match, so the last label theme in the layer is kept,
            // with a new ThemeLabel as the default when none exists. The dialog is built from the
            // layer alone. On OK its ThemeLabel replaces curTheme, and curTheme is passed to
            // AddTheme whatever the dialog result.
            if(curNode!=null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;

                ThemeLabel curTheme = new ThemeLabel();
                //查到图层中的注记专题图
                int iCount = vecLayer.ThemeCount;
                for (int i = 0; i < iCount; i++)
                {
                    Theme findTheme = vecLayer.GetThemeAt(i);
                    if (findTheme.Type == ThemeType.ttLabel)
                    {
                        curTheme = findTheme as ThemeLabel;
                    }
                }
                // 对Label图窗体赋值，并打开相应的窗体
                FrmThemeLable frmLabel = new FrmThemeLable(vecLayer);
                frmLabel.MapView = mainMV;
                if(frmLabel.ShowDialog() == DialogResult.OK)
                {
                    curTheme = frmLabel.ThemeLabel;
                }
                vecLayer.AddTheme(curTheme);
                mainMV.Refresh(); 
            }
        }
        //删除注记专题图
        private void LayerDelTabel_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Only the first label theme is removed. The break also stops the loop before the next
            // read would use indexes shifted by the removal and a count taken earlier. The map is
            // refreshed only when something was removed, while UpdataThemeMenu runs every time.
            if(curNode !=null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                int count = vecLayer.ThemeCount;
                for (int i = 0; i<count;i++) 
                {
                   Theme curTheme = vecLayer.GetThemeAt(i);
                   if (curTheme.Type == ThemeType.ttLabel)
                   {
                       vecLayer.RemoveThemeAt(i);
                       mainMV.Refresh();
                       break;
                   }
                }
                UpdataThemeMenu(vecLayer, ThemeType.ttLabel);

            }
        }
        #endregion


        #region 图层唯一值专题事件
        private void LayerNewUnique_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Same flow as creating a label theme, with the dialog also given the project. The
            // unique-value theme is added only on OK, and the menu is updated on every path.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                FrmThemeUnqiue frmUnique = new FrmThemeUnqiue(vecLayer);
                frmUnique.Project = mainProject;
                frmUnique.MapView = mainMV;
                if (frmUnique.ShowDialog() == DialogResult.OK)
                {
                    vecLayer.AddTheme(frmUnique.ThemeUnique);
                }
                mainMV.Refresh();
                // 添加更新 唯一值专题图删除菜单
                UpdataThemeMenu(vecLayer, ThemeType.ttUnique);
            }
        }

        private void LayerEditUnique_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // As with labels, the last unique-value theme found becomes curTheme, or a new
            // ThemeUnique if none exists. The dialog's result replaces it only on OK, and AddTheme
            // is called on every path.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                ThemeUnique curTheme = new ThemeUnique();
                //查到图层中的唯一值专题图
                int iCount = vecLayer.ThemeCount;
                for (int i = 0; i < iCount; i++)
                {
                    Theme findTheme = vecLayer.GetThemeAt(i);
                    if (findTheme.Type == ThemeType.ttUnique)
                    {
                        curTheme = findTheme as ThemeUnique;
                    }
                }
                // 对Unique图窗体赋值，并打开相应的窗体
                FrmThemeUnqiue frmUnique = new FrmThemeUnqiue(vecLayer);
                frmUnique.Project = mainProject;
                frmUnique.MapView = mainMV;
                if (frmUnique.ShowDialog() == DialogResult.OK)
                {
                    curTheme = frmUnique.ThemeUnique;
                }
                vecLayer.AddTheme(curTheme);
                mainMV.Refresh();
            }

        }

        private void LayerDelUnique_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Removes the first unique-value theme only and stops, since the indexes shift after
            // RemoveThemeAt. The menu is updated even when nothing was found.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                int count = vecLayer.ThemeCount;
                for (int i = 0; i < count; i++)
                {
                    Theme curTheme = vecLayer.GetThemeAt(i);
                    if (curTheme.Type == ThemeType.ttUnique)
                    {
                        vecLayer.RemoveThemeAt(i);
                        mainMV.Refresh();
                        break;
                    }
                }
                UpdataThemeMenu(vecLayer, ThemeType.ttUnique);

            }
        }
        #endregion


        #region 分段专题图事件
        private void LayerNewRange_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // A range theme is added only if the dialog returns OK. The refresh and menu update
            // run on every path.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                FrmThemeRange frmRange = new FrmThemeRange(vecLayer);
                frmRange.Project = mainProject;
                frmRange.MapView = mainMV; 
                if (frmRange.ShowDialog() == DialogResult.OK)
                {
                    vecLayer.AddTheme(frmRange.ThemeRange);
                }
                mainMV.Refresh();
                // 更新菜单状态
                UpdataThemeMenu(vecLayer, ThemeType.ttRange);
            }
        }

        private void LayerEditRange_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // The last range theme in the layer, or a new ThemeRange, becomes curTheme. The
            // dialog's ThemeRange replaces it only on OK, and AddTheme is then called on every
            // path.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                ThemeRange curTheme = new ThemeRange();
                //查到图层中的分段专题图
                int iCount = vecLayer.ThemeCount;
                for (int i = 0; i < iCount; i++)
                {
                    Theme findTheme = vecLayer.GetThemeAt(i);
                    if (findTheme.Type == ThemeType.ttRange)
                    {
                        curTheme = findTheme as ThemeRange;
                    }
                }
                // 对Range图窗体赋值，并打开相应的窗体
                FrmThemeRange frmRange = new FrmThemeRange(vecLayer);
                frmRange.Project = mainProject;
                frmRange.MapView = mainMV;
                if (frmRange.ShowDialog() == DialogResult.OK)
                {
                    curTheme = frmRange.ThemeRange;
                }
                vecLayer.AddTheme(curTheme);
                mainMV.Refresh();
            }
        }

        private void LayerDelRange_Click(object sender, EventArgs e)
        {
            Node curNode = this.advTree1.SelectedNode;
            // Removes the first range theme and breaks out, so no index is read after the list has
            // shifted.
            if (curNode != null)
            {
                if (_layerTreeManager.GetNodeType(curNode) != 2)
                    return;
                VectorLayer vecLayer = mainProject.Map.GetLayer(curNode.Text) as VectorLayer;
                int count = vecLayer.ThemeCount;
                for (int i = 0; i < count; i++)
                {
                    Theme curTheme = vecLayer.GetThemeAt(i);
                    if (curTheme.Type == ThemeType.ttRange)
                    {
                        vecLayer.RemoveThemeAt(i);
                        mainMV.Refresh();
                        break;
                    }
                }
                // 更新菜单状态
                UpdataThemeMenu(vecLayer, ThemeType.ttRange);
            }
        }
        #endregion
        
        private void DataRibtab_Click(object sender, EventArgs e)
        {
            
        }

        private void mainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The project is saved first, then the path list and unit settings go to the config
            // file, and only then are the views detached, the layout view disposed and the server
            // closed. The saving therefore runs while the views are still attached.
            _mapEvent.SaveMapProject();
            string appPaht = Application.StartupPath;
            int  lastChar = appPaht.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Strip the last path segment so the config file is looked up beside the startup
            // folder, not inside it: a startup path ending in "\bin" becomes its parent with a
            // trailing separator, then "Config\ConfigFile.xml" is appended. If the path had no
            // separator, LastIndexOf returns -1 and Remove(0) leaves an empty string, so only the
            // relative "Config\ConfigFile.xml" remains.
            appPaht = appPaht.Remove(lastChar + 1);
            appPaht += @"Config\ConfigFile.xml";
            CXmlEvent pXmlEvent = new CXmlEvent();
            // _pathLists is passed by ref, so SetPaths works on the form's own list reference.
            pXmlEvent.SetPaths(appPaht, ref _pathLists);
            // The length, area and angle units and the language type are taken from
            // CGlobalVariables at the moment of closing.
            pXmlEvent.SaveUnitSetting(appPaht, CGlobalVariables.strLengUnit, CGlobalVariables.strAreaUnit, CGlobalVariables.strAngleUnit, CGlobalVariables.strLanguageType);
            mainMV.Detach();
            layoutView1.Detach();
            layoutView1.Dispose();
            mainMV.Detach();
            CloseServer();
        }

        private void FileExitBtn_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing on open forms, so this path also goes through
            // the saving in mainFrm_FormClosing.
            Application.Exit();
        }

        #region  要素转换SelectMenu1
        private void EditPToLBtn_Click(object sender, EventArgs e)
        {
            // Each conversion button passes the map's current selection and the target layer named
            // in EdiLayerListCmb to _mapEvent. Which buttons are enabled is decided in
            // EditTypeConverBtn_PopupOpen from the source and target geometry types.
            Selection selection = mainProject.Map.Selection;
            _mapEvent.PointToLine(selection, EdiLayerListCmb.Text);
            mainMV.Refresh();
        }

        private void EditPToRBtn_Click(object sender, EventArgs e)
        {
            // Converts the selected points into regions on the target layer.
            Selection selection = mainProject.Map.Selection;
            _mapEvent.PointToRegion(selection, EdiLayerListCmb.Text);
            mainMV.Refresh();
        }

        private void EditLToPBtn_Click(object sender, EventArgs e)
        {
            // Converts the selected lines into points on the target layer.
            Selection selection = mainProject.Map.Selection;
            _mapEvent.LineToPoint(selection, EdiLayerListCmb.Text);
            mainMV.Refresh();
        }

        private void EditLToRBtn_Click(object sender, EventArgs e)
        {
            // Converts the selected lines into regions on the target layer.
            Selection selection = mainProject.Map.Selection;
            _mapEvent.LineToRegion(selection, EdiLayerListCmb.Text);
            mainMV.Refresh();
        }

        private void EditRToPBtn_Click(object sender, EventArgs e)
        {
            // Converts the selected regions into points on the target layer.
            Selection selection = mainProject.Map.Selection;
            _mapEvent.RegionToPoint(selection, EdiLayerListCmb.Text);
            mainMV.Refresh();
        }

        private void EditRToLBtn_Click(object sender, EventArgs e)
        {
            // Converts the selected regions into lines on the target layer.
            Selection selection = mainProject.Map.Selection;
            _mapEvent.RegionToLine(selection, EdiLayerListCmb.Text);
            mainMV.Refresh();
        }

        private void MapSwitchSnap_ValueChanged(object sender, EventArgs e)
        {
            // The view's snap switch follows this toggle. The paint handler reads IsEnableSnap to
            // decide whether the snap marker is drawn.
            if (MapSwitchSnap.Value == true)
            {
                mainMV.IsEnableSnap = true;
            }
            else
            {
                mainMV.IsEnableSnap = false;
            }
        }
        #endregion

        #region 要素转换,修改要素转换按钮使能状态
        private void EditTypeConverBtn_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // The buttons are recomputed each time the menu opens. If the target combo text is
            // empty or whitespace, nothing runs and the buttons keep their previous enabled
            // states. Any exception is rethrown unchanged.
            try
            {
                // 要素转换为当前工具的相应图层
                string curLayer = EdiLayerListCmb.Text;
                if (curLayer.Trim() != "")
                {
                    // 查找当前图层的图层类型
                    VectorLayer pCurLayer = mainProject.Map.GetLayer(curLayer) as VectorLayer;
                    // 点线面的转换都初始为FALSE
                    this.EditPToLBtn.Enabled = false;
                    // All six conversions start disabled, so at most the two that match the target
                    // type can be turned back on below.
                    this.EditPToRBtn.Enabled = false;
                    this.EditLToPBtn.Enabled = false;
                    this.EditLToRBtn.Enabled = false;
                    this.EditRToLBtn.Enabled = false;
                    this.EditRToPBtn.Enabled = false;
                    
                    // 符合转换的条件
                    Selection selection = mainProject.Map.Selection;
                    // With no selection every conversion stays disabled. Otherwise the selected
                    // layer's geometry is coded 1 for points, 3 for lines and 5 for regions. Any
                    // other type stays 0 and enables nothing.
                    if (selection != null && selection.Count > 0)
                    {
                        // 查找 要素的转换的源类型
                        // 源目标类型定义 点 线 区，
                        int ptntsSelectType = 0;
                        // 当前图层定义
                        VectorLayer curSelectLayer = selection.Layer as VectorLayer;
                        if (curSelectLayer.GeometryType == GeometryType.GeoPoint || curSelectLayer.GeometryType == GeometryType.GeoPoint3D || curSelectLayer.GeometryType == GeometryType.GeoPoint6D)
                        {
                            ptntsSelectType = 1;
                        }
                        else if (curSelectLayer.GeometryType == GeometryType.GeoLine || curSelectLayer.GeometryType == GeometryType.GeoLine3D || curSelectLayer.GeometryType == GeometryType.GeoLine6D)
                        {
                            ptntsSelectType = 3;
                        }
                        else if (curSelectLayer.GeometryType == GeometryType.GeoRegion || curSelectLayer.GeometryType == GeometryType.GeoRegion3D || curSelectLayer.GeometryType == GeometryType.GeoRegion6D)
                        {
                            ptntsSelectType = 5;
                        }

                        // The target type picks which source codes are allowed, and converting a
                        // type to itself is never enabled. E.g. lines selected (3) with a region
                        // target enables only EditLToRBtn, and points selected (1) with a point
                        // target enables none.
                        if (pCurLayer.GeometryType == GeometryType.GeoPoint || pCurLayer.GeometryType == GeometryType.GeoPoint3D || pCurLayer.GeometryType == GeometryType.GeoPoint6D)
                        {
                            if (ptntsSelectType == 3)
                            {
                                this.EditLToPBtn.Enabled = true;
                            }
                            if (ptntsSelectType == 5)
                            {
                                this.EditRToPBtn.Enabled = true;
                            }
                        }
                        else if (pCurLayer.GeometryType == GeometryType.GeoLine || pCurLayer.GeometryType == GeometryType.GeoLine3D || pCurLayer.GeometryType == GeometryType.GeoLine6D)
                        {
                            if (ptntsSelectType == 1)
                            {
                                this.EditPToLBtn.Enabled = true;
                            }
                            if (ptntsSelectType == 5)
                            {
                                this.EditRToLBtn.Enabled = true;
                            }
                        }
                        else if (pCurLayer.GeometryType == GeometryType.GeoRegion || pCurLayer.GeometryType == GeometryType.GeoRegion3D || pCurLayer.GeometryType == GeometryType.GeoRegion6D)
                        {
                            if (ptntsSelectType == 1)
                            {
                                this.EditPToRBtn.Enabled = true;
                            }
                            if (ptntsSelectType == 3)
                            {
                                this.EditLToRBtn.Enabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        private void RightZoomToLayer_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node curNode = this.advTree1.SelectedNode;
            if (curNode != null)
            {
                // Only type 2 nodes zoom, using the bounds of the layer found by the node text. If
                // no such layer exists the view is just refreshed.
                if (_layerTreeManager.GetNodeType(curNode) == 2)
                {
                    string curLayName = curNode.Text;
                    Layer spLayer = mainProject.Map.GetLayer(curLayName);
                    if (spLayer != null)
                    {
                        Rectangle2D layerBounds = spLayer.Bounds;
                        mainMV.ViewByBounds(layerBounds);
                    }
                    mainMV.Refresh();
                }
            }
        }

        #region 鼠标动作事件 地图维度缩放
        private void ToolsSelectBtn_Click(object sender, EventArgs e)
        {
            // The selection style is set before the select action, so selections made with this
            // tool use it. userAction is kept in step with the map action.
            SetSelectionStyle();
            this.mainMV.SetAction(MapAction.Select);
            userAction = CUserAction.USERACTION_SELECT;
            this.mainMV.Cursor = new Cursor(_strAppPath + @"Resource/Select.ico"); ;
        }

        private void ToolsRSelectBtn_Click(object sender, EventArgs e)
        {
            // Polygon selection does not call SetSelectionStyle, so it keeps whatever selection
            // style was last set.
            mainMV.SetAction(MapAction.SelectByPolygon);
            userAction = CUserAction.USERACTION_SELECTBYREGION;
            this.mainMV.Cursor = new Cursor(_strAppPath + @"Resource/SelectR.ico"); 
        }

        private void ToolsZoomOutBtn_Click(object sender, EventArgs e)
        {
            // Each zoom tool sets the map action, the matching userAction value and its own cursor
            // icon, so the three stay consistent.
            mainMV.SetAction(MapAction.ZoomOut);
            userAction = CUserAction.USERACTION_ZOOMOUT;
            this.mainMV.Cursor = new Cursor(_strAppPath + @"Resource/ZoomOut.ico");
        }

        private void ToolsZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom-in follows the same three steps as zoom-out.
            mainMV.SetAction(MapAction.ZoomIn);
            userAction = CUserAction.USERACTION_ZOOMIN;
            this.mainMV.Cursor = new Cursor(_strAppPath + @"Resource/ZoomIn.ico");
        }

        private void ToolsFreeZoomBtn_Click(object sender, EventArgs e)
        {
            // Free zoom follows the same three steps with its own action, mode and icon.
            mainMV.SetAction(MapAction.ZoomFree);
            userAction = CUserAction.USERACTION_ZOOMFREE;
            this.mainMV.Cursor = new Cursor(_strAppPath + @"Resource/ZoomFree.ico");
        }

        #endregion
    }
}
