/*
 * Reads a KML file with SharpKml and draws its placemarks on a web page hosted in a WinForms
 * HtmlDocument by calling JavaScript functions on that page. LoadKmlFile loads the file into the
 * file field, then LoadPlacemarks turns the file's shared styles into CKmlStyle records and
 * matches each placemark's StyleUrl against them. It then sends each point, line and polygon,
 * including the parts of a MultipleGeometry, to CreatePoint, CreateLine or CreateRegion. Lines and
 * polygons pass their coordinates as a JSON string built by CoordinatesToJson. GetStyle reads the
 * file field, so a load must succeed before any placemarks are drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SharpKml.Dom;
using System.Windows.Forms;
using SharpKml.Engine;
using SharpKml.Base;

namespace MilaVo
{
    /// <summary>
    /// Holds the icon link, line and fill colours as "#rrggbb" strings, opacities from 0 to 1 and
    /// line width that are passed to the page scripts; the constructor's values are what a
    /// placemark gets when no shared style matches it.
    /// </summary>
    public class CKmlStyle
    {
        private string _id;
        private string _pointUir;
        private double _linewide;
        private string _linecolor;
        private string _regioncolor;
        private double _lineopacity;
        private double _regionopacity;
        /// <summary>
        /// The getter adds "#" so the value can be compared with a local StyleUrl such as "#red";
        /// with the default empty id it returns "#", so a placemark without a StyleUrl (compared as
        /// "") never matches a style.
        /// </summary>
        public string ID 
        {
            set{_id = value;}
            get{return "#"+_id;}
        }
        public string PointUir
        {
            set{_pointUir = value;}
            get{return _pointUir;}
        }
        public double LineWide
        {
            set{_linewide = value;}
            get{return _linewide;}
        }
        public string LineColor
        {
            set{_linecolor = value;}
            get{return _linecolor;}
        }
        public string RegionColor
        {
            set{_regioncolor = value;}
            get{return _regioncolor;}
        }
        public double LineOpacity
        {
            set{_lineopacity = value;}
            get{return _lineopacity;}
        }
        public double RegionOpacity
        {
            set{_regionopacity = value;}
            get{return _regionopacity;}
        }
        public CKmlStyle()
        {
            _id = "";
            _pointUir = "http://maps.google.com/mapfiles/kml/paddle/ltblu-blank.png";
            _linecolor = "#FF0000";
            _lineopacity = 1;
            _linewide = 2;
            _regioncolor = "#f0ead2";
            _regionopacity = 1;
        }
    }
    public class CKmlOperater
    {
        /// <summary>
        /// Set by OpenKmlFile and read later by GetStyle, so styles always come from the most
        /// recently loaded file.
        /// </summary>
        private  KmlFile file = null;
        public CKmlOperater()
        { 
        }

        /// <summary>
        /// Returns false when no file or no Kml root is obtained; otherwise draws every placemark
        /// under the root and returns true.
        /// </summary>
        public bool LoadKmlFile(HtmlDocument doc, string path)
        {
            Kml root = OpenKmlFile(path);
            if (root==null)
            {
                return false;
            }
            LoadPlacemarks(root, doc);
            return true;
        }
        private Kml OpenKmlFile(string path)
        {
            file = KmlFile.Load(path);
            if (file != null)
            {
                Kml root = file.Root as Kml;
                if (root != null)
                {
                    return root; 
                }
                else
                {
                    return null;                    
                }                
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Builds one CKmlStyle per shared style; if a selector contains several LineStyle,
        /// PolygonStyle or IconStyle elements after flattening, the last one's values are kept.
        /// </summary>
        private List<CKmlStyle> GetStyle(KmlFile file)
        {
            List<CKmlStyle> list = new List<CKmlStyle>();
            foreach (StyleSelector styleselect in file.Styles)
            {
                CKmlStyle style = new CKmlStyle();
                style.ID = styleselect.Id; 
                foreach (var linestyle in styleselect.Flatten().OfType<LineStyle>())
                {
                    // A missing colour becomes opaque white and a missing width becomes 1; for
                    // example alpha 128 gives opacity 128/255 ≈ 0.502, and red 255, green 0, blue
                    // 16 give "#ff0010".
                    Color32 color32 = linestyle.Color.GetValueOrDefault(new Color32(255, 255, 255, 255));
                    style.LineOpacity = (color32.Alpha*1.0)/255;
                    style.LineColor = "#" + color32.Red.ToString("x2") + color32.Green.ToString("x2") + color32.Blue.ToString("x2");
                    style.LineWide = linestyle.Width.GetValueOrDefault(1);
                }
                foreach (var regionstyle in styleselect.Flatten().OfType<PolygonStyle>())
	            {
		            Color32 color32 = regionstyle.Color.GetValueOrDefault(new Color32(255, 255, 255, 255));
                    style.RegionColor = "#" + color32.Red.ToString("x2") + color32.Green.ToString("x2") + color32.Blue.ToString("x2");
                    style.RegionOpacity = (color32.Alpha * 1.0) / 255;
	            }
                foreach (var pointstyle in styleselect.Flatten().OfType<IconStyle>())
                {
                    // The icon link is kept exactly as written in the file, without resolving it
                    // against the file's location.
                    style.PointUir = pointstyle.Icon.Href.OriginalString;
                }

                list.Add(style);
            }

            return list;
        }
        private void LoadPlacemarks(SharpKml.Dom.Kml kml,HtmlDocument doc)
        {
            // Styles are read from the file field, not from the kml argument.
            List<CKmlStyle> listStyle = GetStyle(file);
            // Flatten returns all descendants, so placemarks nested inside documents and folders
            // are drawn too.
            foreach (var placemark in kml.Flatten().OfType<Placemark>())
            {
                string tableinfo = placemark.Description == null ? "" : placemark.Description.Text;
                //提取style
                Uri uri = placemark.StyleUrl;
                // The StyleUrl is compared as plain text with "#" plus the style id, so only local
                // references of the form "#id" find a shared style; anything else uses the
                // defaults.
                string styleid = uri == null ? "" : uri.OriginalString;
                // A fresh default style stays in use when the loop below finds no match; a matched
                // style object is shared by every placemark that references it.
                CKmlStyle style = new CKmlStyle();
                foreach (var ikmlstyle in listStyle)
                {
                    if (ikmlstyle.ID==styleid)
                    {
                        style = ikmlstyle;
                        break;
                    }
                }

                // Wrapping the single Geometry in an array lets OfType act as a type test; a null
                // or other geometry type produces no iterations.
                foreach (var point in new[] { placemark.Geometry }.OfType<Point>())
                {
                    SharpKml.Dom.Point p = point;
                    CreatePoint(doc, p, style, tableinfo);
                }
                foreach (var line in new[] { placemark.Geometry }.OfType<LineString>())
                {
                    SharpKml.Dom.LineString s = line;
                    CreateLine(doc, s, style, tableinfo);
                }
                foreach (var region in new[] { placemark.Geometry }.OfType<Polygon>())
	            {
                    SharpKml.Dom.Polygon p = region ;
                    CreateRegion(doc, p, style, tableinfo);
	            }
                // Each point, line and polygon found anywhere inside the multi-geometry is drawn
                // separately with the placemark's style and description.
                foreach (var multiple in new[] { placemark.Geometry }.OfType<MultipleGeometry>())
                {
                    foreach (var point in multiple.Flatten().OfType<Point>())
                    {
                        SharpKml.Dom.Point p = point;
                        CreatePoint(doc, p, style, tableinfo);
                    }
                    foreach (var line in multiple.Flatten().OfType<LineString>())
                    {
                        SharpKml.Dom.LineString s = line;
                        CreateLine(doc, s, style, tableinfo);
                    }
                    foreach (var region in multiple.Flatten().OfType<Polygon>())
                    {
                        SharpKml.Dom.Polygon p = region;
                        CreateRegion(doc, p, style, tableinfo);
                    }
                }

            }
        }
        /// <summary>
        /// Same processing as the Kml overload, limited to placemarks under the given folder, while
        /// the style list still comes from the whole loaded file.
        /// </summary>
        private void LoadPlacemarks(SharpKml.Dom.Folder folder, HtmlDocument doc)
        {
            List<CKmlStyle> listStyle = GetStyle(file);
            foreach (var placemark in folder.Flatten().OfType<Placemark>())
            {
                string tableinfo = placemark.Description == null ? "" : placemark.Description.Text;
                //提取style
                Uri uri = placemark.StyleUrl;
                string styleid = uri == null ? "" : uri.OriginalString;
                CKmlStyle style = new CKmlStyle();
                foreach (var ikmlstyle in listStyle)
                {
                    if (ikmlstyle.ID == styleid)
                    {
                        style = ikmlstyle;
                        break;
                    }
                }

                foreach (var point in new[] { placemark.Geometry }.OfType<Point>())
                {
                    SharpKml.Dom.Point p = point;
                    CreatePoint(doc, p, style, tableinfo);
                }
                foreach (var line in new[] { placemark.Geometry }.OfType<LineString>())
                {
                    SharpKml.Dom.LineString s = line;
                    CreateLine(doc, s, style, tableinfo);
                }
                foreach (var region in new[] { placemark.Geometry }.OfType<Polygon>())
                {
                    SharpKml.Dom.Polygon p = region;
                    CreateRegion(doc, p, style, tableinfo);
                }
                foreach (var multiple in new[] { placemark.Geometry }.OfType<MultipleGeometry>())
                {
                    foreach (var point in multiple.Flatten().OfType<Point>())
                    {
                        SharpKml.Dom.Point p = point;
                        CreatePoint(doc, p, style, tableinfo);
                    }
                    foreach (var line in multiple.Flatten().OfType<LineString>())
                    {
                        SharpKml.Dom.LineString s = line;
                        CreateLine(doc, s, style, tableinfo);
                    }
                    foreach (var region in multiple.Flatten().OfType<Polygon>())
                    {
                        SharpKml.Dom.Polygon p = region;
                        CreateRegion(doc, p, style, tableinfo);
                    }
                }

            }
        }
        /// <summary>
        /// Produces {"Table":[{"lng":"x","lat":"y"},...]} with each number quoted as a string; for
        /// example two coordinates (lng 1.5, lat 2) and (lng 3, lat 4) give
        /// {"Table":[{"lng":"1.5","lat":"2"},{"lng":"3","lat":"4"}]}. The numbers use the current
        /// culture's ToString format.
        /// </summary>
        private string CoordinatesToJson(CoordinateCollection cc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{\"");
            sb.Append("Table");
            sb.Append("\":[");
            for (int i = 0; i < cc.Count; i++)
            {
                sb.Append("{");
                sb.Append("\"");
                sb.Append("lng");
                sb.Append("\":\"");
                sb.Append(cc.ElementAt(i).Longitude.ToString());
                sb.Append("\",");
                sb.Append("\"");
                sb.Append("lat");
                sb.Append("\":\"");
                sb.Append(cc.ElementAt(i).Latitude.ToString());
                
                sb.Append("\"},");
            }
            // Drops the comma written after the last coordinate object.
            sb.Remove(sb.Length - 1, 1);
            sb.Append("]");
            sb.Append("}");
            return sb.ToString();
        }
        #region 生成map图形
        private void CreatePoint(HtmlDocument doc, SharpKml.Dom.Point point,CKmlStyle style, string tableinfo)
        {
            Vector vector = point.Coordinate;
            // The page function receives latitude first, then longitude, the description text and
            // the icon link.
            doc.InvokeScript("addGKmlMark", new object[]{vector.Latitude,vector.Longitude,tableinfo,style.PointUir});
        }
        private void CreateLine(HtmlDocument doc, SharpKml.Dom.LineString line, CKmlStyle style, string tableinfo)
        {
            CoordinateCollection cc = line.Coordinates;
            string strjson = CoordinatesToJson(cc);
            // Arguments are the coordinate JSON, the description, line colour, width and opacity,
            // in the order the page script expects.
            doc.InvokeScript("addGKmlLine", new object[] { strjson, tableinfo,style.LineColor,style.LineWide,style.LineOpacity });
        }
        private void CreateRegion(HtmlDocument doc, SharpKml.Dom.Polygon region, CKmlStyle style, string tableinfo)
        {
            // Only the outer boundary ring is sent; inner boundaries of the polygon are not drawn.
            CoordinateCollection cc = region.OuterBoundary.LinearRing.Coordinates;
            string strjson = CoordinatesToJson(cc);
            // Outline colour and opacity come from the line settings and fill from the region
            // settings; width is passed last.
            doc.InvokeScript("addGKmlRegion", new object[] { strjson, tableinfo,style.LineColor,style.RegionColor,style.LineOpacity,style.RegionOpacity ,style.LineWide});         
        }
        #endregion
    }
}
