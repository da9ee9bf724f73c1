// Stand-in for the native GIS engine "EMap.dll" (see EMap.cpp): layers and their data.
// A vector layer lives in its .emd file, an SQLite database (tables EM_Features and EM_Fields; other tables in the file
// belong to the program), with its header (geometry type, coordinate system, style) in the .emg file beside it.
// Queries, cursors, features, attribute statistics and themes work on that store. A raster layer reads its image
// header (BMP, PNG, TIFF, JPEG) and its bounds from a world file or GeoTIFF tags.
#include "core.h"
#include <algorithm>
#include <fstream>
#include <set>
#include <sstream>

namespace {

std::vector<std::weak_ptr<VectorLayer>>& OpenLayers() { static auto* v = new std::vector<std::weak_ptr<VectorLayer>>(); return *v; }

std::string Quote(const std::string& id) { std::string q = "\""; for (char c : id) { if (c == '"') q += '"'; q += c; } return q + "\""; }
std::string Col(sqlite3_stmt* st, int i) { auto t = sqlite3_column_text(st, i); return t ? (const char*)t : ""; }

struct Stmt
{
	sqlite3_stmt* st = nullptr;
	Stmt(sqlite3* db, const std::string& sql) { if (db) sqlite3_prepare_v2(db, sql.c_str(), -1, &st, nullptr); }
	~Stmt() { sqlite3_finalize(st); }
	bool Step() { return st && sqlite3_step(st) == SQLITE_ROW; }
	bool Run() { if (!st) return false; int r = sqlite3_step(st); return r == SQLITE_DONE || r == SQLITE_ROW; }
};
bool Exec(sqlite3* db, const std::string& sql) { return db && sqlite3_exec(db, sql.c_str(), nullptr, nullptr, nullptr) == SQLITE_OK; }

const char* SqlType(int t)
{
	switch (t)
	{
	case FT_BOOL: case FT_BYTE: case FT_INT16: case FT_INT32: case FT_INT64: return "INTEGER";
	case FT_FLOAT: case FT_DOUBLE: return "REAL";
	case FT_BINARY: case FT_LONGBINARY: return "BLOB";
	}
	return "TEXT";
}
bool IsNumeric(int t) { return strcmp(SqlType(t), "INTEGER") == 0 || strcmp(SqlType(t), "REAL") == 0; }

// Values are bound by field type; text that is no number of that type is kept as text
void BindValue(sqlite3_stmt* st, int i, const FieldDef& f, const std::string& v, bool isNull)
{
	std::string s = v;
	if (isNull || (s.empty() && IsNumeric(f.type))) s = f.def;
	if (s.empty() && (isNull || IsNumeric(f.type))) { sqlite3_bind_null(st, i); return; }
	char* end = nullptr;
	if (f.type == FT_BOOL && (Lower(s) == "true" || Lower(s) == "false")) { sqlite3_bind_int(st, i, Lower(s) == "true"); return; }
	if (strcmp(SqlType(f.type), "INTEGER") == 0)
	{
		long long n = strtoll(s.c_str(), &end, 10);
		if (end && *end == 0) { sqlite3_bind_int64(st, i, n); return; }
	}
	else if (strcmp(SqlType(f.type), "REAL") == 0)
	{
		double d = strtod(s.c_str(), &end);
		if (end && *end == 0) { sqlite3_bind_double(st, i, d); return; }
	}
	sqlite3_bind_text(st, i, s.c_str(), -1, SQLITE_TRANSIENT);
}

std::string CoordSysHeader(const CoordSys* cs)
{
	if (!cs) return "";
	return "CoordSysType=" + std::to_string(cs->type) + "\nUnit=" + std::to_string(cs->unit) + "\nDistUnit=" +
		std::to_string(cs->distUnit) + "\nCoordSys=" + cs->ToWKT() + "\n";
}

}	// namespace

static void Track(VectorLayer& vl)
{
	auto& v = OpenLayers();
	v.erase(std::remove_if(v.begin(), v.end(), [](const std::weak_ptr<VectorLayer>& w) { return w.expired(); }), v.end());
	v.push_back(std::static_pointer_cast<VectorLayer>(vl.shared_from_this()));
}

void CloseAllLayers()
{
	for (auto& w : OpenLayers()) if (auto l = w.lock()) l->Close();
	OpenLayers().clear();
}

int Feature::FieldIndex(const std::string& name) const
{
	for (size_t i = 0; i < fields.size(); i++) if (Lower(fields[i].name) == Lower(name)) return (int)i;
	return -1;
}

// ---- Vector layer store
void VectorLayer::Close()
{
	if (db) { sqlite3_close_v2(db); db = nullptr; }
}

bool VectorLayer::Save()
{
	if (!db) return false;
	std::ofstream f(ReplaceExt(path, ".emg"), std::ios::trunc);
	f << "GeometryType=" << gtype << "\nStyle=" << style.ToText() << "\n" << CoordSysHeader(cs.get());
	return (bool)f;
}

void VectorLayer::ComputeBounds()
{
	bounds = Rect();
	Stmt s(db, "SELECT MIN(EM_MINX), MAX(EM_MAXY), MAX(EM_MAXX), MIN(EM_MINY), COUNT(*) FROM EM_Features");
	if (s.Step() && sqlite3_column_int(s.st, 4) > 0)
	{
		bounds.Add(sqlite3_column_double(s.st, 0), sqlite3_column_double(s.st, 1));
		bounds.Add(sqlite3_column_double(s.st, 2), sqlite3_column_double(s.st, 3));
	}
}

static bool OpenDb(VectorLayer& vl, const std::string& p)
{
	vl.Close();
	if (sqlite3_open_v2(p.c_str(), &vl.db, SQLITE_OPEN_READWRITE | SQLITE_OPEN_CREATE, nullptr) != SQLITE_OK) { vl.Close(); return false; }
	sqlite3_busy_timeout(vl.db, 5000);
	Exec(vl.db, "PRAGMA synchronous=OFF");
	return true;
}

bool VectorLayer::Open(const std::string& p)
{
	if (!FileExists(p) || !OpenDb(*this, p)) return false;
	Stmt chk(db, "SELECT COUNT(*) FROM sqlite_master WHERE name='EM_Features'");
	if (!chk.Step() || sqlite3_column_int(chk.st, 0) == 0) { Close(); return false; }
	path = p; ltype = LT_VECTOR;
	fields.clear();
	Stmt s(db, "SELECT name, type, required, def, foreign_name, description, selections FROM EM_Fields ORDER BY idx");
	while (s.Step())
	{
		FieldDef f;
		f.name = Col(s.st, 0); f.type = sqlite3_column_int(s.st, 1); f.required = sqlite3_column_int(s.st, 2);
		f.def = Col(s.st, 3); f.foreign = Col(s.st, 4); f.desc = Col(s.st, 5); f.sel = Col(s.st, 6);
		fields.push_back(f);
	}
	std::ifstream h(ReplaceExt(p, ".emg"));
	std::string line, wkt;
	int cst = -1, unit = AU_METER, dist = AU_METER;
	while (std::getline(h, line))
	{
		size_t e = line.find('=');
		if (e == std::string::npos) continue;
		std::string k = line.substr(0, e), v = line.substr(e + 1);
		if (k == "GeometryType") gtype = atoi(v.c_str());
		else if (k == "Style") style.FromText(v);
		else if (k == "CoordSysType") cst = atoi(v.c_str());
		else if (k == "Unit") unit = atoi(v.c_str());
		else if (k == "DistUnit") dist = atoi(v.c_str());
		else if (k == "CoordSys") wkt = v;
	}
	cs = cst > 0 ? CSFromWKT(wkt) : nullptr;
	if (!cs) cs = std::make_shared<CoordSys>();	// a plane (non-earth) system unless the header names one
	cs->unit = unit; cs->distUnit = dist;
	ComputeBounds();
	Track(*this);
	return true;
}

bool VectorLayer::Create(const std::string& p, int gt)
{
	remove(p.c_str());
	if (!OpenDb(*this, p)) return false;
	if (!Exec(db, "CREATE TABLE EM_Fields(idx INTEGER, name TEXT, type INTEGER, required INTEGER, def TEXT, foreign_name TEXT, "
		"description TEXT, selections TEXT);"
		"CREATE TABLE EM_Features(EM_ID INTEGER PRIMARY KEY AUTOINCREMENT, EM_GTYPE INTEGER, EM_MINX REAL, EM_MINY REAL, "
		"EM_MAXX REAL, EM_MAXY REAL, EM_GEOM BLOB, EM_STYLE TEXT)")) { Close(); return false; }
	path = p; ltype = LT_VECTOR; gtype = gt;
	cs = std::make_shared<CoordSys>();
	fields.clear();
	bounds = Rect();
	Track(*this);
	return Save();
}

int VectorLayer::FieldIndex(const std::string& name) const
{
	for (size_t i = 0; i < fields.size(); i++) if (Lower(fields[i].name) == Lower(name)) return (int)i;
	return -1;
}

std::vector<int> VectorLayer::AllIDs()
{
	std::vector<int> ids;
	Stmt s(db, "SELECT EM_ID FROM EM_Features ORDER BY EM_ID");
	while (s.Step()) ids.push_back(sqlite3_column_int(s.st, 0));
	return ids;
}

std::shared_ptr<Feature> VectorLayer::NewFeature()
{
	auto f = std::make_shared<Feature>();
	f->fields = fields;
	f->values.assign(fields.size(), "");
	f->isNull.assign(fields.size(), 1);
	return f;
}

std::shared_ptr<Feature> VectorLayer::Load(int id)
{
	std::string sql = "SELECT EM_GTYPE, EM_GEOM, EM_STYLE";
	for (auto& f : fields) sql += ", " + Quote(f.name);
	Stmt s(db, sql + " FROM EM_Features WHERE EM_ID = ?");
	if (!s.st) return nullptr;
	sqlite3_bind_int(s.st, 1, id);
	if (!s.Step()) return nullptr;
	auto f = NewFeature();
	f->id = id;
	f->geom = std::make_shared<Geom>();
	f->geom->type = sqlite3_column_int(s.st, 0);
	f->geom->FromBlob(sqlite3_column_blob(s.st, 1), sqlite3_column_bytes(s.st, 1));
	if (sqlite3_column_type(s.st, 2) != SQLITE_NULL) f->geom->style.FromText(Col(s.st, 2));
	else f->geom->style = style;
	for (size_t i = 0; i < fields.size(); i++)
	{
		f->isNull[i] = sqlite3_column_type(s.st, (int)i + 3) == SQLITE_NULL;
		f->values[i] = Col(s.st, (int)i + 3);
	}
	return f;
}

std::shared_ptr<Geom> VectorLayer::LoadGeom(int id)
{
	Stmt s(db, "SELECT EM_GTYPE, EM_GEOM FROM EM_Features WHERE EM_ID = ?");
	if (!s.st) return nullptr;
	sqlite3_bind_int(s.st, 1, id);
	if (!s.Step()) return nullptr;
	auto g = std::make_shared<Geom>();
	g->type = sqlite3_column_int(s.st, 0);
	g->FromBlob(sqlite3_column_blob(s.st, 1), sqlite3_column_bytes(s.st, 1));
	return g;
}

// Binds geometry, bounds, style and the values of the layer's fields that the feature carries (matched by name)
static int BindRow(VectorLayer& vl, sqlite3_stmt* st, const Feature& f)
{
	Geom empty;
	empty.type = vl.gtype;
	const Geom& g = f.geom ? *f.geom : empty;
	Rect r = g.Bounds();
	std::string blob = g.Blob(), sty = g.style.ToText();
	sqlite3_bind_int(st, 1, g.type ? g.type : vl.gtype);
	sqlite3_bind_double(st, 2, r.l); sqlite3_bind_double(st, 3, r.b);
	sqlite3_bind_double(st, 4, r.r); sqlite3_bind_double(st, 5, r.t);
	sqlite3_bind_blob(st, 6, blob.data(), (int)blob.size(), SQLITE_TRANSIENT);
	sqlite3_bind_text(st, 7, sty.c_str(), -1, SQLITE_TRANSIENT);
	for (size_t i = 0; i < vl.fields.size(); i++)
	{
		int k = f.FieldIndex(vl.fields[i].name);
		BindValue(st, (int)i + 8, vl.fields[i], k >= 0 ? f.values[k] : "", k < 0 || f.isNull[k]);
	}
	if (!r.empty) vl.bounds.Add(r);
	return 8 + (int)vl.fields.size();
}

int VectorLayer::Insert(const Feature& f, int id)
{
	std::string cols = "EM_GTYPE, EM_MINX, EM_MINY, EM_MAXX, EM_MAXY, EM_GEOM, EM_STYLE", qs = "?,?,?,?,?,?,?";
	for (auto& fd : fields) { cols += ", " + Quote(fd.name); qs += ",?"; }
	if (id >= 0) { cols += ", EM_ID"; qs += ",?"; }
	Stmt s(db, "INSERT INTO EM_Features(" + cols + ") VALUES(" + qs + ")");
	if (!s.st) return -1;
	int n = BindRow(*this, s.st, f);
	if (id >= 0) sqlite3_bind_int(s.st, n, id);
	if (!s.Run()) return -1;
	return (int)sqlite3_last_insert_rowid(db);
}

bool VectorLayer::Update(const Feature& f)
{
	std::string sql = "UPDATE EM_Features SET EM_GTYPE=?, EM_MINX=?, EM_MINY=?, EM_MAXX=?, EM_MAXY=?, EM_GEOM=?, EM_STYLE=?";
	for (auto& fd : fields) sql += ", " + Quote(fd.name) + "=?";
	Stmt s(db, sql + " WHERE EM_ID=?");
	if (!s.st) return false;
	int n = BindRow(*this, s.st, f);
	sqlite3_bind_int(s.st, n, f.id);
	return s.Run() && sqlite3_changes(db) > 0;
}

bool VectorLayer::Delete(int id)
{
	Stmt s(db, "DELETE FROM EM_Features WHERE EM_ID=?");
	if (!s.st) return false;
	sqlite3_bind_int(s.st, 1, id);
	return s.Run() && sqlite3_changes(db) > 0;
}

// ---- Raster layer: image size, depth and layout from the file header
namespace {
unsigned U16(const unsigned char* p, bool be) { return be ? (p[0] << 8) | p[1] : p[0] | (p[1] << 8); }
unsigned U32(const unsigned char* p, bool be) { return be ? (p[0] << 24) | (p[1] << 16) | (p[2] << 8) | p[3] : p[0] | (p[1] << 8) | (p[2] << 16) | ((unsigned)p[3] << 24); }
double F64(const unsigned char* p, bool be) { unsigned char b[8]; for (int i = 0; i < 8; i++) b[i] = be ? p[7 - i] : p[i]; double d; memcpy(&d, b, 8); return d; }
}

bool RasterLayer::Open(const std::string& p)
{
	std::ifstream f(p, std::ios::binary);
	if (!f) return false;
	std::vector<unsigned char> d((std::istreambuf_iterator<char>(f)), std::istreambuf_iterator<char>());
	size_t n = d.size();
	int samples = 1, sampleFormat = 1;
	bool geo = false;
	double tie[6] = {0}, scale[3] = {0};
	width = height = bits = tiled = 0;
	if (n > 30 && d[0] == 'B' && d[1] == 'M')
	{
		width = (int)U32(&d[18], false); height = std::abs((int)U32(&d[22], false)); bits = (int)U16(&d[28], false);
	}
	else if (n > 26 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
	{
		static const int ch[] = {1, 0, 3, 1, 2, 0, 4};
		width = (int)U32(&d[16], true); height = (int)U32(&d[20], true);
		bits = d[24] * (d[25] <= 6 ? ch[d[25]] : 1);
	}
	else if (n > 8 && ((d[0] == 'I' && d[1] == 'I') || (d[0] == 'M' && d[1] == 'M')))
	{
		bool be = d[0] == 'M';
		size_t ifd = U32(&d[4], be);
		int bps = 0;
		if (ifd + 2 <= n)
		{
			unsigned cnt = U16(&d[ifd], be);
			for (unsigned i = 0; i < cnt && ifd + 2 + i * 12 + 12 <= n; i++)
			{
				const unsigned char* e = &d[ifd + 2 + i * 12];
				unsigned tag = U16(e, be), type = U16(e + 2, be), count = U32(e + 4, be);
				unsigned v = type == 3 ? U16(e + 8, be) : U32(e + 8, be);
				size_t off = U32(e + 8, be);
				if (tag == 256) width = (int)v;
				else if (tag == 257) height = (int)v;
				else if (tag == 258) bps = (int)(count > 2 && type == 3 && off + 2 <= n ? U16(&d[off], be) : v);
				else if (tag == 277) samples = (int)v;
				else if (tag == 339) sampleFormat = (int)v;
				else if (tag == 322) tiled = 1;
				else if (tag == 33550 && type == 12 && count >= 2 && off + 16 <= n) { scale[0] = F64(&d[off], be); scale[1] = F64(&d[off + 8], be); }
				else if (tag == 33922 && type == 12 && count >= 6 && off + 48 <= n) { for (int k = 0; k < 6; k++) tie[k] = F64(&d[off + 8 * k], be); geo = true; }
			}
		}
		bits = bps * samples;
		if (scale[0] == 0) geo = false;
	}
	else if (n > 4 && d[0] == 0xFF && d[1] == 0xD8)
	{
		for (size_t i = 2; i + 9 < n;)
		{
			if (d[i] != 0xFF) { i++; continue; }
			unsigned m = d[i + 1];
			if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
			{
				height = (int)U16(&d[i + 5], true); width = (int)U16(&d[i + 7], true); bits = 8 * d[i + 9];
				break;
			}
			i += 2 + U16(&d[i + 2], true);
		}
	}
	if (width <= 0 || height <= 0) return false;
	if (samples == 1 && bits == 32) bits = sampleFormat == 3 ? 3200 : 320;
	else if (samples == 1 && bits == 64) bits = sampleFormat == 3 ? 6400 : 64;
	path = p; ltype = LT_RASTER;
	if (!cs) cs = std::make_shared<CoordSys>();
	bounds = Rect();
	// world file: A D B E C F, C/F the centre of the upper left pixel
	std::string ext = FileExt(p);
	std::string wext = ext.size() >= 3 ? std::string(".") + ext[1] + ext.back() + "w" : ".wld";
	std::ifstream w(ReplaceExt(p, wext));
	if (!w) w.open(ReplaceExt(p, ".wld"));
	double a[6];
	if (w && (w >> a[0] >> a[1] >> a[2] >> a[3] >> a[4] >> a[5]))
	{
		for (int c = 0; c <= 1; c++)
			for (int r = 0; r <= 1; r++)
			{
				double px = c * width - 0.5, py = r * height - 0.5;
				bounds.Add(a[0] * px + a[2] * py + a[4], a[1] * px + a[3] * py + a[5]);
			}
	}
	else if (geo)
	{
		double l = tie[3] - tie[0] * scale[0], t = tie[4] + tie[1] * scale[1];
		bounds.Add(l, t);
		bounds.Add(l + width * scale[0], t - height * scale[1]);
	}
	else { bounds.Add(0, 0); bounds.Add(width, height); }
	return true;
}

void RasterLayer::WriteWorld(const std::string& img, const Rect& r) const
{
	std::string ext = FileExt(img);
	std::string wext = ext.size() >= 3 ? std::string(".") + ext[1] + ext.back() + "w" : ".wld";
	std::ofstream w(ReplaceExt(img, wext), std::ios::trunc);
	double sx = (r.r - r.l) / width, sy = (r.t - r.b) / height;
	w << Fmt(sx) << "\n0\n0\n" << Fmt(-sy) << "\n" << Fmt(r.l + sx / 2) << "\n" << Fmt(r.t - sy / 2) << "\n";
}

std::shared_ptr<Layer> OpenLayer(const std::string& rawPath)
{
	std::string path = PathIn(rawPath.c_str());
	if (FileExt(path) == ".emd")
	{
		auto vl = std::make_shared<VectorLayer>();
		if (vl->Open(path)) return vl;
		return nullptr;
	}
	auto rl = std::make_shared<RasterLayer>();
	if (rl->Open(path)) return rl;
	return nullptr;
}

// ---- Queries
std::shared_ptr<Cursor> RunQuery(const std::shared_ptr<VectorLayer>& vl, const QueryDef& q)
{
	if (!vl || !vl->db) return nullptr;
	std::string sql = "SELECT EM_ID FROM EM_Features WHERE 1";
	Rect r = q.bounds;
	if (q.qtype == QT_DISTANCE)
	{
		if (!q.geom) return nullptr;
		r = q.geom->Bounds();
		r.l -= q.distance; r.r += q.distance; r.b -= q.distance; r.t += q.distance;
	}
	bool byRect = q.qtype == QT_BOUNDS || q.qtype == QT_DISTANCE;
	if (byRect) sql += " AND EM_MINX <= ?1 AND EM_MAXX >= ?2 AND EM_MINY <= ?3 AND EM_MAXY >= ?4";
	if (!q.filter.empty()) sql += " AND (" + q.filter + ")";
	sql += q.sort.empty() ? " ORDER BY EM_ID" : " ORDER BY " + q.sort;
	Stmt s(vl->db, sql);
	if (!s.st) return nullptr;
	if (byRect)
	{
		double lo = std::min(r.l, r.r), hi = std::max(r.l, r.r), bo = std::min(r.b, r.t), to = std::max(r.b, r.t);
		sqlite3_bind_double(s.st, 1, hi); sqlite3_bind_double(s.st, 2, lo);
		sqlite3_bind_double(s.st, 3, to); sqlite3_bind_double(s.st, 4, bo);
	}
	std::set<int> want(q.ids.begin(), q.ids.end());
	auto c = std::make_shared<Cursor>();
	c->layer = vl;
	int rc;
	while ((rc = sqlite3_step(s.st)) == SQLITE_ROW)
	{
		int id = sqlite3_column_int(s.st, 0);
		if (q.qtype == QT_IDS && !want.count(id)) continue;
		if (q.qtype == QT_DISTANCE)
		{
			auto g = vl->LoadGeom(id);
			if (!g || !GeomHitsGeom(*g, *q.geom, q.distance)) continue;
		}
		c->ids.push_back(id);
	}
	if (rc != SQLITE_DONE) return nullptr;	// a filter that SQLite cannot evaluate
	return c;
}

extern "C" {

// ---- Layer
EXPORT void EM_L_Close(void* h) { LOCK; if (auto l = P<Layer>(h)) l->Close(); }
EXPORT void EM_L_ComputeBounds(void* h) { LOCK; if (auto l = P<Layer>(h)) l->ComputeBounds(); }
EXPORT void EM_L_GetBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto y = P<Layer>(h);
	Rect rc = y ? y->bounds : Rect();
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT void* EM_L_GetCoordSys(void* h) { LOCK; auto l = P<Layer>(h); return l && l->cs ? HOwned(l->cs->Clone()) : nullptr; }
EXPORT void EM_L_SetCoordSys(void* h, void* hCS)
{
	LOCK;
	auto l = P<Layer>(h);
	auto c = P<CoordSys>(hCS);
	if (l) l->cs = c ? c->Clone() : nullptr;
}
EXPORT void EM_L_GetName(void* h, char* s) { LOCK; auto l = P<Layer>(h); Out(s, l ? l->Name() : ""); }
EXPORT void EM_L_GetPath(void* h, char* s) { LOCK; auto l = P<Layer>(h); Out(s, l ? l->path : ""); }
EXPORT void EM_L_GetProviderName(void* h, char* s)
{
	LOCK;
	auto l = P<Layer>(h);
	Out(s, !l ? "" : l->ltype == LT_VECTOR ? "SQLite" : FileExt(l->path).size() > 1 ? FileExt(l->path).substr(1) : "");
}
EXPORT int EM_L_GetType(void* h) { LOCK; auto l = P<Layer>(h); return l ? l->ltype : 0; }
EXPORT void EM_L_GetVisibleScaleMax(void* h, double* d) { LOCK; auto l = P<Layer>(h); *d = l ? l->scaleMax : 0; }
EXPORT void EM_L_GetVisibleScaleMin(void* h, double* d) { LOCK; auto l = P<Layer>(h); *d = l ? l->scaleMin : 0; }
EXPORT void EM_L_SetVisibleScaleMax(void* h, double* d) { LOCK; if (auto l = P<Layer>(h)) l->scaleMax = *d; }
EXPORT void EM_L_SetVisibleScaleMin(void* h, double* d) { LOCK; if (auto l = P<Layer>(h)) l->scaleMin = *d; }
EXPORT BOOL EM_L_IsVisible(void* h) { LOCK; auto l = P<Layer>(h); return l ? l->visible : 0; }
EXPORT void EM_L_SetVisible(void* h, BOOL b) { LOCK; if (auto l = P<Layer>(h)) l->visible = b ? 1 : 0; }
EXPORT BOOL EM_L_Open(void* h, const char* strPath)
{
	LOCK;
	if (auto v = P<VectorLayer>(h)) return v->Open(PathIn(strPath));
	if (auto r = P<RasterLayer>(h)) return r->Open(PathIn(strPath));
	return 0;
}
EXPORT BOOL EM_L_Save(void* h) { LOCK; auto l = P<Layer>(h); return l ? l->Save() : 0; }
// Copies the layer's files: .emd (through SQLite's backup) and .emg, or the image and its world file
EXPORT BOOL EM_L_CopyTo(void* h, const char* strPath)
{
	LOCK;
	std::string to = PathIn(strPath);
	if (auto v = P<VectorLayer>(h))
	{
		if (!v->db) return 0;
		remove(to.c_str());
		sqlite3* dst = nullptr;
		if (sqlite3_open(to.c_str(), &dst) != SQLITE_OK) { sqlite3_close(dst); return 0; }
		sqlite3_backup* b = sqlite3_backup_init(dst, "main", v->db, "main");
		bool ok = b && sqlite3_backup_step(b, -1) == SQLITE_DONE;
		sqlite3_backup_finish(b);
		sqlite3_close(dst);
		std::ofstream f(ReplaceExt(to, ".emg"), std::ios::trunc);
		f << "GeometryType=" << v->gtype << "\nStyle=" << v->style.ToText() << "\n" << CoordSysHeader(v->cs.get());
		return ok && f;
	}
	if (auto r = P<RasterLayer>(h))
	{
		if (!CopyFile(r->path, to)) return 0;
		r->WriteWorld(to, r->bounds);
		return 1;
	}
	return 0;
}

// ---- Vector layer
EXPORT BOOL EM_VL_AddField(void* h, const char* strName, int nType, BOOL bRequired, const char* strDefault, const char* strForeign,
	const char* strDesc, const char* strSel)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	std::string name = In(strName);
	if (!v || !v->db || name.empty() || v->FieldIndex(name) >= 0) return 0;
	for (const char* col : {"em_id", "em_gtype", "em_minx", "em_miny", "em_maxx", "em_maxy", "em_geom", "em_style"})
		if (Lower(name) == col) return 0;	// the store's own columns
	if (!Exec(v->db, "ALTER TABLE EM_Features ADD COLUMN " + Quote(name) + " " + SqlType(nType))) return 0;
	FieldDef f;
	f.name = name; f.type = nType; f.required = bRequired ? 1 : 0;
	f.def = In(strDefault); f.foreign = In(strForeign); f.desc = In(strDesc); f.sel = In(strSel);
	Stmt s(v->db, "INSERT INTO EM_Fields VALUES(?,?,?,?,?,?,?,?)");
	sqlite3_bind_int(s.st, 1, (int)v->fields.size());
	sqlite3_bind_text(s.st, 2, f.name.c_str(), -1, SQLITE_TRANSIENT);
	sqlite3_bind_int(s.st, 3, f.type);
	sqlite3_bind_int(s.st, 4, f.required);
	sqlite3_bind_text(s.st, 5, f.def.c_str(), -1, SQLITE_TRANSIENT);
	sqlite3_bind_text(s.st, 6, f.foreign.c_str(), -1, SQLITE_TRANSIENT);
	sqlite3_bind_text(s.st, 7, f.desc.c_str(), -1, SQLITE_TRANSIENT);
	sqlite3_bind_text(s.st, 8, f.sel.c_str(), -1, SQLITE_TRANSIENT);
	if (!s.Run()) return 0;
	v->fields.push_back(f);
	return 1;
}
EXPORT int EM_VL_GetFieldCount(void* h) { LOCK; auto v = P<VectorLayer>(h); return v ? (int)v->fields.size() : 0; }
EXPORT int EM_VL_GetFieldIndexbyName(void* h, const char* s) { LOCK; auto v = P<VectorLayer>(h); return v ? v->FieldIndex(In(s)) : -1; }
static void FieldInfoOut(const std::vector<FieldDef>& fs, int i, BOOL* req, int* type, char* name, char* def, char* foreign, char* desc, char* sel)
{
	FieldDef f;
	if (i >= 0 && i < (int)fs.size()) f = fs[i];
	else f.type = 0;
	*req = f.required; *type = f.type;
	Out(name, f.name); Out(def, f.def); Out(foreign, f.foreign); Out(desc, f.desc); Out(sel, f.sel);
}
EXPORT void EM_VL_GetFieldInfoAt(void* h, int i, BOOL* req, int* type, char* name, char* def, char* foreign, char* desc, char* sel)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	FieldInfoOut(v ? v->fields : std::vector<FieldDef>(), i, req, type, name, def, foreign, desc, sel);
}
EXPORT int EM_VL_GetGeometryType(void* h) { LOCK; auto v = P<VectorLayer>(h); return v ? v->gtype : 0; }
EXPORT void* EM_VL_Query(void* h, void* hQueryDef)
{
	LOCK;
	auto v = SP<VectorLayer>(h);
	auto q = P<QueryDef>(hQueryDef);
	if (!v || !q) return nullptr;
	return HOwned(RunQuery(v, *q));
}
EXPORT BOOL EM_VL_BeginTrans(void* h) { LOCK; auto v = P<VectorLayer>(h); return v && Exec(v->db, "BEGIN"); }
EXPORT BOOL EM_VL_Commit(void* h) { LOCK; auto v = P<VectorLayer>(h); return v && Exec(v->db, "COMMIT"); }
EXPORT BOOL EM_VL_RebuildIndex(void* h)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	if (!v || !Exec(v->db, "CREATE INDEX IF NOT EXISTS EM_BoundsIndex ON EM_Features(EM_MINX, EM_MAXX, EM_MINY, EM_MAXY); REINDEX EM_BoundsIndex"))
		return 0;
	v->ComputeBounds();
	return 1;
}
EXPORT BOOL EM_VL_CalculateExtremum(void* h, const char* strField, double* dMin, double* dMax)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	*dMin = *dMax = 0;
	if (!v || v->FieldIndex(In(strField)) < 0) return 0;
	std::string q = Quote(v->fields[v->FieldIndex(In(strField))].name);
	Stmt s(v->db, "SELECT MIN(CAST(" + q + " AS REAL)), MAX(CAST(" + q + " AS REAL)) FROM EM_Features WHERE " + q + " IS NOT NULL");
	if (!s.Step() || sqlite3_column_type(s.st, 0) == SQLITE_NULL) return 0;
	*dMin = sqlite3_column_double(s.st, 0); *dMax = sqlite3_column_double(s.st, 1);
	return 1;
}
EXPORT int EM_VL_CalculateUniqueValues(void* h, const char* strField)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	if (!v) return 0;
	v->uniques.clear();
	int i = v->FieldIndex(In(strField));
	if (i < 0) return 0;
	std::string q = Quote(v->fields[i].name);
	Stmt s(v->db, "SELECT DISTINCT " + q + " FROM EM_Features WHERE " + q + " IS NOT NULL ORDER BY " + q);
	while (s.Step()) v->uniques.push_back(Col(s.st, 0));
	return (int)v->uniques.size();
}
EXPORT void EM_VL_GetUniqueValueAt(void* h, int i, char* s)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	Out(s, v && i >= 0 && i < (int)v->uniques.size() ? v->uniques[i] : "");
}
EXPORT BOOL EM_VL_AddTheme(void* h, void* hTheme)
{
	LOCK;
	auto v = SP<VectorLayer>(h);
	auto t = SP<Theme>(hTheme);
	if (!v || !t) return 0;
	t->layer = v;
	v->themes.push_back(t);
	return 1;
}
EXPORT int EM_VL_GetThemeCount(void* h) { LOCK; auto v = P<VectorLayer>(h); return v ? (int)v->themes.size() : 0; }
EXPORT void* EM_VL_GetThemeAt(void* h, int i)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	return v && i >= 0 && i < (int)v->themes.size() ? HOwned(v->themes[i]) : nullptr;
}
EXPORT BOOL EM_VL_RemoveThemeAt(void* h, int i)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	if (!v || i < 0 || i >= (int)v->themes.size()) return 0;
	v->themes[i]->layer.reset();
	v->themes.erase(v->themes.begin() + i);
	return 1;
}
EXPORT void EM_VL_RemoveAllTheme(void* h)
{
	LOCK;
	auto v = P<VectorLayer>(h);
	if (!v) return;
	for (auto& t : v->themes) t->layer.reset();
	v->themes.clear();
}

// ---- Raster layer
static int Tiers(const RasterLayer& r)
{
	int t = 1;
	for (int m = std::max(r.width, r.height); r.pyramid && m > 256; m = (m + 1) / 2) t++;
	return t;
}
EXPORT BOOL EM_RL_BuildPyramid(void* h) { LOCK; auto r = P<RasterLayer>(h); if (!r) return 0; r->pyramid = 1; return 1; }
EXPORT BOOL EM_RL_RemovePyramids(void* h) { LOCK; auto r = P<RasterLayer>(h); if (!r) return 0; r->pyramid = 0; return 1; }
EXPORT BOOL EM_RL_IsBuildPyramid(void* h) { LOCK; auto r = P<RasterLayer>(h); return r ? r->pyramid : 0; }
EXPORT int EM_RL_GetBlockHeight(void* h) { LOCK; auto r = P<RasterLayer>(h); return r ? std::min(256, r->height) : 0; }
EXPORT int EM_RL_GetBlockWidth(void* h) { LOCK; auto r = P<RasterLayer>(h); return r ? std::min(256, r->width) : 0; }
EXPORT int EM_RL_GetHeight(void* h) { LOCK; auto r = P<RasterLayer>(h); return r ? r->height : 0; }
EXPORT int EM_RL_GetWidth(void* h) { LOCK; auto r = P<RasterLayer>(h); return r ? r->width : 0; }
EXPORT int EM_RL_GetPixelFormat(void* h) { LOCK; auto r = P<RasterLayer>(h); return r ? r->bits : 0; }
EXPORT int EM_RL_GetTierCount(void* h) { LOCK; auto r = P<RasterLayer>(h); return r ? Tiers(*r) : 0; }
EXPORT BOOL EM_RL_IsScanline(void* h) { LOCK; auto r = P<RasterLayer>(h); return r ? !r->tiled : 0; }

// ---- QueryDef
EXPORT void* EM_QD_CreateInstance() { LOCK; return HOwned(std::make_shared<QueryDef>()); }
EXPORT void EM_QD_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void EM_QD_GetBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto q = P<QueryDef>(h);
	Rect rc = q ? q->bounds : Rect();
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT void EM_QD_SetBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	if (auto q = P<QueryDef>(h)) { q->bounds = Rect(); q->bounds.l = *l; q->bounds.t = *t; q->bounds.r = *r; q->bounds.b = *b; q->bounds.empty = false; }
}
EXPORT void EM_QD_GetFilter(void* h, char* s) { LOCK; auto q = P<QueryDef>(h); Out(s, q ? q->filter : ""); }
EXPORT void EM_QD_SetFilter(void* h, const char* s) { LOCK; if (auto q = P<QueryDef>(h)) q->filter = In(s); }
EXPORT void EM_QD_GetGroup(void* h, char* s) { LOCK; auto q = P<QueryDef>(h); Out(s, q ? q->group : ""); }
EXPORT void EM_QD_SetGroup(void* h, const char* s) { LOCK; if (auto q = P<QueryDef>(h)) q->group = In(s); }
EXPORT void EM_QD_GetSort(void* h, char* s) { LOCK; auto q = P<QueryDef>(h); Out(s, q ? q->sort : ""); }
EXPORT void EM_QD_SetSort(void* h, const char* s) { LOCK; if (auto q = P<QueryDef>(h)) q->sort = In(s); }
EXPORT int EM_QD_GetIDCount(void* h) { LOCK; auto q = P<QueryDef>(h); return q ? (int)q->ids.size() : 0; }
EXPORT void EM_QD_GetIDs(void* h, int* p) { LOCK; if (auto q = P<QueryDef>(h)) for (size_t i = 0; i < q->ids.size(); i++) p[i] = q->ids[i]; }
EXPORT void EM_QD_SetIDs(void* h, int* p, int n) { LOCK; if (auto q = P<QueryDef>(h)) q->ids.assign(p, p + std::max(0, n)); }
EXPORT int EM_QD_GetType(void* h) { LOCK; auto q = P<QueryDef>(h); return q ? q->qtype : 0; }
EXPORT void EM_QD_SetType(void* h, int t) { LOCK; if (auto q = P<QueryDef>(h)) q->qtype = t; }
EXPORT BOOL EM_QD_IsAllFields(void* h) { LOCK; auto q = P<QueryDef>(h); return q ? q->allFields : 0; }
EXPORT void EM_QD_SetAllFields(void* h, BOOL b) { LOCK; if (auto q = P<QueryDef>(h)) q->allFields = b ? 1 : 0; }
EXPORT BOOL EM_QD_IsHasGeometry(void* h) { LOCK; auto q = P<QueryDef>(h); return q ? q->hasGeometry : 0; }
EXPORT void EM_QD_SetHasGeometry(void* h, BOOL b) { LOCK; if (auto q = P<QueryDef>(h)) q->hasGeometry = b ? 1 : 0; }
EXPORT void EM_QD_SetGeometry(void* h, void* hGeom)
{
	LOCK;
	auto q = P<QueryDef>(h);
	auto g = P<Geom>(hGeom);
	if (q) q->geom = g ? g->Clone() : nullptr;
}
EXPORT void* EM_QD_GetGeometry(void* h) { LOCK; auto q = P<QueryDef>(h); return q && q->geom ? HOwned(q->geom->Clone()) : nullptr; }
EXPORT void EM_QD_SetDistance(void* h, double* d) { LOCK; if (auto q = P<QueryDef>(h)) q->distance = *d; }
EXPORT void EM_QD_GetDistance(void* h, double* d) { LOCK; auto q = P<QueryDef>(h); *d = q ? q->distance : 0; }

// ---- DataCursor: the ids a query found, and a position among them
EXPORT void EM_C_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void EM_C_Close(void* h) { LOCK; if (auto c = P<Cursor>(h)) { c->ids.clear(); c->deleted.clear(); c->pos = 0; c->layer.reset(); } }
EXPORT int EM_C_GetRecordCount(void* h) { LOCK; auto c = P<Cursor>(h); return c ? (int)(c->ids.size() - c->deleted.size()) : 0; }
EXPORT BOOL EM_C_IsEmpty(void* h) { LOCK; auto c = P<Cursor>(h); return !c || c->ids.size() == c->deleted.size(); }
EXPORT BOOL EM_C_IsBOF(void* h) { LOCK; auto c = P<Cursor>(h); return !c || c->ids.empty() || c->pos < 0; }
EXPORT BOOL EM_C_IsEOF(void* h) { LOCK; auto c = P<Cursor>(h); return !c || c->pos >= (int)c->ids.size(); }
EXPORT BOOL EM_C_MoveFirst(void* h) { LOCK; auto c = P<Cursor>(h); if (!c) return 0; c->pos = 0; return c->Valid(); }
EXPORT BOOL EM_C_MoveLast(void* h) { LOCK; auto c = P<Cursor>(h); if (!c) return 0; c->pos = (int)c->ids.size() - 1; return c->Valid(); }
EXPORT BOOL EM_C_MoveNext(void* h)
{
	LOCK;
	auto c = P<Cursor>(h);
	if (!c || c->pos >= (int)c->ids.size()) return 0;
	c->pos++;
	return c->Valid();
}
EXPORT BOOL EM_C_MovePrev(void* h)
{
	LOCK;
	auto c = P<Cursor>(h);
	if (!c || c->pos < 0) return 0;
	c->pos--;
	return c->Valid();
}
EXPORT BOOL EM_C_SeekID(void* h, int id)
{
	LOCK;
	auto c = P<Cursor>(h);
	if (!c) return 0;
	for (size_t i = 0; i < c->ids.size(); i++) if (c->ids[i] == id) { c->pos = (int)i; return 1; }
	return 0;
}
EXPORT int EM_C_GetID(void* h) { LOCK; auto c = P<Cursor>(h); return c && c->Valid() ? c->ids[c->pos] : -1; }
EXPORT void* EM_C_GetLayer(void* h) { LOCK; auto c = P<Cursor>(h); return c && c->layer ? HStable(c->layer.get()) : nullptr; }
EXPORT int EM_C_GetFieldCount(void* h) { LOCK; auto c = P<Cursor>(h); return c && c->layer ? (int)c->layer->fields.size() : 0; }
EXPORT int EM_C_GetFieldIndexbyName(void* h, const char* s) { LOCK; auto c = P<Cursor>(h); return c && c->layer ? c->layer->FieldIndex(In(s)) : -1; }
EXPORT void EM_C_GetFieldInfoAt(void* h, int i, BOOL* req, int* type, char* name, char* def, char* foreign, char* desc, char* sel)
{
	LOCK;
	auto c = P<Cursor>(h);
	FieldInfoOut(c && c->layer ? c->layer->fields : std::vector<FieldDef>(), i, req, type, name, def, foreign, desc, sel);
}
EXPORT void* EM_C_GetFeature(void* h)
{
	LOCK;
	auto c = P<Cursor>(h);
	if (!c || !c->Valid()) return nullptr;
	return HOwned(c->layer->Load(c->ids[c->pos]));
}
EXPORT BOOL EM_C_SetFeature(void* h, void* hFeature)
{
	LOCK;
	auto c = P<Cursor>(h);
	auto f = P<Feature>(hFeature);
	if (!c || !f || !c->Valid()) return 0;
	Feature row = *f;
	row.id = c->ids[c->pos];
	return c->layer->Update(row);
}
EXPORT int EM_C_AddFeature(void* h, void* hFeature)
{
	LOCK;
	auto c = P<Cursor>(h);
	auto f = P<Feature>(hFeature);
	if (!c || !f || !c->layer) return -1;
	int id = c->layer->Insert(*f);
	if (id >= 0) { f->id = id; c->ids.push_back(id); }
	return id;
}
EXPORT BOOL EM_C_DeleteFeature(void* h)
{
	LOCK;
	auto c = P<Cursor>(h);
	if (!c || !c->Valid() || !c->layer->Delete(c->ids[c->pos])) return 0;
	c->deleted.push_back(c->ids[c->pos]);
	return 1;
}
EXPORT BOOL EM_C_DeleteAllFeature(void* h)
{
	LOCK;
	auto c = P<Cursor>(h);
	if (!c || !c->layer) return 0;
	for (int id : c->ids) c->layer->Delete(id);
	c->ids.clear();
	c->deleted.clear();
	c->pos = 0;
	return 1;
}

// ---- Feature
EXPORT void* EM_F_CreateInstance() { LOCK; return HOwned(std::make_shared<Feature>()); }
EXPORT void EM_F_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void EM_F_PrepareField(void* h, void* hCursor)
{
	LOCK;
	auto f = P<Feature>(h);
	auto c = P<Cursor>(hCursor);
	if (!f || !c || !c->layer) return;
	auto n = c->layer->NewFeature();
	f->fields = n->fields; f->values = n->values; f->isNull = n->isNull;
}
// The feature's own geometry: changes through the returned handle are the feature's
EXPORT void* EM_F_GetGeometry(void* h) { LOCK; auto f = P<Feature>(h); return f && f->geom ? HOwned(f->geom) : nullptr; }
EXPORT BOOL EM_F_SetGeometry(void* h, void* hGeom)
{
	LOCK;
	auto f = P<Feature>(h);
	auto g = P<Geom>(hGeom);
	if (!f || !g) return 0;
	f->geom = g->Clone();
	return 1;
}
EXPORT int EM_F_GetFieldCount(void* h) { LOCK; auto f = P<Feature>(h); return f ? (int)f->fields.size() : 0; }
EXPORT int EM_F_GetFieldIndex(void* h, const char* s) { LOCK; auto f = P<Feature>(h); return f ? f->FieldIndex(In(s)) : -1; }
EXPORT void EM_F_GetFieldNameAt(void* h, int i, char* s)
{
	LOCK;
	auto f = P<Feature>(h);
	Out(s, f && i >= 0 && i < (int)f->fields.size() ? f->fields[i].name : "");
}
EXPORT int EM_F_GetFieldTypeAt(void* h, int i)
{
	LOCK;
	auto f = P<Feature>(h);
	return f && i >= 0 && i < (int)f->fields.size() ? f->fields[i].type : 0;
}
EXPORT void EM_F_GetFieldStringValueAt(void* h, int i, char* s)
{
	LOCK;
	auto f = P<Feature>(h);
	Out(s, f && i >= 0 && i < (int)f->values.size() ? f->values[i] : "");
}
EXPORT BOOL EM_F_SetFieldStringValueAt(void* h, int i, const char* s)
{
	LOCK;
	auto f = P<Feature>(h);
	if (!f || i < 0 || i >= (int)f->values.size()) return 0;
	f->values[i] = In(s);
	f->isNull[i] = 0;
	return 1;
}

// ---- Themes
static std::shared_ptr<Theme> NewTheme(int t) { auto th = std::make_shared<Theme>(); th->ttype = t; return th; }
EXPORT void* EM_T_GetLayer(void* h) { LOCK; auto t = P<Theme>(h); auto l = t ? t->layer.lock() : nullptr; return l ? HStable(l.get()) : nullptr; }
EXPORT int EM_T_GetType(void* h) { LOCK; auto t = P<Theme>(h); return t ? t->ttype : 0; }
// A theme is valid when its field exists in the layer it belongs to
EXPORT BOOL EM_T_IsValid(void* h)
{
	LOCK;
	auto t = P<Theme>(h);
	if (!t || t->field.empty()) return 0;
	auto l = std::dynamic_pointer_cast<VectorLayer>(t->layer.lock());
	return !l || l->FieldIndex(t->field) >= 0;
}

EXPORT void* EM_TU_CreateInstance() { LOCK; return HOwned(NewTheme(TT_UNIQUE)); }
EXPORT void EM_TU_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void EM_TU_GetFieldName(void* h, char* s) { LOCK; auto t = P<Theme>(h); Out(s, t ? t->field : ""); }
EXPORT void EM_TU_SetFieldName(void* h, const char* s) { LOCK; if (auto t = P<Theme>(h)) t->field = In(s); }
EXPORT int EM_TU_GetStyleCount(void* h) { LOCK; auto t = P<Theme>(h); return t ? (int)t->styles.size() : 0; }
EXPORT void EM_TU_RemoveAllStyle(void* h) { LOCK; if (auto t = P<Theme>(h)) { t->styles.clear(); t->keys.clear(); } }
EXPORT void EM_TU_AddStyle(void* h, const char* strValue, int nMarkerStyle, double* dMarkerAngle, int nMarkerSize, int nLineStyle,
	int clrLine, int nLineWidth, int nFillStyle, int clrFillBack, int clrFillFore)
{
	LOCK;
	auto t = P<Theme>(h);
	if (!t) return;
	Style s;
	s.nMarkerStyle = nMarkerStyle; s.dMarkerAngle = *dMarkerAngle; s.nMarkerSize = nMarkerSize; s.nLineStyle = nLineStyle;
	s.clrLine = clrLine; s.nLineWidth = nLineWidth; s.nFillStyle = nFillStyle; s.clrFillBack = clrFillBack; s.clrFillFore = clrFillFore;
	t->keys.push_back(In(strValue));
	t->styles.push_back(s);
}
static void StyleOut(const Style& s, int* nMarkerStyle, double* dMarkerAngle, int* nMarkerSize, int* nLineStyle, int* clrLine,
	int* nLineWidth, int* nFillStyle, int* clrFillBack, int* clrFillFore)
{
	*nMarkerStyle = s.nMarkerStyle; *dMarkerAngle = s.dMarkerAngle; *nMarkerSize = s.nMarkerSize; *nLineStyle = s.nLineStyle;
	*clrLine = s.clrLine; *nLineWidth = s.nLineWidth; *nFillStyle = s.nFillStyle; *clrFillBack = s.clrFillBack; *clrFillFore = s.clrFillFore;
}
EXPORT void EM_TU_GetStyleAt(void* h, int i, char* strValue, int* nMarkerStyle, double* dMarkerAngle, int* nMarkerSize, int* nLineStyle,
	int* clrLine, int* nLineWidth, int* nFillStyle, int* clrFillBack, int* clrFillFore)
{
	LOCK;
	auto t = P<Theme>(h);
	bool ok = t && i >= 0 && i < (int)t->styles.size();
	Out(strValue, ok ? t->keys[i] : "");
	StyleOut(ok ? t->styles[i] : Style(), nMarkerStyle, dMarkerAngle, nMarkerSize, nLineStyle, clrLine, nLineWidth, nFillStyle, clrFillBack, clrFillFore);
}

EXPORT void* EM_TR_CreateInstance() { LOCK; return HOwned(NewTheme(TT_RANGE)); }
EXPORT void EM_TR_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void EM_TR_GetFieldName(void* h, char* s) { LOCK; auto t = P<Theme>(h); Out(s, t ? t->field : ""); }
EXPORT void EM_TR_SetFieldName(void* h, const char* s) { LOCK; if (auto t = P<Theme>(h)) t->field = In(s); }
EXPORT void EM_TR_AddStyle(void* h, int nMarkerStyle, double* dMarkerAngle, int nMarkerSize, int nLineStyle, int clrLine,
	int nLineWidth, int nFillStyle, int clrFillBack, int clrFillFore)
{
	LOCK;
	auto t = P<Theme>(h);
	if (!t) return;
	Style s;
	s.nMarkerStyle = nMarkerStyle; s.dMarkerAngle = *dMarkerAngle; s.nMarkerSize = nMarkerSize; s.nLineStyle = nLineStyle;
	s.clrLine = clrLine; s.nLineWidth = nLineWidth; s.nFillStyle = nFillStyle; s.clrFillBack = clrFillBack; s.clrFillFore = clrFillFore;
	t->styles.push_back(s);
}
EXPORT void EM_TR_GetStyleAt(void* h, int i, int* nMarkerStyle, double* dMarkerAngle, int* nMarkerSize, int* nLineStyle, int* clrLine,
	int* nLineWidth, int* nFillStyle, int* clrFillBack, int* clrFillFore)
{
	LOCK;
	auto t = P<Theme>(h);
	bool ok = t && i >= 0 && i < (int)t->styles.size();
	StyleOut(ok ? t->styles[i] : Style(), nMarkerStyle, dMarkerAngle, nMarkerSize, nLineStyle, clrLine, nLineWidth, nFillStyle, clrFillBack, clrFillFore);
}
EXPORT int EM_TR_GetStyleCount(void* h) { LOCK; auto t = P<Theme>(h); return t ? (int)t->styles.size() : 0; }
EXPORT void EM_TR_RemoveAllStyle(void* h) { LOCK; if (auto t = P<Theme>(h)) t->styles.clear(); }
EXPORT void EM_TR_AddValue(void* h, double* d) { LOCK; if (auto t = P<Theme>(h)) t->values.push_back(*d); }
EXPORT void EM_TR_GetValueAt(void* h, int i, double* d) { LOCK; auto t = P<Theme>(h); *d = t && i >= 0 && i < (int)t->values.size() ? t->values[i] : 0; }
EXPORT int EM_TR_GetValueCount(void* h) { LOCK; auto t = P<Theme>(h); return t ? (int)t->values.size() : 0; }
EXPORT void EM_TR_RemoveAllValue(void* h) { LOCK; if (auto t = P<Theme>(h)) t->values.clear(); }

EXPORT void* EM_TLB_CreateInstance() { LOCK; return HOwned(NewTheme(TT_LABEL)); }
EXPORT void EM_TLB_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void EM_TLB_GetFieldName(void* h, char* s) { LOCK; auto t = P<Theme>(h); Out(s, t ? t->field : ""); }
EXPORT void EM_TLB_SetFieldName(void* h, const char* s) { LOCK; if (auto t = P<Theme>(h)) t->field = In(s); }
EXPORT BOOL EM_TLB_IsFlowLabel(void* h) { LOCK; auto t = P<Theme>(h); return t ? t->flow : 0; }
EXPORT void EM_TLB_SetFlowLabel(void* h, BOOL b) { LOCK; if (auto t = P<Theme>(h)) t->flow = b ? 1 : 0; }
EXPORT void EM_TLB_GetStyle(void* h, int* clrFore, int* clrBack, double* dAngle, double* dItalicAngle, double* dWidth, double* dHeight,
	int* nWeight, int* nStyle, int* nAlign, BOOL* bBold, BOOL* bUnderline, BOOL* bItalic, BOOL* bStrikeOut, BOOL* bBackOpaque,
	BOOL* bHalo, BOOL* bShadow, char* strFaceName)
{
	LOCK;
	auto t = P<Theme>(h);
	TextStyleN s = t ? t->text : TextStyleN();
	*clrFore = s.clrFore; *clrBack = s.clrBack; *dAngle = s.dAngle; *dItalicAngle = s.dItalicAngle; *dWidth = s.dWidth;
	*dHeight = s.dHeight; *nWeight = s.nWeight; *nStyle = s.nStyle; *nAlign = s.nAlign; *bBold = s.bBold; *bUnderline = s.bUnderline;
	*bItalic = s.bItalic; *bStrikeOut = s.bStrikeOut; *bBackOpaque = s.bBackOpaque; *bHalo = s.bHalo; *bShadow = s.bShadow;
	Out(strFaceName, s.face);
}
EXPORT void EM_TLB_SetStyle(void* h, int clrFore, int clrBack, double* dAngle, double* dItalicAngle, double* dWidth, double* dHeight,
	int nWeight, int nStyle, int nAlign, BOOL bBold, BOOL bUnderline, BOOL bItalic, BOOL bStrikeOut, BOOL bBackOpaque,
	BOOL bHalo, BOOL bShadow, const char* strFaceName)
{
	LOCK;
	auto t = P<Theme>(h);
	if (!t) return;
	TextStyleN& s = t->text;
	s.clrFore = clrFore; s.clrBack = clrBack; s.dAngle = *dAngle; s.dItalicAngle = *dItalicAngle; s.dWidth = *dWidth;
	s.dHeight = *dHeight; s.nWeight = nWeight; s.nStyle = nStyle; s.nAlign = nAlign; s.bBold = !!bBold; s.bUnderline = !!bUnderline;
	s.bItalic = !!bItalic; s.bStrikeOut = !!bStrikeOut; s.bBackOpaque = !!bBackOpaque; s.bHalo = !!bHalo; s.bShadow = !!bShadow;
	s.face = In(strFaceName);
}

}
