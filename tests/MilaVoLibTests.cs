/*
 * Tests MilaVo's library helpers without forms: the user store, the positional SQLite writer, the
 * INI reader and writer, DataTable-to-JSON conversion and the KML reader. Each test instance works
 * in its own temporary folder, which Dispose removes. Apostrophes and quotes in the data check
 * that text reaches SQL and JSON intact. The KML test reaches the reader's private methods and
 * field through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using MilaVo;
using SharpKml.Dom;
using SharpKml.Engine;
using Xunit;

namespace Tests
{
	public class MilaVoLibTests : IDisposable
	{
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "milavo-" + Guid.NewGuid().ToString("N"));

		public MilaVoLibTests()
		{
			Directory.CreateDirectory(_dir);
		}

		public void Dispose()
		{
			Directory.Delete(_dir, true);
		}

		[Fact]
		public void UserInfoManaStoresUsersThroughTheParameterisedSQLiteHelper()
		{
			// Both the table creation and UserInfoMana go through the static helper, so it is
			// pointed at the new file first.
			DBUtility.DbHelperSQLite.SetConnectionString(Path.Combine(_dir, "UserInfoDB.db"));
			DBUtility.DbHelperSQLite.ExecuteSql("create table UserInfo(UserName varchar(50), Password varchar(50), FullName varchar(50), Contact varchar(50), Remark varchar(50))", null);
			UserInfoMana mana = new UserInfoMana();
			// The apostrophe in o'neil and Pat O'Neil must survive every call.
			Assert.False(mana.Exists("o'neil"));

			mana.Add(new UserInfo { UserName = "o'neil", Password = "pw", FullName = "Pat O'Neil", Contact = "555", Remark = "" });
			Assert.True(mana.Exists("o'neil"));
			Assert.Equal("Pat O'Neil", mana.GetModel("o'neil").FullName);
			Assert.Null(mana.GetModel("nobody"));
			// An empty filter returns every row.
			Assert.Equal(1, mana.GetList("").Rows.Count);

			Assert.True(mana.Delete("o'neil"));
			// A second delete finds no row and returns false.
			Assert.False(mana.Delete("o'neil"));
			Assert.False(mana.Exists("o'neil"));
		}

		[Fact]
		public void CSqliteWritesRowsByPositionAndReadsThemBackAsLists()
		{
			string db = Path.Combine(_dir, "dict.ddic");
			CSqlite sql = new CSqlite(db);
			// IsHaveTable is given the database path and sees the table only after the static
			// helper has created it there.
			Assert.False(new CSqliteData().IsHaveTable("LAYERTABLE", db));
			DBUtility.DbHelperSQLite.SetConnectionString(db);
			DBUtility.DbHelperSQLite.ExecuteSql("create table LAYERTABLE(LID, NAME, TYPE)", null);
			Assert.True(new CSqliteData().IsHaveTable("LAYERTABLE", db));

			// Values fill LID, NAME and TYPE in order, and Roads' carries a quote in the data.
			sql.WriteDataTable(new ArrayList { "id1", "Roads'", "GeoLine" }, "LAYERTABLE");
			ArrayList rows = new ArrayList();
			// Each result row comes back as an ArrayList in column order, and a missing table
			// returns false.
			Assert.True(sql.GetQuerryInfo("select * from LAYERTABLE", ref rows));
			Assert.Equal(new object[] { "id1", "Roads'", "GeoLine" }, ((ArrayList)rows[0]).ToArray());
			Assert.False(sql.GetQuerryInfo("select * from NOTABLE", ref rows));
		}

		[Fact]
		public void IniWritesKeysIntoSectionsAndReadsThemBack()
		{
			INI ini = new INI(Path.Combine(_dir, "DataTrans.ini"));
			// A file not yet written reads as an empty string.
			Assert.Equal("", ini.ReadValue("ServerInfo", "Port"));

			ini.Writue("ServerInfo", "IPAdress", "127.0.0.1");
			ini.Writue("DataSavePath", "Path", "/data");
			ini.Writue("ServerInfo", "Port", "7647");
			// Section and key names match regardless of case, so this replaces 7647. The file then
			// holds two section lines and three keys, five lines in all.
			ini.Writue("serverinfo", "port", "8080");

			Assert.Equal("127.0.0.1", ini.ReadValue("ServerInfo", "IPAdress"));
			Assert.Equal("8080", ini.ReadValue("ServerInfo", "Port"));
			Assert.Equal("/data", ini.ReadValue("DataSavePath", "Path"));
			Assert.Equal("", ini.ReadValue("DataSavePath", "Port"));
			Assert.Equal(5, File.ReadAllLines(Path.Combine(_dir, "DataTrans.ini")).Length);
		}

		[Fact]
		public void DataTable2JsonWritesEveryRowAsAnObjectOfStrings()
		{
			DataTable dt = new DataTable("Table");
			dt.Columns.Add("lng");
			dt.Columns.Add("lat");
			dt.Rows.Add("121.5", "25.03");
			dt.Rows.Add("121.6", "say \"hi\"");
			// The table name is the outer key, each row is an object of string values, and quotes
			// are escaped with a backslash.
			Assert.Equal("{\"Table\":[{\"lng\":\"121.5\",\"lat\":\"25.03\"},{\"lng\":\"121.6\",\"lat\":\"say \\\"hi\\\"\"}]}", DatatableToJson.DataTable2Json(dt));
			dt.Rows.Clear();
			Assert.Equal("{\"Table\":[]}", DatatableToJson.DataTable2Json(dt));
		}

		private static object CallPrivate(object target, string name, params object[] args)
		{
			// Takes the first non-public instance method with that name and argument count.
			MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).First(m => m.Name == name && m.GetParameters().Length == args.Length);
			return method.Invoke(target, args);
		}

		[Fact]
		public void CKmlOperaterReadsPlacemarksStylesAndCoordinatesOfAKmlFile()
		{
			string path = Path.Combine(_dir, "shapes.kml");
			File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<kml xmlns=""http://www.opengis.net/kml/2.2""><Document>
 <Style id=""red""><LineStyle><color>ff0000ff</color><width>3</width></LineStyle><PolyStyle><color>7f00ff00</color></PolyStyle>
  <IconStyle><Icon><href>pin.png</href></Icon></IconStyle></Style>
 <Placemark><description>well</description><styleUrl>#red</styleUrl><Point><coordinates>121.5,25.0,0</coordinates></Point></Placemark>
 <Folder><Placemark><description>road</description><styleUrl>#red</styleUrl>
  <LineString><coordinates>121.5,25.0 121.6,25.1</coordinates></LineString></Placemark></Folder>
 <Placemark><description>lot</description><styleUrl>#red</styleUrl><Polygon><outerBoundaryIs><LinearRing>
  <coordinates>121,25 122,25 122,26 121,25</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>
</Document></kml>");
			CKmlOperater op = new CKmlOperater();
			Kml kml = (Kml)CallPrivate(op, "OpenKmlFile", path);
			List<Placemark> placemarks = kml.Flatten().OfType<Placemark>().ToList();
			// Flatten walks into the Folder, so the three placemarks come back in document order.
			Assert.Equal(new[] { "well", "road", "lot" }, placemarks.Select(p => p.Description.Text));
			Assert.Equal(25.0, placemarks[0].Flatten().OfType<SharpKml.Dom.Point>().Single().Coordinate.Latitude);
			// Coordinates are written as plain numbers, so 25.0 becomes 25.
			Assert.Equal("{\"Table\":[{\"lng\":\"121.5\",\"lat\":\"25\"},{\"lng\":\"121.6\",\"lat\":\"25.1\"}]}",
				CallPrivate(op, "CoordinatesToJson", placemarks[1].Flatten().OfType<LineString>().Single().Coordinates));
			// The polygon ring keeps its closing point, so it has four coordinates.
			Assert.Equal(4, placemarks[2].Flatten().OfType<Polygon>().Single().OuterBoundary.LinearRing.Coordinates.Count);

			object file = typeof(CKmlOperater).GetField("file", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(op);
			CKmlStyle style = ((List<CKmlStyle>)CallPrivate(op, "GetStyle", file)).Single();
			Assert.Equal("#red", style.ID);
			// KML colours are aabbggrr: ff0000ff gives #ff0000, and 7f00ff00 gives #00ff00 with
			// opacity 0x7f = 127 over 255.
			Assert.Equal("#ff0000", style.LineColor);
			Assert.Equal(3, style.LineWide);
			Assert.Equal("#00ff00", style.RegionColor);
			Assert.Equal(127 / 255.0, style.RegionOpacity, 6);
			Assert.Equal("pin.png", style.PointUir);
		}
	}
}
