/*
 * Rebuilds a DevComponents AdvTree that shows the open project as a root node, each map layer as a
 * checkbox child whose check state mirrors the layer's visibility, and, under each non-raster
 * layer, a node holding a 16x16 preview of the layer's style. UpDataTreeLayerManager drives the
 * other methods: it clears the tree, then either builds that project/layer/style hierarchy or,
 * when no project is open, adds a single localized root node. Project and LTMadvTree must be set
 * before calling it, since both are used without null checks.
 */
using System;
using System.Collections.Generic;
using DevComponents.AdvTree;
using JalvoVik.Objects;
using System.Drawing;

namespace MilaVo
{
    class CLayerTreeManager
    {
        JalvoVik.Objects.MapView mapView;

        public JalvoVik.Objects.MapView MapView
        {
            get { return mapView; }
            set { mapView = value; }
        }
        JalvoVik.Objects.Project project;

        public JalvoVik.Objects.Project Project
        {
            get { return project; }
            set { project = value; }
        }
        DevComponents.AdvTree.AdvTree advTree;

        public DevComponents.AdvTree.AdvTree LTMadvTree
        {
            get { return advTree; }
            set { advTree = value; }
        }



        /// <summary>
        /// Sets only text and image, with no checkbox, so the root cannot be toggled; a null image
        /// leaves the node without one, as both callers pass.
        /// </summary>
        public Node CreateProjectNode(string strPrjName, Image image)
        {
            Node node = new Node();
            node.Text = strPrjName;
            node.Image = image;
            return node;
        }

        /// <summary>
        /// The checkbox is two-state only, checked or unchecked; UpDataTreeLayerManager seeds it
        /// from the layer's IsVisible.
        /// </summary>
        public Node CreateLayerNode(string layerName, bool bChecked)
        {
            Node node = new Node();
            node.Text = layerName;
            node.CheckBoxVisible = true;
            node.CheckBoxThreeState = false;
            node.Checked = bChecked;
            return node;
        }

        /// <summary>
        /// Chooses the preview by geometry family (point, line or region, each covering its 3D and
        /// 6D variants) and returns null for any other type, which CreateStyleNode tolerates by
        /// leaving its node without an image.
        /// </summary>
        public Image CreateStyleNodeImage(VectorLayer vLayer)
        {


            // This assumes vLayer is not null. CreateStyleNode passes the result of an "as"
            // cast, so a non-vector layer that is not a theme layer would fail here.
            JalvoVik.Objects.Style style = vLayer.Style;
            // Point layers look up a marker symbol by nMarkerStyle; if the library or the symbol
            // is missing, a 2x2 dot at (7,7) in the line color stands in.
            if (vLayer.GeometryType == GeometryType.GeoPoint || vLayer.GeometryType == GeometryType.GeoPoint3D || vLayer.GeometryType == GeometryType.GeoPoint6D)
            {
                //点符号
                JalvoVik.Objects.MarkerSymbolLib symbolLib = this.project.Resource.MarkerSymbolLib;
                if (symbolLib != null)
                {
                    Symbol symb = symbolLib.GetSymbolByID(style.nMarkerStyle);
                    if (symb != null)
                    {
                        return symb.GetBitmap(16, 16, style.clrLine);
                    }
                }
                Bitmap bm = new Bitmap(16, 16);
                Graphics g = Graphics.FromImage(bm);
                Brush brush = new SolidBrush(style.clrLine);
                g.FillRectangle(brush, 7, 7, 2, 2);
                g.Dispose();
                return bm;

            }
            else if (vLayer.GeometryType == GeometryType.GeoLine || vLayer.GeometryType == GeometryType.GeoLine3D || vLayer.GeometryType == GeometryType.GeoLine6D)
            {
                //线符号
                JalvoVik.Objects.LineSymbolLib symbolLib = this.project.Resource.LineSymbolLib;

                // Line layers follow the same pattern with nLineStyle, falling back to a
                // horizontal line from (0,8) to (16,8) across the middle of the bitmap.
                if (symbolLib != null)
                {
                    Symbol symb = symbolLib.GetSymbolByID(style.nLineStyle);
                    if (symb != null)
                    {
                        return symb.GetBitmap(16, 16, style.clrLine);
                    }
                }
                Bitmap bm = new Bitmap(16, 16);
                Graphics g = Graphics.FromImage(bm);
                Pen pen = new Pen(style.clrLine);
                g.DrawLine(pen, 0, 8, 16, 8);
                g.Dispose();
                return bm;

            }
            else if (vLayer.GeometryType == GeometryType.GeoRegion || vLayer.GeometryType == GeometryType.GeoRegion3D || vLayer.GeometryType == GeometryType.GeoRegion6D)
            {
                //单元符号
                Bitmap bm = new Bitmap(16, 16);
                // Region layers skip the symbol library entirely and fill the whole bitmap with
                // the fill foreground color.
                Graphics g = Graphics.FromImage(bm);
                Brush brush = new SolidBrush(style.clrFillFore);
                g.FillRectangle(brush, 0, 0, 16, 16);
                g.Dispose();
                return bm;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Returns an image-only child node for the layer's tree entry; the node is still returned
        /// when no image could be built.
        /// </summary>
        public Node CreateStyleNode(JalvoVik.Objects.Layer layer)
        {
            // Raster layers get no preview node, and the caller skips a null result.
            if (layer.Type == LayerType.Raster)
            {
                return null;
            }
            Node node = new Node();

            VectorLayer vLayer = layer as VectorLayer;
            Image img = CreateStyleNodeImage(vLayer);
            if (img != null)
            {
                node.Image = img;
            }
            System.GC.Collect();
            return node;

        }



        /// <summary>
        /// Returns the node's depth, counting the node itself: project root gives 1, a layer node
        /// 2, a style node 3, and null gives 0.
        /// </summary>
        public int GetNodeType(Node node)
        {
            int nLevel = 0;
            Node Parent = node;
            while (Parent != null)
            {
                nLevel++;
                Parent = Parent.Parent;
            }
            return nLevel;
        }




        public void UpDataTreeLayerManager()
        {
            this.advTree.Nodes.Clear();
            // project must be non-null here; only its IsOpen flag chooses between the two
            // branches.
            if (project.IsOpen)
            {
                //加载工程的名字
                string strPath = project.Path;
                // Keeps only the text after the last separator. When there is none, LastIndexOf
                // returns -1 and nothing is removed.
                int num = strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                // Example: "C:\maps\city.prj" on Windows has its last separator at index 7, so
                // Remove(0, 8) leaves "city.prj".
                strPath = strPath.Remove(0, num + 1);
                Node projectNode = CreateProjectNode(strPath, null);
                if (projectNode != null)
                {
                    this.advTree.Nodes.Add(projectNode);
                    int count = project.Map.LayerCount;
                    // Walking from the highest index down lists layers in reverse order; with 3
                    // layers the children appear as layer 2, 1, 0.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        JalvoVik.Objects.Layer layer = project.Map.GetLayer(i);
                        string strName = layer.Name;
                        Node layerNode = CreateLayerNode(strName, layer.IsVisible);
                        if (layerNode != null)
                        {
                            Node styleNode = CreateStyleNode(layer);
                            if (styleNode != null)
                            {
                                layerNode.Nodes.Add(styleNode);
                            }
                            projectNode.Nodes.Add(layerNode);
                        }
                        // Runs after the layer node is added, so its parent chain exists to be
                        // expanded.
                        layerNode.EnsureVisible();

                    }
                }
               
            }
            else
            {
                // The root's text comes from the resource string keyed "1E01" for this type.
                ResourceSettings rManager = new ResourceSettings(typeof(CLayerTreeManager));
                Node projectNode = CreateProjectNode(rManager.GetLangString("1E01"), null);
                if (projectNode != null)
                {
                    this.advTree.Nodes.Add(projectNode);
                }
            }
        }

    }
}
