// Stand-in for the native GIS engine "EMap.dll" (see EMap.cpp): rectification by control points.
// Each method is a least-squares fit from the original to the target points:
// sctRect: x' = a x + b, y' = c y + d; sctLinear: affine; sctSquare / sctCubic: polynomials of order 2 / 3;
// sctOffset: a shift. Per point: residual = fitted - target, offset = target - original, RMS = length of the residual.
#include "core.h"
#include <algorithm>

namespace {

enum { M_RECT = 0, M_LINEAR = 1, M_SQUARE = 2, M_CUBIC = 3, M_OFFSET = 4 };

struct Fit
{
	int method = -1;
	double mx = 0, my = 0, s = 1;	// normalisation of the original points
	std::vector<double> cx, cy;		// coefficients per output axis
	static int MinPoints(int m) { static const int n[] = {2, 3, 6, 10, 1}; return m >= 0 && m < 5 ? n[m] : 1 << 30; }
	// terms of one point for one output axis (0 = x, 1 = y)
	std::vector<double> Terms(double x, double y, int axis) const
	{
		double u = (x - mx) / s, v = (y - my) / s;
		switch (method)
		{
		case M_RECT: return {1, axis == 0 ? u : v};
		case M_OFFSET: return {1};
		case M_LINEAR: return {1, u, v};
		case M_SQUARE: return {1, u, v, u * u, u * v, v * v};
		default: return {1, u, v, u * u, u * v, v * v, u * u * u, u * u * v, u * v * v, v * v * v};
		}
	}
	void Apply(double x, double y, double& ox, double& oy) const
	{
		auto tx = Terms(x, y, 0), ty = Terms(x, y, 1);
		ox = oy = 0;
		for (size_t i = 0; i < tx.size(); i++) ox += cx[i] * tx[i];
		for (size_t i = 0; i < ty.size(); i++) oy += cy[i] * ty[i];
		if (method == M_OFFSET) { ox += x; oy += y; }
	}
};

// Least squares by the normal equations, Gauss-Jordan with partial pivoting
bool Solve(const std::vector<std::vector<double>>& rows, const std::vector<double>& rhs, std::vector<double>& out)
{
	size_t n = rows[0].size();
	std::vector<std::vector<double>> a(n, std::vector<double>(n + 1, 0));
	for (size_t r = 0; r < rows.size(); r++)
		for (size_t i = 0; i < n; i++)
		{
			for (size_t j = 0; j < n; j++) a[i][j] += rows[r][i] * rows[r][j];
			a[i][n] += rows[r][i] * rhs[r];
		}
	for (size_t c = 0; c < n; c++)
	{
		size_t p = c;
		for (size_t r = c + 1; r < n; r++) if (std::fabs(a[r][c]) > std::fabs(a[p][c])) p = r;
		if (std::fabs(a[p][c]) < 1e-12) return false;
		std::swap(a[c], a[p]);
		for (size_t r = 0; r < n; r++)
		{
			if (r == c) continue;
			double f = a[r][c] / a[c][c];
			for (size_t j = c; j <= n; j++) a[r][j] -= f * a[c][j];
		}
	}
	out.resize(n);
	for (size_t i = 0; i < n; i++) out[i] = a[i][n] / a[i][i];
	return true;
}

struct Rectify : Obj
{
	std::vector<double> ox, oy, tx, ty;
	bool Make(int method, Fit& f) const
	{
		size_t n = ox.size();
		if (method < 0 || method > 4 || (int)n < Fit::MinPoints(method)) return false;
		f.method = method;
		double lo = 1e300, hi = -1e300;
		for (size_t i = 0; i < n; i++) { f.mx += ox[i] / n; f.my += oy[i] / n; lo = std::min({lo, ox[i], oy[i]}); hi = std::max({hi, ox[i], oy[i]}); }
		f.s = hi > lo ? (hi - lo) / 2 : 1;
		for (int axis = 0; axis < 2; axis++)
		{
			std::vector<std::vector<double>> rows;
			std::vector<double> rhs;
			for (size_t i = 0; i < n; i++)
			{
				rows.push_back(f.Terms(ox[i], oy[i], axis));
				double t = axis == 0 ? tx[i] : ty[i];
				rhs.push_back(method == M_OFFSET ? t - (axis == 0 ? ox[i] : oy[i]) : t);
			}
			if (!Solve(rows, rhs, axis == 0 ? f.cx : f.cy)) return false;
		}
		return true;
	}
};

}	// namespace

extern "C" {

EXPORT void* EM_RTF_CreateInstance() { LOCK; return HOwned(std::make_shared<Rectify>()); }
EXPORT void EM_RTF_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT BOOL EM_RTF_SetContrlPoints(void* h, double* ox, double* oy, int no, double* tx, double* ty, int nt)
{
	LOCK;
	auto r = P<Rectify>(h);
	if (!r || no <= 0 || no != nt) return 0;
	r->ox.assign(ox, ox + no); r->oy.assign(oy, oy + no);
	r->tx.assign(tx, tx + nt); r->ty.assign(ty, ty + nt);
	return 1;
}
EXPORT int EM_RTF_GetErrorsCount(void* h, int method)
{
	LOCK;
	auto r = P<Rectify>(h);
	Fit f;
	return r && r->Make(method, f) ? (int)r->ox.size() : 0;
}
EXPORT void EM_RTF_GetErrorAt(void* h, int method, int i, double* rx, double* ry, double* offx, double* offy, double* rms)
{
	LOCK;
	*rx = *ry = *offx = *offy = *rms = 0;
	auto r = P<Rectify>(h);
	Fit f;
	if (!r || i < 0 || i >= (int)r->ox.size() || !r->Make(method, f)) return;
	double fx, fy;
	f.Apply(r->ox[i], r->oy[i], fx, fy);
	*rx = fx - r->tx[i]; *ry = fy - r->ty[i];
	*offx = r->tx[i] - r->ox[i]; *offy = r->ty[i] - r->oy[i];
	*rms = std::hypot(*rx, *ry);
}
// Every node of every feature is transformed in the layer's store
EXPORT BOOL EM_RTF_RectifyVector(void* h, void* hLayer, int method)
{
	LOCK;
	auto r = P<Rectify>(h);
	auto v = P<VectorLayer>(hLayer);
	Fit f;
	if (!r || !v || !v->db || !r->Make(method, f)) return 0;
	bool ok = true;
	v->bounds = Rect();
	for (int id : v->AllIDs())
	{
		auto feat = v->Load(id);
		if (!feat) continue;
		for (auto& p : feat->geom->pts) f.Apply(p.x, p.y, p.x, p.y);
		ok = v->Update(*feat) && ok;
	}
	v->ComputeBounds();
	return ok;
}
// The image keeps its pixels; its bounds become those of the transformed image outline (written as a world file)
static bool RectifyRaster(Rectify* r, RasterLayer* rl, const std::string& dest, int method)
{
	Fit f;
	if (!r || !rl || rl->bounds.empty || !r->Make(method, f)) return false;
	Rect nb;
	const Rect& b = rl->bounds;
	for (int i = 0; i <= 4; i++)
		for (int j = 0; j <= 4; j++)
		{
			if (i != 0 && i != 4 && j != 0 && j != 4) continue;
			double x, y;
			f.Apply(b.l + (b.r - b.l) * i / 4, b.b + (b.t - b.b) * j / 4, x, y);
			nb.Add(x, y);
		}
	if (nb.r <= nb.l || nb.t <= nb.b) return false;
	if (dest != rl->path && !CopyFile(rl->path, dest)) return false;
	rl->WriteWorld(dest, nb);
	if (dest == rl->path) rl->bounds = nb;
	return true;
}
EXPORT BOOL EM_RTF_RectifyRaster(void* h, void* hLayer, int method)
{
	LOCK;
	auto rl = P<RasterLayer>(hLayer);
	return rl && RectifyRaster(P<Rectify>(h), rl, rl->path, method);
}
EXPORT BOOL EM_RTF_RectifyRaster2(void* h, void* hLayer, const char* strDest, int method)
{
	LOCK;
	return RectifyRaster(P<Rectify>(h), P<RasterLayer>(hLayer), PathIn(strDest), method);
}

}
