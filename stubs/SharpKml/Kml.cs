// Stand-in for SharpKml, which can't be had. Written from how CKmlOperater calls it: KmlFile.Load reads a real
// KML file with System.Xml.Linq into a small element tree (kml, Document, Folder, Placemark, Point, LineString,
// Polygon, MultiGeometry, Style with LineStyle/PolyStyle/IconStyle); Flatten walks an element and all below it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SharpKml.Base;
using SharpKml.Dom;

namespace SharpKml.Base
{
	/// <summary>A KML colour, written in the file as aabbggrr hex.</summary>
	public struct Color32
	{
		public Color32(byte alpha, byte blue, byte green, byte red)
		{
			Alpha = alpha;
			Blue = blue;
			Green = green;
			Red = red;
		}

		public byte Alpha { get; private set; }

		public byte Blue { get; private set; }

		public byte Green { get; private set; }

		public byte Red { get; private set; }

		internal static Color32 Parse(string text)
		{
			uint abgr = uint.Parse(text.Trim().TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			return new Color32((byte)(abgr >> 24), (byte)(abgr >> 16), (byte)(abgr >> 8), (byte)abgr);
		}
	}

	public class Vector
	{
		public double Latitude { get; set; }

		public double Longitude { get; set; }

		public double? Altitude { get; set; }
	}
}

namespace SharpKml.Dom
{
	public abstract class Element
	{
		internal readonly List<Element> Children = new List<Element>();

		internal IEnumerable<Element> SelfAndDescendants()
		{
			yield return this;
			foreach (Element child in Children)
			{
				foreach (Element e in child.SelfAndDescendants())
				{
					yield return e;
				}
			}
		}
	}

	public class Kml : Element
	{
	}

	public class Document : Element
	{
	}

	public class Folder : Element
	{
	}

	public class Description
	{
		public string Text { get; set; }
	}

	public class Placemark : Element
	{
		public Description Description { get; set; }

		public Uri StyleUrl { get; set; }

		/// <summary>The placemark's own geometry (a MultipleGeometry holds the others), or null.</summary>
		public Geometry Geometry { get { return Children.OfType<Geometry>().FirstOrDefault(); } }
	}

	public class CoordinateCollection : IEnumerable<Vector>
	{
		private readonly List<Vector> _points = new List<Vector>();

		public int Count
		{
			get { return _points.Count; }
		}

		/// <summary>Reads "lon,lat[,alt]" tuples separated by white space.</summary>
		internal static CoordinateCollection Parse(string text)
		{
			CoordinateCollection cc = new CoordinateCollection();
			foreach (string tuple in text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = tuple.Split(',');
				Vector v = new Vector();
				v.Longitude = double.Parse(parts[0], CultureInfo.InvariantCulture);
				v.Latitude = double.Parse(parts[1], CultureInfo.InvariantCulture);
				if (parts.Length > 2)
				{
					v.Altitude = double.Parse(parts[2], CultureInfo.InvariantCulture);
				}
				cc._points.Add(v);
			}
			return cc;
		}

		public IEnumerator<Vector> GetEnumerator()
		{
			return _points.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public abstract class Geometry : Element
	{
	}

	public class Point : Geometry
	{
		public Vector Coordinate { get; set; }
	}

	public class LineString : Geometry
	{
		public CoordinateCollection Coordinates { get; set; }
	}

	public class LinearRing : Geometry
	{
		public CoordinateCollection Coordinates { get; set; }
	}

	public class OuterBoundary
	{
		public LinearRing LinearRing { get; set; }
	}

	public class Polygon : Geometry
	{
		public OuterBoundary OuterBoundary { get; set; }
	}

	public class MultipleGeometry : Geometry
	{
	}

	public abstract class StyleSelector : Element
	{
		public string Id { get; set; }
	}

	public class Style : StyleSelector
	{
	}

	public class LineStyle : Element
	{
		public Color32? Color { get; set; }

		public double? Width { get; set; }
	}

	public class PolygonStyle : Element
	{
		public Color32? Color { get; set; }
	}

	public class IconStyle : Element
	{
		public IconStyle.IconLink Icon { get; set; }

		public class IconLink
		{
			public Uri Href { get; set; }
		}
	}
}

namespace SharpKml.Engine
{
	public static class ElementExtensions
	{
		/// <summary>The element itself followed by every element below it, depth first.</summary>
		public static IEnumerable<Element> Flatten(this Element element)
		{
			return element.SelfAndDescendants();
		}
	}

	public class KmlFile
	{
		private KmlFile(Element root)
		{
			Root = root;
		}

		public Element Root { get; private set; }

		/// <summary>Every style selector in the file that has an id.</summary>
		public IEnumerable<StyleSelector> Styles
		{
			get { return Root == null ? Enumerable.Empty<StyleSelector>() : Root.Flatten().OfType<StyleSelector>().Where(s => s.Id != null); }
		}

		public static KmlFile Load(string path)
		{
			XElement root = XDocument.Load(path).Root;
			return new KmlFile(Read(root));
		}

		private static string ChildText(XElement e, string name)
		{
			XElement child = e.Elements().FirstOrDefault(c => c.Name.LocalName == name);
			return child == null ? null : child.Value;
		}

		private static XElement Child(XElement e, string name)
		{
			return e.Elements().FirstOrDefault(c => c.Name.LocalName == name);
		}

		private static CoordinateCollection Coordinates(XElement e)
		{
			string text = ChildText(e, "coordinates");
			return text == null ? new CoordinateCollection() : CoordinateCollection.Parse(text);
		}

		/// <summary>Builds the element for one XML element, or null for one the stand-in does not model.</summary>
		private static Element Read(XElement x)
		{
			Element e;
			string text;
			switch (x.Name.LocalName)
			{
				case "kml":
					e = new Kml();
					break;
				case "Document":
					e = new Document();
					break;
				case "Folder":
					e = new Folder();
					break;
				case "Placemark":
					Placemark placemark = new Placemark();
					text = ChildText(x, "description");
					placemark.Description = text == null ? null : new Description { Text = text };
					text = ChildText(x, "styleUrl");
					placemark.StyleUrl = text == null ? null : new Uri(text.Trim(), UriKind.RelativeOrAbsolute);
					e = placemark;
					break;
				case "Point":
					e = new Point { Coordinate = Coordinates(x).FirstOrDefault() };
					break;
				case "LineString":
					e = new LineString { Coordinates = Coordinates(x) };
					break;
				case "LinearRing":
					e = new LinearRing { Coordinates = Coordinates(x) };
					break;
				case "Polygon":
					Polygon polygon = new Polygon();
					// Only the outer boundary's LinearRing is read, so inner boundaries are lost
					// and the polygon's other children are never visited, unlike SharpKml, whose
					// Polygon also holds its InnerBoundary rings.
					XElement outer = Child(x, "outerBoundaryIs");
					XElement ring = outer == null ? null : Child(outer, "LinearRing");
					if (ring != null)
					{
						polygon.OuterBoundary = new OuterBoundary { LinearRing = (LinearRing)Read(ring) };
						polygon.Children.Add(polygon.OuterBoundary.LinearRing);
					}
					return polygon;
				case "MultiGeometry":
					e = new MultipleGeometry();
					break;
				case "Style":
					Style style = new Style();
					style.Id = x.Attribute("id") == null ? null : x.Attribute("id").Value;
					e = style;
					break;
				case "LineStyle":
					LineStyle line = new LineStyle();
					text = ChildText(x, "color");
					line.Color = text == null ? null : Color32.Parse(text);
					text = ChildText(x, "width");
					line.Width = text == null ? null : double.Parse(text, CultureInfo.InvariantCulture);
					return line;
				case "PolyStyle":
					PolygonStyle poly = new PolygonStyle();
					text = ChildText(x, "color");
					poly.Color = text == null ? null : Color32.Parse(text);
					return poly;
				case "IconStyle":
					IconStyle icon = new IconStyle();
					XElement iconX = Child(x, "Icon");
					text = iconX == null ? null : ChildText(iconX, "href");
					icon.Icon = iconX == null ? null : new IconStyle.IconLink { Href = text == null ? null : new Uri(text.Trim(), UriKind.RelativeOrAbsolute) };
					return icon;
				default:
					return null;
			}
			foreach (XElement child in x.Elements())
			{
				Element c = Read(child);
				if (c != null)
				{
					e.Children.Add(c);
				}
			}
			return e;
		}
	}
}
