// Stand-in for the native GIS engine "EMap.dll" (see EMap.cpp): shared object model of the stand-in.
// Every object that JalvoVik.Objects holds is an Obj behind a handle. A handle is either owned (made by a
// CreateInstance call or handed out as a new reference; DestroyInstance frees it) or stable (one per object,
// for objects that belong to a project and whose managed wrappers never destroy them).
#pragma once
#include <sqlite3.h>
#include <cmath>
#include <cstdio>
#include <cstring>
#include <map>
#include <memory>
#include <mutex>
#include <string>
#include <vector>

typedef int BOOL;
#define EXPORT extern "C" __attribute__((visibility("default")))
#define LOCK std::lock_guard<std::recursive_mutex> _lk(g_mutex)

extern std::recursive_mutex g_mutex;

struct Obj : std::enable_shared_from_this<Obj>
{
	void* stable = nullptr;
	virtual ~Obj();
};

// Handles
void* HOwned(const std::shared_ptr<Obj>& o);
void* HStable(Obj* o);
std::shared_ptr<Obj> HGet(void* h);
void HFree(void* h);
template <class T> std::shared_ptr<T> SP(void* h) { return std::dynamic_pointer_cast<T>(HGet(h)); }
template <class T> T* P(void* h) { return dynamic_cast<T*>(HGet(h).get()); }

// Strings: caller buffers hold 256 bytes
void Out(char* buf, const std::string& s);
std::string In(const char* s);
std::string PathIn(const char* s);	// a file path, with the program's backslashes as slashes
std::string Lower(std::string s);
std::string Fmt(double d);
std::string FileName(const std::string& path, bool bExt);
std::string FileExt(const std::string& path);
std::string ReplaceExt(const std::string& path, const std::string& ext);
bool FileExists(const std::string& path);
bool CopyFile(const std::string& from, const std::string& to);

struct Rect
{
	double l = 0, t = 0, r = 0, b = 0;	// y-up: t >= b
	bool empty = true;
	void Add(double x, double y)
	{
		if (empty) { l = r = x; t = b = y; empty = false; return; }
		l = std::min(l, x); r = std::max(r, x); b = std::min(b, y); t = std::max(t, y);
	}
	void Add(const Rect& o) { if (!o.empty) { Add(o.l, o.t); Add(o.r, o.b); } }
	bool Hits(const Rect& o) const { return !empty && !o.empty && l <= o.r && r >= o.l && b <= o.t && t >= o.b; }
};

// Packed colours: red in the low byte
struct Style
{
	int nMarkerStyle = 0; double dMarkerAngle = 0; int nMarkerSize = 24;
	int nLineStyle = 0; int clrLine = 0; int nLineWidth = 1;
	int nFillStyle = 0; int clrFillBack = 0xFFFFFF; int clrFillFore = 189 | (235 << 8) | (255 << 16);
	std::string ToText() const;
	void FromText(const std::string& s);
};

struct Styled : Obj { Style style; };

// ---- Coordinate systems
enum { CST_NONEARTH = 0, CST_GEO = 1, CST_PRJ = 2 };
enum { AU_METER = 10000, AU_DEGREE = 1001745329 };
struct CoordSys : Obj
{
	int type = CST_NONEARTH;
	int unit = AU_METER, distUnit = AU_METER;
	// geographic part (also of a projected system)
	std::string gcs, datum, spheroid, primem = "Greenwich";
	double axis = 0, flatten = 0, pm = 0;
	// projected part
	std::string projcs;
	int prjType = 0;
	double prm[10] = {0};	// FalseEasting, FalseNorthing, CentralMeridian, CentralParallel, StdPar1, StdPar2, ScaleFactor, Azimuth, FirstPtLon, SecondPtLon
	std::string ToWKT() const;
	std::shared_ptr<CoordSys> Clone() const { return std::make_shared<CoordSys>(*this); }
};
std::shared_ptr<CoordSys> CSFromWKT(const std::string& wkt);
std::shared_ptr<CoordSys> CSGeoByID(int id);
std::shared_ptr<CoordSys> CSPrjByID(int id);
double MetersPerUnit(const CoordSys* cs);

// ---- Geometry
enum { GT_NULL = 0, GT_POINT = 1, GT_LINE = 3, GT_REGION = 5, GT_MIX = 10 };
struct Pt { double x = 0, y = 0, z = 0, lon = 0, lat = 0, elev = 0; int type = 0; };
struct Geom : Styled
{
	int type = GT_NULL;
	std::vector<Pt> pts;
	int Base() const { return type % 10; }	// 1 point, 3 line, 5 region
	Rect Bounds() const { Rect r; for (auto& p : pts) r.Add(p.x, p.y); return r; }
	std::shared_ptr<Geom> Clone() const { auto g = std::make_shared<Geom>(); g->type = type; g->pts = pts; g->style = style; return g; }
	std::string Blob() const;
	void FromBlob(const void* data, int n);
};
double GeomDist(const Geom& g, double x, double y);	// distance from a point (0 inside a region)
bool GeomHitsRect(const Geom& g, const Rect& r);
bool GeomHitsGeom(const Geom& a, const Geom& b, double dTol);
bool PointInRing(const std::vector<Pt>& ring, double x, double y);

// ---- Fields and features
enum { FT_BOOL = 1, FT_BYTE = 2, FT_INT16 = 3, FT_INT32 = 4, FT_FLOAT = 6, FT_DOUBLE = 7, FT_DATE = 8, FT_BINARY = 9,
	FT_TEXT = 10, FT_LONGBINARY = 11, FT_INT64 = 16, FT_CHAR = 18, FT_TIME = 22, FT_TIMESTAMP = 23, FT_NTEXT = 127 };
struct FieldDef
{
	std::string name, def, foreign, desc, sel;
	int type = FT_TEXT; int required = 0;
};
struct Feature : Obj
{
	int id = -1;
	std::shared_ptr<Geom> geom;
	std::vector<FieldDef> fields;
	std::vector<std::string> values;
	std::vector<char> isNull;
	int FieldIndex(const std::string& name) const;
};

// ---- Themes
enum { TT_UNIQUE = 1, TT_RANGE = 2, TT_LABEL = 7 };
struct TextStyleN
{
	int clrFore = 0, clrBack = 0; double dAngle = 0, dItalicAngle = 0, dWidth = 0, dHeight = 64;
	int nWeight = 0, nStyle = 0, nAlign = 0;
	int bBold = 0, bUnderline = 0, bItalic = 0, bStrikeOut = 0, bBackOpaque = 0, bHalo = 0, bShadow = 0;
	std::string face = "\xe5\xae\x8b\xe4\xbd\x93";
	std::string ToText() const;
	void FromText(const std::string& s);
};
struct Layer;
struct Theme : Obj
{
	int ttype = 0;
	std::string field;
	std::weak_ptr<Layer> layer;
	std::vector<std::string> keys;		// unique values
	std::vector<double> values;			// range breaks
	std::vector<Style> styles;
	int flow = 0;
	TextStyleN text;
};

// ---- Layers
enum { LT_VECTOR = 1, LT_RASTER = 2 };
struct Layer : Styled
{
	int ltype = 0;
	std::string path;
	std::shared_ptr<CoordSys> cs;
	int visible = 1;
	double scaleMin = 0, scaleMax = 0;
	Rect bounds;
	virtual ~Layer() {}
	virtual void Close() {}
	virtual bool Save() { return true; }
	virtual void ComputeBounds() {}
	std::string Name() const { return FileName(path, false); }
};
struct VectorLayer : Layer
{
	sqlite3* db = nullptr;
	int gtype = 0;
	std::vector<FieldDef> fields;
	std::vector<std::shared_ptr<Theme>> themes;
	std::vector<std::string> uniques;
	~VectorLayer() { Close(); }
	void Close() override;
	bool Save() override;
	void ComputeBounds() override;
	bool Open(const std::string& p);
	bool Create(const std::string& p, int gt);
	int FieldIndex(const std::string& name) const;
	std::vector<int> AllIDs();
	std::shared_ptr<Feature> Load(int id);
	std::shared_ptr<Geom> LoadGeom(int id);
	int Insert(const Feature& f, int id = -1);	// returns the new id or -1
	bool Update(const Feature& f);
	bool Delete(int id);
	std::shared_ptr<Feature> NewFeature();
};
struct RasterLayer : Layer
{
	int width = 0, height = 0, bits = 0, tiled = 0, pyramid = 0;
	bool Open(const std::string& p);
	void WriteWorld(const std::string& imgPath, const Rect& r) const;
};
std::shared_ptr<Layer> OpenLayer(const std::string& path);

// ---- Query and cursor
enum { QT_GENERAL = 0, QT_BOUNDS = 1, QT_IDS = 2, QT_DISTANCE = 15 };
struct QueryDef : Obj
{
	int qtype = QT_GENERAL;
	Rect bounds;
	std::string filter, group, sort;
	std::vector<int> ids;
	int allFields = 1, hasGeometry = 1;
	std::shared_ptr<Geom> geom;
	double distance = 0;
};
struct Cursor : Obj
{
	std::shared_ptr<VectorLayer> layer;
	std::vector<int> ids;
	std::vector<int> deleted;	// rows deleted through the cursor: it stays on them until it moves
	int pos = 0;
	bool Valid() const { return layer && pos >= 0 && pos < (int)ids.size(); }
};
std::shared_ptr<Cursor> RunQuery(const std::shared_ptr<VectorLayer>& vl, const QueryDef& q);

// ---- Map, selection, tracking layer
struct Selection : Styled
{
	std::weak_ptr<VectorLayer> layer;
	std::vector<int> ids;
	bool Has(int id) const { for (int i : ids) if (i == id) return true; return false; }
};
struct TrackingLayer : Styled
{
	std::vector<std::pair<std::string, std::shared_ptr<Geom>>> items;
};
struct Map : Obj
{
	std::string name;
	std::vector<std::shared_ptr<Layer>> layers;
	double cx = 0, cy = 0, res = 0;	// view centre and map units per device pixel
	std::shared_ptr<Selection> sel = std::make_shared<Selection>();
	std::shared_ptr<TrackingLayer> track = std::make_shared<TrackingLayer>();
	Rect Bounds() const;
	int Index(const std::string& name) const;
	double Scale() const;
	void SetScale(double s);
	std::shared_ptr<CoordSys> CS() const;
};

// ---- Layout
enum { LE_PAPER = 1, LE_MAP = 2, LE_ARTTEXT = 3, LE_DIRECTION = 4, LE_LEGEND = 5, LE_SCALE = 6 };
struct LayoutElement : Obj
{
	int etype = 0;
	Rect rc;
	int style = 0;				// direction / scale style
	std::string text;			// art text
	TextStyleN ts;
	double mcx = 0, mcy = 0, mscale = 0;	// layout map: map centre and scale
	int portrait = 1, format = 9;	// paper
	double margin[4] = {0, 0, 0, 0};	// paper: left, top, right, bottom
};
struct Layout : Obj
{
	std::vector<std::shared_ptr<LayoutElement>> elements;
	void Reset();
	std::shared_ptr<LayoutElement> Find(int t) const;
	Rect Bounds() const;
};
void PaperSize(int format, double& w, double& h);

// ---- Resource and symbols
struct Symbol : Obj { int id = 0; std::string name; int kind = 0; };
struct SymbolLib : Obj { int kind = 0; std::vector<std::shared_ptr<Symbol>> symbols; };
struct Resource : Obj
{
	std::string path;
	int open = 0;
	std::shared_ptr<SymbolLib> marker = std::make_shared<SymbolLib>(), line = std::make_shared<SymbolLib>();
	bool Load(const std::string& p);
	bool Write(const std::string& p);
};

// ---- Project
struct Project : Obj
{
	std::string path;
	int open = 0;
	std::shared_ptr<Map> map = std::make_shared<Map>();
	std::shared_ptr<Layout> layout = std::make_shared<Layout>();
	std::shared_ptr<Resource> res = std::make_shared<Resource>();
	bool Write(const std::string& p);
	bool Read(const std::string& p);
	void Clear();
};

// Device output: a plain white 24-bit BMP of the given size and resolution
bool WritePlainBmp(const std::string& path, int w, int h, double dpi);
