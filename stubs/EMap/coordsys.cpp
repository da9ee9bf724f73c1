// Stand-in for the native GIS engine "EMap.dll" (see EMap.cpp): coordinate systems.
// Systems come from WKT (GEOGCS[...] / PROJCS[...], also as .prj files), from the names and ids of the predefined
// systems (GeoCoordSysID / PrjCoordSysID) and are written back as WKT.
#include "core.h"
#include <fstream>
#include <sstream>

namespace {

// ---- A small WKT tree: NAME["text", number, CHILD[...], ...]
struct WNode
{
	std::string key;
	std::vector<std::string> args;	// quoted strings and numbers, in order
	std::vector<WNode> kids;
	const WNode* Kid(const char* k) const { for (auto& n : kids) if (Lower(n.key) == Lower(k)) return &n; return nullptr; }
	double Num(size_t i) const { return i < args.size() ? atof(args[i].c_str()) : 0; }
	std::string Str(size_t i) const { return i < args.size() ? args[i] : ""; }
};
bool ParseW(const std::string& s, size_t& i, WNode& n)
{
	auto ws = [&] { while (i < s.size() && isspace((unsigned char)s[i])) i++; };
	ws();
	size_t st = i;
	while (i < s.size() && (isalnum((unsigned char)s[i]) || s[i] == '_')) i++;
	n.key = s.substr(st, i - st);
	ws();
	if (n.key.empty() || i >= s.size() || (s[i] != '[' && s[i] != '(')) return false;
	char close = s[i] == '[' ? ']' : ')';
	i++;
	for (;;)
	{
		ws();
		if (i >= s.size()) return false;
		if (s[i] == close) { i++; return true; }
		if (s[i] == ',') { i++; continue; }
		if (s[i] == '"')
		{
			size_t e = s.find('"', i + 1);
			if (e == std::string::npos) return false;
			n.args.push_back(s.substr(i + 1, e - i - 1));
			i = e + 1;
		}
		else if (isdigit((unsigned char)s[i]) || s[i] == '-' || s[i] == '+' || s[i] == '.')
		{
			size_t e = i + 1;
			while (e < s.size() && (isdigit((unsigned char)s[e]) || strchr(".eE+-", s[e]))) e++;
			n.args.push_back(s.substr(i, e - i));
			i = e;
		}
		else
		{
			WNode k;
			if (!ParseW(s, i, k)) return false;
			n.kids.push_back(k);
		}
	}
}

int UnitFromFactor(double f, bool angular)
{
	if (angular) return AU_DEGREE;
	return f > 0 ? (int)std::lround(f * 10000) : AU_METER;
}
double FactorOfUnit(int u) { return u == AU_DEGREE ? 0.0174532925199433 : u / 10000.0; }

const char* s_prjNames[] = {"", "Gauss_Kruger", "Mercator", "Transverse_Mercator"};
const char* s_parNames[] = {"False_Easting", "False_Northing", "Central_Meridian", "Latitude_Of_Origin", "Standard_Parallel_1",
	"Standard_Parallel_2", "Scale_Factor", "Azimuth", "Longitude_Of_1st_Point", "Longitude_Of_2nd_Point"};

void ReadGeog(const WNode& g, CoordSys& cs)
{
	cs.gcs = g.Str(0);
	if (auto d = g.Kid("DATUM"))
	{
		cs.datum = d->Str(0);
		if (auto s = d->Kid("SPHEROID"))
		{
			cs.spheroid = s->Str(0);
			cs.axis = s->Num(1);
			cs.flatten = s->Num(2) != 0 ? 1.0 / s->Num(2) : 0;
		}
	}
	if (auto p = g.Kid("PRIMEM")) { cs.primem = p->Str(0); cs.pm = p->Num(1); }
}

struct GeoDef { int id; const char* name; const char* datum; const char* spheroid; double a, invf; };
const GeoDef s_geo[] = {
	{4326, "GCS_WGS_1984", "D_WGS_1984", "WGS_1984", 6378137, 298.257223563},
	{4214, "GCS_Beijing_1954", "D_Beijing_1954", "Krasovsky_1940", 6378245, 298.3},
	{37312, "GCS_XiAn_1980", "D_Xian_1980", "Xian_1980", 6378140, 298.257},
	{37313, "GCS_China_2000", "D_China_2000", "CGCS2000", 6378137, 298.257222101},
	{3824, "GCS_TWD_97", "D_TWD_1997", "GRS_1980", 6378137, 298.257222101},
};

// Predefined projected systems, by block: name pattern, first id, zone of the first id, geographic id, zone width
// (6 or 3 degrees; 0 = UTM), whether the zone number prefixes the false easting, south.
struct PrjBlock { const char* fmt; int first, last, zone0, geo, width, prefix, south; };
const PrjBlock s_prj[] = {
	{"Beijing_1954_GK_Zone_%d", 21413, 21423, 13, 4214, 6, 1, 0},
	{"Beijing_1954_GK_Zone_%dN", 21473, 21483, 13, 4214, 6, 0, 0},
	{"Xian_1980_GK_Zone_%d", 2327, 2337, 13, 37312, 6, 1, 0},
	{"Xian_1980_GK_Zone_%dN", 2338, 2348, 13, 37312, 6, 0, 0},
	{"WGS_1984_UTM_Zone_%dN", 32601, 32660, 1, 4326, 0, 0, 0},
	{"WGS_1984_UTM_Zone_%dS", 32701, 32760, 1, 4326, 0, 0, 1},
	{"Beijing_1954_3_DEGREE_GK_Zone_%d", 2401, 2421, 25, 4214, 3, 1, 0},
	{"Beijing_1954_3_DEGREE_GK_Zone_%dN", 2422, 2442, 25, 4214, 3, 0, 0},
	{"China_2000_GK_Zone_%d", 21513, 21523, 13, 37313, 6, 1, 0},
	{"China_2000_GK_Zone_%dN", 21573, 21583, 13, 37313, 6, 0, 0},
	{"China_2000_3_DEGREE_GK_Zone_%d", 21625, 21645, 25, 37313, 3, 1, 0},
	{"China_2000_3_DEGREE_GK_Zone_%dN", 21675, 21695, 25, 37313, 3, 0, 0},
	{"Xian_1980_3_DEGREE_GK_Zone_%d", 2349, 2369, 25, 37312, 3, 1, 0},
	{"Xian_1980_3_DEGREE_GK_Zone_%dN", 2370, 2390, 25, 37312, 3, 0, 0},
	{"TWD_97_Zone_%d", 3825, 3826, 119, 3824, -2, 0, 0},	// TM2 zones 119 and 121
};

std::shared_ptr<CoordSys> Geo(const std::string& name)
{
	for (auto& g : s_geo) if (name == g.name) return CSGeoByID(g.id);
	if (name == "User_Defined_Geo")
	{
		// a user-defined system starts from the WGS 84 ellipsoid; the caller sets its own values
		auto cs = CSGeoByID(4326);
		cs->gcs = name; cs->datum = "D_User_Defined"; cs->spheroid = "User_Defined";
		return cs;
	}
	return nullptr;
}
std::shared_ptr<CoordSys> Prj(const std::string& name)
{
	for (auto& b : s_prj)
		for (int id = b.first; id <= b.last; id++)
		{
			char n[96];
			snprintf(n, sizeof n, b.fmt, b.width == -2 ? b.zone0 + 2 * (id - b.first) : b.zone0 + id - b.first);
			if (name == n) return CSPrjByID(id);
		}
	return nullptr;
}

}	// namespace

std::shared_ptr<CoordSys> CSGeoByID(int id)
{
	for (auto& g : s_geo)
		if (g.id == id)
		{
			auto cs = std::make_shared<CoordSys>();
			cs->type = CST_GEO; cs->unit = AU_DEGREE; cs->distUnit = AU_METER;
			cs->gcs = g.name; cs->datum = g.datum; cs->spheroid = g.spheroid;
			cs->axis = g.a; cs->flatten = 1.0 / g.invf;
			return cs;
		}
	return nullptr;
}

std::shared_ptr<CoordSys> CSPrjByID(int id)
{
	for (auto& b : s_prj)
	{
		if (id < b.first || id > b.last) continue;
		int zone = b.width == -2 ? b.zone0 + 2 * (id - b.first) : b.zone0 + id - b.first;
		auto cs = CSGeoByID(b.geo);
		char n[96];
		snprintf(n, sizeof n, b.fmt, zone);
		cs->type = CST_PRJ; cs->unit = cs->distUnit = AU_METER;
		cs->projcs = n;
		double* p = cs->prm;
		if (b.width == 0) { cs->prjType = 3; p[2] = 6 * zone - 183; p[6] = 0.9996; p[0] = 500000; p[1] = b.south ? 10000000 : 0; }
		else if (b.width == -2) { cs->prjType = 3; p[2] = zone; p[6] = 0.9999; p[0] = 250000; }
		else { cs->prjType = 1; p[2] = b.width == 6 ? 6 * zone - 3 : 3 * zone; p[6] = 1; p[0] = (b.prefix ? zone * 1000000.0 : 0) + 500000; }
		return cs;
	}
	return nullptr;
}

double MetersPerUnit(const CoordSys* cs)
{
	if (!cs) return 1;
	if (cs->type == CST_GEO) return (cs->axis > 0 ? cs->axis : 6378137) * M_PI / 180;
	return FactorOfUnit(cs->unit);
}

std::shared_ptr<CoordSys> CSFromWKT(const std::string& wkt)
{
	WNode n;
	size_t i = 0;
	if (!ParseW(wkt, i, n)) return nullptr;
	auto cs = std::make_shared<CoordSys>();
	std::string k = Lower(n.key);
	if (k == "geogcs")
	{
		cs->type = CST_GEO; cs->unit = AU_DEGREE; cs->distUnit = AU_METER;
		ReadGeog(n, *cs);
		return cs;
	}
	if (k != "projcs") return nullptr;
	cs->type = CST_PRJ;
	cs->projcs = n.Str(0);
	if (auto g = n.Kid("GEOGCS")) ReadGeog(*g, *cs);
	if (auto pr = n.Kid("PROJECTION"))
		for (int t = 1; t < 4; t++) if (Lower(pr->Str(0)) == Lower(s_prjNames[t])) cs->prjType = t;
	for (auto& kid : n.kids)
		if (Lower(kid.key) == "parameter")
			for (int t = 0; t < 10; t++) if (Lower(kid.Str(0)) == Lower(s_parNames[t])) cs->prm[t] = kid.Num(1);
	if (auto u = n.Kid("UNIT")) cs->unit = cs->distUnit = UnitFromFactor(u->Num(1), false);
	return cs;
}

std::string CoordSys::ToWKT() const
{
	std::ostringstream o;
	if (type == CST_NONEARTH) return "";
	std::string geog = "GEOGCS[\"" + gcs + "\",DATUM[\"" + datum + "\",SPHEROID[\"" + spheroid + "\"," + Fmt(axis) + "," +
		Fmt(flatten != 0 ? 1.0 / flatten : 0) + "]],PRIMEM[\"" + primem + "\"," + Fmt(pm) + "],UNIT[\"Degree\",0.0174532925199433]]";
	if (type == CST_GEO) return geog;
	o << "PROJCS[\"" << projcs << "\"," << geog << ",PROJECTION[\"" << s_prjNames[prjType >= 0 && prjType < 4 ? prjType : 0] << "\"]";
	for (int t = 0; t < 10; t++) o << ",PARAMETER[\"" << s_parNames[t] << "\"," << Fmt(prm[t]) << "]";
	o << ",UNIT[\"" << (unit == AU_METER ? "Meter" : "Unit") << "\"," << Fmt(FactorOfUnit(unit)) << "]]";
	return o.str();
}

extern "C" {

// ---- CoordSysFactory
EXPORT void* EM_CF_CreateCoordSysFromPrj(const char* strPath)
{
	LOCK;
	std::ifstream f(PathIn(strPath));
	if (!f) return nullptr;
	std::stringstream ss;
	ss << f.rdbuf();
	return HOwned(CSFromWKT(ss.str()));
}
EXPORT BOOL EM_CF_CoordSysToPrj(void* hCoordSys, const char* strPath)
{
	LOCK;
	auto cs = P<CoordSys>(hCoordSys);
	if (!cs || cs->type == CST_NONEARTH) return 0;
	std::ofstream f(PathIn(strPath), std::ios::trunc);
	f << cs->ToWKT();
	return f ? 1 : 0;
}
// Either OpenGIS text or the name of a predefined system
EXPORT void* EM_CF_CreateGeoCoordSys(const char* strGEOGCS)
{
	LOCK;
	std::string s = In(strGEOGCS);
	auto cs = s.find('[') != std::string::npos ? CSFromWKT(s) : Geo(s);
	return cs && cs->type == CST_GEO ? HOwned(cs) : nullptr;
}
EXPORT void* EM_CF_CreateGeoCoordSysByID(int id) { LOCK; return HOwned(CSGeoByID(id)); }
EXPORT void* EM_CF_CreatePrjCoordSys(const char* strPROJCS)
{
	LOCK;
	std::string s = In(strPROJCS);
	auto cs = s.find('[') != std::string::npos ? CSFromWKT(s) : Prj(s);
	return cs && cs->type == CST_PRJ ? HOwned(cs) : nullptr;
}
EXPORT void* EM_CF_CreatePrjCoordSysByID(int id) { LOCK; return HOwned(CSPrjByID(id)); }

// ---- CoordSys
EXPORT void* EM_CS_CreateInstance() { LOCK; return HOwned(std::make_shared<CoordSys>()); }
EXPORT void EM_CS_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT int EM_CS_GetType(void* h) { LOCK; auto c = P<CoordSys>(h); return c ? c->type : 0; }
EXPORT int EM_CS_GetUnit(void* h) { LOCK; auto c = P<CoordSys>(h); return c ? c->unit : 0; }
EXPORT int EM_CS_GetDistUnit(void* h) { LOCK; auto c = P<CoordSys>(h); return c ? c->distUnit : 0; }
EXPORT void EM_CS_SetUnit(void* h, int n) { LOCK; if (auto c = P<CoordSys>(h)) c->unit = n; }
EXPORT void EM_CS_SetDistUnit(void* h, int n) { LOCK; if (auto c = P<CoordSys>(h)) c->distUnit = n; }
// Equal when they describe the same system: kind, units, ellipsoid, prime meridian and projection
EXPORT BOOL EM_CS_Equals(void* h1, void* h2)
{
	LOCK;
	auto a = P<CoordSys>(h1), b = P<CoordSys>(h2);
	if (!a || !b) return 0;
	auto eq = [](double x, double y) { return std::fabs(x - y) <= 1e-9 * std::max(1.0, std::fabs(x)); };
	if (a->type != b->type || a->unit != b->unit || a->distUnit != b->distUnit) return 0;
	if (a->type == CST_NONEARTH) return 1;
	if (!eq(a->axis, b->axis) || !eq(a->flatten, b->flatten) || !eq(a->pm, b->pm)) return 0;
	if (a->type == CST_PRJ)
	{
		if (a->prjType != b->prjType) return 0;
		for (int i = 0; i < 10; i++) if (!eq(a->prm[i], b->prm[i])) return 0;
	}
	return 1;
}

// ---- GeoCoordSys
EXPORT void* EM_GCS_CreateInstance()
{
	LOCK;
	auto c = std::make_shared<CoordSys>();
	c->type = CST_GEO; c->unit = AU_DEGREE;
	return HOwned(c);
}
EXPORT void EM_GCS_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void EM_GCS_GetAxis(void* h, double* d) { LOCK; auto c = P<CoordSys>(h); if (d) *d = c ? c->axis : 0; }
EXPORT void EM_GCS_GetFlatten(void* h, double* d) { LOCK; auto c = P<CoordSys>(h); if (d) *d = c ? c->flatten : 0; }
EXPORT void EM_GCS_GetPrimeMeridian(void* h, double* d) { LOCK; auto c = P<CoordSys>(h); if (d) *d = c ? c->pm : 0; }
EXPORT void EM_GCS_SetAxis(void* h, double* d) { LOCK; if (auto c = P<CoordSys>(h)) c->axis = *d; }
EXPORT void EM_GCS_SetFlatten(void* h, double* d) { LOCK; if (auto c = P<CoordSys>(h)) c->flatten = *d; }
EXPORT void EM_GCS_SetPrimeMeridian(void* h, double* d) { LOCK; if (auto c = P<CoordSys>(h)) c->pm = *d; }
EXPORT void EM_GCS_GetDATUM(void* h, char* s) { LOCK; auto c = P<CoordSys>(h); Out(s, c ? c->datum : ""); }
EXPORT void EM_GCS_GetGEOGCS(void* h, char* s) { LOCK; auto c = P<CoordSys>(h); Out(s, c ? c->gcs : ""); }
EXPORT void EM_GCS_GetPRIMEM(void* h, char* s) { LOCK; auto c = P<CoordSys>(h); Out(s, c ? c->primem : ""); }
EXPORT void EM_GCS_GetSPHEROID(void* h, char* s) { LOCK; auto c = P<CoordSys>(h); Out(s, c ? c->spheroid : ""); }
EXPORT void EM_GCS_SetDATUM(void* h, const char* s) { LOCK; if (auto c = P<CoordSys>(h)) c->datum = In(s); }
EXPORT void EM_GCS_SetGEOGCS(void* h, const char* s) { LOCK; if (auto c = P<CoordSys>(h)) c->gcs = In(s); }
EXPORT void EM_GCS_SetPRIMEM(void* h, const char* s) { LOCK; if (auto c = P<CoordSys>(h)) c->primem = In(s); }
EXPORT void EM_GCS_SetSPHEROID(void* h, const char* s) { LOCK; if (auto c = P<CoordSys>(h)) c->spheroid = In(s); }

// ---- PrjCoordSys: its geographic part is held inside it and copied in and out
EXPORT void* EM_PCS_CreateInstance()
{
	LOCK;
	auto c = std::make_shared<CoordSys>();
	c->type = CST_PRJ;
	return HOwned(c);
}
EXPORT void EM_PCS_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void* EM_PCS_GetGeoCoordSys(void* h)
{
	LOCK;
	auto c = P<CoordSys>(h);
	if (!c || c->type != CST_PRJ) return nullptr;
	auto g = c->Clone();
	g->type = CST_GEO; g->unit = AU_DEGREE; g->distUnit = AU_METER;
	g->projcs.clear(); g->prjType = 0;
	for (double& d : g->prm) d = 0;
	return HOwned(g);
}
EXPORT void EM_PCS_SetGeoCoordSys(void* h, void* hGeo)
{
	LOCK;
	auto c = P<CoordSys>(h);
	auto g = P<CoordSys>(hGeo);
	if (!c || !g) return;
	c->gcs = g->gcs; c->datum = g->datum; c->spheroid = g->spheroid; c->primem = g->primem;
	c->axis = g->axis; c->flatten = g->flatten; c->pm = g->pm;
}
EXPORT void EM_PCS_GetPROJCS(void* h, char* s) { LOCK; auto c = P<CoordSys>(h); Out(s, c ? c->projcs : ""); }
EXPORT void EM_PCS_SetPROJCS(void* h, const char* s) { LOCK; if (auto c = P<CoordSys>(h)) c->projcs = In(s); }
EXPORT int EM_PCS_GetProjectionType(void* h) { LOCK; auto c = P<CoordSys>(h); return c ? c->prjType : 0; }
EXPORT void EM_PCS_SetProjectionType(void* h, int n) { LOCK; if (auto c = P<CoordSys>(h)) c->prjType = n; }
EXPORT void EM_PCS_GetPrjParams(void* h, double* d)
{
	LOCK;
	auto c = P<CoordSys>(h);
	for (int i = 0; i < 10 && d; i++) d[i] = c ? c->prm[i] : 0;
}
EXPORT void EM_PCS_SetPrjParams(void* h, double* d)
{
	LOCK;
	if (auto c = P<CoordSys>(h)) for (int i = 0; i < 10 && d; i++) c->prm[i] = d[i];
}

}
