// Stand-in for the native GIS engine "EMap.dll" (see EMap.cpp): geometries (points, lines and regions in 2-D, 3-D
// and 6-D; every node keeps x, y, z, longitude, latitude, elevation and point type) and the styles of objects.
#include "core.h"
#include <algorithm>

// ---- Stored form: node count, then 6 doubles and a type per node
std::string Geom::Blob() const
{
	std::string b;
	int n = (int)pts.size();
	b.append((const char*)&n, sizeof n);
	for (auto& p : pts)
	{
		double d[6] = {p.x, p.y, p.z, p.lon, p.lat, p.elev};
		b.append((const char*)d, sizeof d);
		b.append((const char*)&p.type, sizeof p.type);
	}
	return b;
}
void Geom::FromBlob(const void* data, int len)
{
	pts.clear();
	const char* c = (const char*)data;
	int n = 0;
	if (!c || len < (int)sizeof n) return;
	memcpy(&n, c, sizeof n);
	const size_t rec = 6 * sizeof(double) + sizeof(int);
	if (n < 0 || (size_t)len < sizeof n + n * rec) return;
	c += sizeof n;
	for (int i = 0; i < n; i++, c += rec)
	{
		double d[6];
		memcpy(d, c, sizeof d);
		Pt p;
		p.x = d[0]; p.y = d[1]; p.z = d[2]; p.lon = d[3]; p.lat = d[4]; p.elev = d[5];
		memcpy(&p.type, c + sizeof d, sizeof p.type);
		pts.push_back(p);
	}
}

// ---- Plane helpers
static double SegDist(double px, double py, const Pt& a, const Pt& b)
{
	double dx = b.x - a.x, dy = b.y - a.y, l = dx * dx + dy * dy;
	double t = l > 0 ? ((px - a.x) * dx + (py - a.y) * dy) / l : 0;
	t = std::max(0.0, std::min(1.0, t));
	return std::hypot(px - (a.x + t * dx), py - (a.y + t * dy));
}
bool PointInRing(const std::vector<Pt>& r, double x, double y)
{
	bool in = false;
	for (size_t i = 0, j = r.size() - 1; i < r.size(); j = i++)
		if ((r[i].y > y) != (r[j].y > y) && x < (r[j].x - r[i].x) * (y - r[i].y) / (r[j].y - r[i].y) + r[i].x) in = !in;
	return in;
}
static int SegCount(const Geom& g)
{
	int n = (int)g.pts.size();
	if (g.Base() == GT_LINE) return n - 1;
	if (g.Base() == GT_REGION) return n >= 2 ? n : 0;
	return 0;
}
double GeomDist(const Geom& g, double x, double y)
{
	if (g.pts.empty()) return 1e300;
	if (g.Base() == GT_REGION && g.pts.size() >= 3 && PointInRing(g.pts, x, y)) return 0;
	double d = 1e300;
	int n = (int)g.pts.size(), s = SegCount(g);
	if (s <= 0) for (auto& p : g.pts) d = std::min(d, std::hypot(p.x - x, p.y - y));
	for (int i = 0; i < s; i++) d = std::min(d, SegDist(x, y, g.pts[i], g.pts[(i + 1) % n]));
	return d;
}
static bool SegCross(const Pt& a, const Pt& b, const Pt& c, const Pt& d)
{
	auto cr = [](const Pt& o, const Pt& p, const Pt& q) { return (p.x - o.x) * (q.y - o.y) - (p.y - o.y) * (q.x - o.x); };
	double d1 = cr(c, d, a), d2 = cr(c, d, b), d3 = cr(a, b, c), d4 = cr(a, b, d);
	return ((d1 > 0) != (d2 > 0)) && ((d3 > 0) != (d4 > 0));
}
bool GeomHitsGeom(const Geom& a, const Geom& b, double tol)
{
	if (a.pts.empty() || b.pts.empty()) return false;
	for (auto& p : a.pts) if (GeomDist(b, p.x, p.y) <= tol) return true;
	for (auto& p : b.pts) if (GeomDist(a, p.x, p.y) <= tol) return true;
	int na = (int)a.pts.size(), nb = (int)b.pts.size();
	for (int i = 0; i < SegCount(a); i++)
		for (int j = 0; j < SegCount(b); j++)
			if (SegCross(a.pts[i], a.pts[(i + 1) % na], b.pts[j], b.pts[(j + 1) % nb])) return true;
	return false;
}
bool GeomHitsRect(const Geom& g, const Rect& r)
{
	if (!g.Bounds().Hits(r)) return false;
	Geom rg;
	rg.type = GT_REGION;
	Pt p;
	p.x = r.l; p.y = r.b; rg.pts.push_back(p);
	p.x = r.r; rg.pts.push_back(p);
	p.y = r.t; rg.pts.push_back(p);
	p.x = r.l; rg.pts.push_back(p);
	return GeomHitsGeom(g, rg, 0);
}

// Plane coordinates in metres: geographic systems are unrolled around the geometry's mean latitude
static std::vector<Pt> Metric(const Geom& g, const CoordSys* cs)
{
	std::vector<Pt> v = g.pts;
	double f = MetersPerUnit(cs), fx = f;
	if (cs && cs->type == CST_GEO && !v.empty())
	{
		double lat = 0;
		for (auto& p : v) lat += p.y;
		fx = f * std::cos(lat / v.size() * M_PI / 180);
	}
	for (auto& p : v) { p.x *= fx; p.y *= f; }
	return v;
}

static std::shared_ptr<Geom> NewGeom(int type) { auto g = std::make_shared<Geom>(); g->type = type; return g; }

extern "C" {

// ---- Geometry
EXPORT int EM_G_GetType(void* h) { LOCK; auto g = P<Geom>(h); return g ? g->type : 0; }
EXPORT void EM_G_GetBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto g = P<Geom>(h);
	Rect rc = g ? g->Bounds() : Rect();
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT double EM_G_GetArea(void* h, void* hCoordSys)
{
	LOCK;
	auto g = P<Geom>(h);
	if (!g || g->Base() != GT_REGION || g->pts.size() < 3) return 0;
	auto v = Metric(*g, P<CoordSys>(hCoordSys));
	double a = 0;
	for (size_t i = 0, j = v.size() - 1; i < v.size(); j = i++) a += v[j].x * v[i].y - v[i].x * v[j].y;
	return std::fabs(a) / 2;
}
EXPORT double EM_G_GetLength(void* h, void* hCoordSys)
{
	LOCK;
	auto g = P<Geom>(h);
	if (!g || g->Base() == GT_POINT || g->pts.size() < 2) return 0;
	auto v = Metric(*g, P<CoordSys>(hCoordSys));
	double l = 0;
	size_t n = v.size(), s = g->Base() == GT_REGION ? n : n - 1;
	for (size_t i = 0; i < s; i++) l += std::hypot(v[(i + 1) % n].x - v[i].x, v[(i + 1) % n].y - v[i].y);
	return l;
}
// A point on the geometry: the point itself, the middle of a line by length, a point inside a region
EXPORT void EM_G_GetInnerPoint(void* h, double* x, double* y)
{
	LOCK;
	*x = *y = 0;
	auto g = P<Geom>(h);
	if (!g || g->pts.empty()) return;
	auto& v = g->pts;
	*x = v[0].x; *y = v[0].y;
	if (g->Base() == GT_LINE && v.size() > 1)
	{
		double total = 0, run = 0;
		for (size_t i = 1; i < v.size(); i++) total += std::hypot(v[i].x - v[i - 1].x, v[i].y - v[i - 1].y);
		for (size_t i = 1; i < v.size(); i++)
		{
			double s = std::hypot(v[i].x - v[i - 1].x, v[i].y - v[i - 1].y);
			if (run + s >= total / 2 && s > 0)
			{
				double t = (total / 2 - run) / s;
				*x = v[i - 1].x + t * (v[i].x - v[i - 1].x); *y = v[i - 1].y + t * (v[i].y - v[i - 1].y);
				return;
			}
			run += s;
		}
	}
	else if (g->Base() == GT_REGION && v.size() >= 3)
	{
		Rect r = g->Bounds();
		double cy = (r.t + r.b) / 2;
		std::vector<double> xs;
		for (size_t i = 0, j = v.size() - 1; i < v.size(); j = i++)
			if ((v[i].y > cy) != (v[j].y > cy)) xs.push_back((v[j].x - v[i].x) * (cy - v[i].y) / (v[j].y - v[i].y) + v[i].x);
		std::sort(xs.begin(), xs.end());
		if (xs.size() >= 2) { *x = (xs[0] + xs[1]) / 2; *y = cy; }
	}
}
// A region's nodes are reported as a closed ring: its first node again at the end (index pts.size()).
static int NodeCount(const Geom& g) { return (int)g.pts.size() + (g.Base() == GT_REGION && g.pts.size() >= 3 ? 1 : 0); }
static int NodeIndex(const Geom& g, int i) { return g.Base() == GT_REGION && i == (int)g.pts.size() && i >= 3 ? 0 : i; }
EXPORT int EM_G_GetPointCount(void* h) { LOCK; auto g = P<Geom>(h); return g ? NodeCount(*g) : 0; }
EXPORT void EM_G_GetPointAt(void* h, int i, double* x, double* y, double* z, double* lon, double* lat, double* elev, int* type)
{
	LOCK;
	auto g = P<Geom>(h);
	Pt p;
	if (g) i = NodeIndex(*g, i);
	if (g && i >= 0 && i < (int)g->pts.size()) p = g->pts[i];
	*x = p.x; *y = p.y; *z = p.z; *lon = p.lon; *lat = p.lat; *elev = p.elev; *type = p.type;
}
EXPORT BOOL EM_G_SetPointAt(void* h, int i, double x, double y, double z, double lon, double lat, double elev, int type)
{
	LOCK;
	auto g = P<Geom>(h);
	if (g) i = NodeIndex(*g, i);
	if (!g || i < 0 || i >= (int)g->pts.size()) return 0;
	Pt& p = g->pts[i];
	p.x = x; p.y = y; p.z = z; p.lon = lon; p.lat = lat; p.elev = elev; p.type = type;
	return 1;
}
// Nodes replace the old ones; a point takes one node, a line two or more, a region three or more
EXPORT BOOL EM_G_Create(void* h, int n, double* x, double* y, double* z, double* lon, double* lat, double* elev, int* type)
{
	LOCK;
	auto g = P<Geom>(h);
	if (!g || n < 1) return 0;
	int need = g->Base() == GT_REGION ? 3 : g->Base() == GT_LINE ? 2 : 1;
	if (n < need || (g->Base() == GT_POINT && n != 1)) return 0;
	if (g->Base() == GT_REGION && n > 3 && x[n - 1] == x[0] && y[n - 1] == y[0]) n--;	// a closed ring is stored open
	g->pts.assign(n, Pt());
	for (int i = 0; i < n; i++)
	{
		Pt& p = g->pts[i];
		p.x = x[i]; p.y = y[i]; p.z = z ? z[i] : 0; p.lon = lon ? lon[i] : 0; p.lat = lat ? lat[i] : 0;
		p.elev = elev ? elev[i] : 0; p.type = type ? type[i] : 0;
	}
	return 1;
}
EXPORT int EM_G_FindNode(void* h, double x, double y, double tol)
{
	LOCK;
	auto g = P<Geom>(h);
	int best = -1;
	double bd = tol;
	for (int i = 0; g && i < (int)g->pts.size(); i++)
	{
		double d = std::hypot(g->pts[i].x - x, g->pts[i].y - y);
		if (d <= bd) { bd = d; best = i; }
	}
	return best;
}
EXPORT BOOL EM_G_DelNode(void* h, int i)
{
	LOCK;
	auto g = P<Geom>(h);
	if (!g || i < 0 || i >= (int)g->pts.size()) return 0;
	size_t keep = g->Base() == GT_REGION ? 3 : g->Base() == GT_LINE ? 2 : 1;
	if (g->pts.size() <= keep) return 0;
	g->pts.erase(g->pts.begin() + i);
	return 1;
}

// ---- Kinds of geometry
#define GEOM_KIND(PFX, TYPE) \
	EXPORT void* EM_##PFX##_CreateInstance() { LOCK; return HOwned(NewGeom(TYPE)); } \
	EXPORT void EM_##PFX##_DestroyInstance(void* h) { LOCK; HFree(h); }
GEOM_KIND(GP, 1) GEOM_KIND(GL, 3) GEOM_KIND(GR, 5)
GEOM_KIND(GP3D, 31) GEOM_KIND(GL3D, 33) GEOM_KIND(GR3D, 35)
GEOM_KIND(GP6D, 61) GEOM_KIND(GL6D, 63) GEOM_KIND(GR6D, 65)

static Pt& OnePoint(Geom& g) { if (g.pts.empty()) g.pts.resize(1); return g.pts[0]; }
EXPORT void EM_GP_GetPoint(void* h, double* x, double* y)
{
	LOCK;
	auto g = P<Geom>(h);
	Pt p = g && !g->pts.empty() ? g->pts[0] : Pt();
	*x = p.x; *y = p.y;
}
EXPORT BOOL EM_GP_SetPoint(void* h, double* x, double* y)
{
	LOCK;
	auto g = P<Geom>(h);
	if (!g) return 0;
	Pt& p = OnePoint(*g);
	p.x = *x; p.y = *y;
	return 1;
}
EXPORT void EM_GP3D_GetPoint(void* h, double* x, double* y, double* z)
{
	LOCK;
	auto g = P<Geom>(h);
	Pt p = g && !g->pts.empty() ? g->pts[0] : Pt();
	*x = p.x; *y = p.y; *z = p.z;
}
EXPORT BOOL EM_GP3D_SetPoint(void* h, double* x, double* y, double* z)
{
	LOCK;
	auto g = P<Geom>(h);
	if (!g) return 0;
	Pt& p = OnePoint(*g);
	p.x = *x; p.y = *y; p.z = *z;
	return 1;
}
EXPORT void EM_GP6D_GetPoint(void* h, double* x, double* y, double* z, double* lon, double* lat, double* elev, int* type)
{
	LOCK;
	auto g = P<Geom>(h);
	Pt p = g && !g->pts.empty() ? g->pts[0] : Pt();
	*x = p.x; *y = p.y; *z = p.z; *lon = p.lon; *lat = p.lat; *elev = p.elev; *type = p.type;
}
EXPORT BOOL EM_GP6D_SetPoint(void* h, double* x, double* y, double* z, double* lon, double* lat, double* elev, int type)
{
	LOCK;
	auto g = P<Geom>(h);
	if (!g) return 0;
	Pt& p = OnePoint(*g);
	p.x = *x; p.y = *y; p.z = *z; p.lon = *lon; p.lat = *lat; p.elev = *elev; p.type = type;
	return 1;
}

// ---- Styles of geometries, vector layers, selections and tracking layers
EXPORT void EM_ST_GetStyle(void* h, int* nMarkerStyle, double* dMarkerAngle, int* nMarkerSize, int* nLineStyle, int* clrLine,
	int* nLineWidth, int* nFillStyle, int* clrFillBack, int* clrFillFore)
{
	LOCK;
	auto o = P<Styled>(h);
	Style s = o ? o->style : Style();
	*nMarkerStyle = s.nMarkerStyle; *dMarkerAngle = s.dMarkerAngle; *nMarkerSize = s.nMarkerSize; *nLineStyle = s.nLineStyle;
	*clrLine = s.clrLine; *nLineWidth = s.nLineWidth; *nFillStyle = s.nFillStyle; *clrFillBack = s.clrFillBack; *clrFillFore = s.clrFillFore;
}
EXPORT void EM_ST_SetStyle(void* h, int nMarkerStyle, double* dMarkerAngle, int nMarkerSize, int nLineStyle, int clrLine,
	int nLineWidth, int nFillStyle, int clrFillBack, int clrFillFore)
{
	LOCK;
	auto o = P<Styled>(h);
	if (!o) return;
	Style& s = o->style;
	s.nMarkerStyle = nMarkerStyle; s.dMarkerAngle = *dMarkerAngle; s.nMarkerSize = nMarkerSize; s.nLineStyle = nLineStyle;
	s.clrLine = clrLine; s.nLineWidth = nLineWidth; s.nFillStyle = nFillStyle; s.clrFillBack = clrFillBack; s.clrFillFore = clrFillFore;
}

}
