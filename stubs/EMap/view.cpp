// Stand-in for the native GIS engine "EMap.dll" (see EMap.cpp): map view, layout, layout elements and layout view.
// Rendering is not rebuilt: OnRender only learns the device size (the HDC is an opaque value), and file output writes
// a plain white image of the requested size. The view transform, mouse actions, editing with undo and redo, snapping
// and the layout's elements are kept for real. Layout units are 0.1 mm, y up.
#include "core.h"
#include <algorithm>
#include <fstream>

// ---- Plain image output
bool WritePlainBmp(const std::string& path, int w, int h, double dpi)
{
	if (w <= 0 || h <= 0) return false;
	int row = (w * 3 + 3) & ~3;
	unsigned size = 54 + (unsigned)row * h, ppm = (unsigned)std::lround(dpi / 0.0254);
	unsigned char hd[54] = {'B', 'M'};
	auto put = [&](int o, unsigned v, int n) { for (int i = 0; i < n; i++) hd[o + i] = (unsigned char)(v >> (8 * i)); };
	put(2, size, 4); put(10, 54, 4); put(14, 40, 4); put(18, w, 4); put(22, h, 4); put(26, 1, 2); put(28, 24, 2);
	put(34, (unsigned)row * h, 4); put(38, ppm, 4); put(42, ppm, 4);
	std::ofstream f(path, std::ios::binary | std::ios::trunc);
	if (!f) return false;
	f.write((const char*)hd, 54);
	std::vector<char> line(row, (char)0xFF);
	for (int y = 0; y < h; y++) f.write(line.data(), row);
	return (bool)f;
}

// ---- Layout
void PaperSize(int format, double& w, double& h)
{
	struct P { int f; double w, h; };
	static const P t[] = {{1, 215.9, 279.4}, {2, 215.9, 279.4}, {3, 279.4, 431.8}, {4, 431.8, 279.4}, {5, 215.9, 355.6},
		{6, 139.7, 215.9}, {7, 184.15, 266.7}, {8, 297, 420}, {9, 210, 297}, {10, 210, 297}, {11, 148, 210}, {12, 250, 354},
		{13, 182, 257}, {66, 420, 594}, {67, 297, 420}, {70, 105, 148}, {76, 420, 297}, {77, 297, 210}, {78, 210, 148},
		{119, 420, 594}, {120, 594, 841}, {121, 841, 1189}};
	w = 210; h = 297;
	for (auto& p : t) if (p.f == format) { w = p.w; h = p.h; }
}
static void PaperBounds(LayoutElement& paper)
{
	double w, h;
	PaperSize(paper.format, w, h);
	if (!paper.portrait) std::swap(w, h);
	paper.rc = Rect();
	paper.rc.Add(0, 0);
	paper.rc.Add(w * 10, h * 10);
}
// A new layout: the paper (A4 portrait, 10 mm margins) and the map inside the margins
void Layout::Reset()
{
	elements.clear();
	auto paper = std::make_shared<LayoutElement>();
	paper->etype = LE_PAPER;
	for (double& m : paper->margin) m = 100;
	PaperBounds(*paper);
	auto map = std::make_shared<LayoutElement>();
	map->etype = LE_MAP;
	map->rc.Add(paper->rc.l + 100, paper->rc.b + 100);
	map->rc.Add(paper->rc.r - 100, paper->rc.t - 100);
	elements.push_back(paper);
	elements.push_back(map);
}
std::shared_ptr<LayoutElement> Layout::Find(int t) const { for (auto& e : elements) if (e->etype == t) return e; return nullptr; }
Rect Layout::Bounds() const
{
	auto p = Find(LE_PAPER);
	if (p) return p->rc;
	Rect r;
	for (auto& e : elements) r.Add(e->rc);
	return r;
}

namespace {

struct View : Obj
{
	std::shared_ptr<Project> proj;
	int action = 0, w = 640, h = 480;	// the device size until the first render
	int down = 0, x0 = 0, y0 = 0, lx = 0, ly = 0, flags = 0;
};

// ---- Map view state
struct Rec { std::shared_ptr<VectorLayer> layer; int id; std::shared_ptr<Feature> before, after; };
struct MapView : View
{
	int snap = 0;
	std::weak_ptr<VectorLayer> edit;
	std::vector<Pt> pending;			// nodes of the object being drawn, or of the selecting polygon
	int vId = -1, vIndex = -1;			// picked node: feature id and node index
	std::vector<std::vector<Rec>> undo, redo;
	Map* M() const { return proj ? proj->map.get() : nullptr; }
	double Res() const { Map* m = M(); return m && m->res > 0 ? m->res : 1; }
	void ToMap(int px, int py, double& x, double& y) const
	{
		Map* m = M();
		double cx = m ? m->cx : 0, cy = m ? m->cy : 0;
		x = cx + (px - w / 2.0) * Res();
		y = cy - (py - h / 2.0) * Res();
	}
	void ToDev(double x, double y, int& px, int& py) const
	{
		Map* m = M();
		double cx = m ? m->cx : 0, cy = m ? m->cy : 0;
		px = (int)std::lround((x - cx) / Res() + w / 2.0);
		py = (int)std::lround((cy - y) / Res() + h / 2.0);
	}
	Rect ViewRect() const
	{
		Rect r;
		double x, y;
		ToMap(0, 0, x, y); r.Add(x, y);
		ToMap(w, h, x, y); r.Add(x, y);
		return r;
	}
	void ViewBy(const Rect& r)
	{
		Map* m = M();
		if (!m) return;
		if (r.empty) { m->cx = m->cy = 0; m->res = 1; return; }
		m->cx = (r.l + r.r) / 2; m->cy = (r.t + r.b) / 2;
		double res = std::max((r.r - r.l) / std::max(1, w), (r.t - r.b) / std::max(1, h));
		m->res = res > 0 ? res : (m->res > 0 ? m->res : 1);
	}
	void ViewEntire()
	{
		Map* m = M();
		if (!m) return;
		Rect r = m->Bounds();
		if (!r.empty)
		{
			double dx = (r.r - r.l) * 0.05, dy = (r.t - r.b) * 0.05;
			r.l -= dx; r.r += dx; r.b -= dy; r.t += dy;
		}
		ViewBy(r);
	}
	// The edit layer for editing actions, else the visible vector layers from the top down
	std::vector<std::shared_ptr<VectorLayer>> Candidates() const
	{
		std::vector<std::shared_ptr<VectorLayer>> v;
		if (action >= 21) { if (auto e = edit.lock()) v.push_back(e); return v; }
		Map* m = M();
		if (!m) return v;
		for (auto it = m->layers.rbegin(); it != m->layers.rend(); ++it)
			if (auto vl = std::dynamic_pointer_cast<VectorLayer>(*it)) if (vl->visible && vl->db) v.push_back(vl);
		return v;
	}
	// Nearest feature within a few pixels of a device point
	bool Pick(int px, int py, std::shared_ptr<VectorLayer>& layer, int& id) const
	{
		double x, y, tol = 4 * Res();
		ToMap(px, py, x, y);
		QueryDef q;
		q.qtype = QT_BOUNDS;
		q.bounds.Add(x - tol, y - tol); q.bounds.Add(x + tol, y + tol);
		for (auto& vl : Candidates())
		{
			auto c = RunQuery(vl, q);
			double best = tol;
			id = -1;
			for (int i : c ? c->ids : std::vector<int>())
			{
				auto g = vl->LoadGeom(i);
				double d = g ? GeomDist(*g, x, y) : 1e300;
				if (d <= best) { best = d; id = i; }
			}
			if (id >= 0) { layer = vl; return true; }
		}
		return false;
	}
	void SelectGeom(const Geom& area, bool append)
	{
		Map* m = M();
		if (!m) return;
		QueryDef q;
		q.qtype = QT_BOUNDS;
		q.bounds = area.Bounds();
		for (auto& vl : Candidates())
		{
			auto c = RunQuery(vl, q);
			std::vector<int> hit;
			for (int i : c ? c->ids : std::vector<int>())
				if (auto g = vl->LoadGeom(i)) if (GeomHitsGeom(*g, area, 0)) hit.push_back(i);
			if (hit.empty()) continue;
			if (!append || m->sel->layer.lock() != vl) { m->sel->ids.clear(); m->sel->layer = vl; }
			for (int i : hit) if (!m->sel->Has(i)) m->sel->ids.push_back(i);
			return;
		}
		if (!append) m->sel->ids.clear();
	}
	bool SnapAt(int px, int py, double& sx, double& sy) const
	{
		Map* m = M();
		if (!snap || !m) return false;
		double x, y, tol = 8 * Res(), best = tol;
		ToMap(px, py, x, y);
		QueryDef q;
		q.qtype = QT_BOUNDS;
		q.bounds.Add(x - tol, y - tol); q.bounds.Add(x + tol, y + tol);
		bool found = false;
		for (auto& l : m->layers)
		{
			auto vl = std::dynamic_pointer_cast<VectorLayer>(l);
			if (!vl || !vl->visible || !vl->db) continue;
			auto c = RunQuery(vl, q);
			for (int i : c ? c->ids : std::vector<int>())
				if (auto g = vl->LoadGeom(i))
					for (auto& p : g->pts)
					{
						double d = std::hypot(p.x - x, p.y - y);
						if (d <= best) { best = d; sx = p.x; sy = p.y; found = true; }
					}
		}
		return found;
	}
	Pt NodeAt(int px, int py) const
	{
		Pt p;
		ToMap(px, py, p.x, p.y);
		SnapAt(px, py, p.x, p.y);
		p.type = 1;	// PointType.DrawPoint
		return p;
	}
	std::shared_ptr<VectorLayer> EditSel() const
	{
		Map* m = M();
		auto e = edit.lock();
		return m && e && m->sel->layer.lock() == e ? e : nullptr;
	}
	void Commit(std::vector<Rec> recs)
	{
		if (recs.empty()) return;
		undo.push_back(recs);
		redo.clear();
	}
	int AddObject(const std::vector<Pt>& nodes)
	{
		auto e = edit.lock();
		Map* m = M();
		if (!e || !m) return -1;
		auto f = e->NewFeature();
		f->geom = std::make_shared<Geom>();
		f->geom->type = e->gtype;
		f->geom->style = e->style;
		f->geom->pts = nodes;
		int id = e->Insert(*f);
		if (id < 0) return -1;
		f->id = id;
		Commit({{e, id, nullptr, f}});
		m->sel->layer = e;
		m->sel->ids.assign(1, id);
		return id;
	}
	int Complete()
	{
		auto e = edit.lock();
		std::vector<Pt> nodes;
		for (auto& p : pending) if (nodes.empty() || p.x != nodes.back().x || p.y != nodes.back().y) nodes.push_back(p);
		pending.clear();
		size_t need = e && e->gtype % 10 == GT_REGION ? 3 : 2;
		if (!e || nodes.size() < need) return -1;
		return AddObject(nodes);
	}
	// Applies a change of one feature: before -> after (either may be null: add or delete)
	static bool Apply(const Rec& r, bool forward)
	{
		auto& from = forward ? r.before : r.after;
		auto& to = forward ? r.after : r.before;
		if (!to) return r.layer->Delete(r.id);
		if (!from) return r.layer->Insert(*to, r.id) == r.id;
		return r.layer->Update(*to);
	}
	bool Modify(const std::shared_ptr<VectorLayer>& e, int id, std::vector<Rec>& recs, void (*change)(Geom&, const void*), const void* arg)
	{
		auto before = e->Load(id);
		if (!before) return false;
		auto after = std::make_shared<Feature>(*before);
		after->geom = before->geom->Clone();
		change(*after->geom, arg);
		if (!e->Update(*after)) return false;
		recs.push_back({e, id, before, after});
		return true;
	}
	void LDown(int f, int x, int y)
	{
		down = 1; x0 = lx = x; y0 = ly = y; flags = f;
		if (action == 23)	// EditVertex: pick a node of a selected feature
		{
			vId = vIndex = -1;
			auto e = EditSel();
			std::shared_ptr<VectorLayer> l;
			int id;
			if (!e && Pick(x, y, l, id) && l == edit.lock()) { M()->sel->layer = l; M()->sel->ids.assign(1, id); e = l; }
			if (!e) return;
			double mx, my, tol = 4 * Res();
			ToMap(x, y, mx, my);
			for (int i : M()->sel->ids)
				if (auto g = e->LoadGeom(i))
					for (size_t k = 0; k < g->pts.size(); k++)
						if (std::hypot(g->pts[k].x - mx, g->pts[k].y - my) <= tol) { vId = i; vIndex = (int)k; return; }
		}
		else if (action == 22)	// EditMove: a click off the selection picks the feature under it
		{
			std::shared_ptr<VectorLayer> l;
			int id;
			if (Pick(x, y, l, id) && l == edit.lock() && !(EditSel() && M()->sel->Has(id))) { M()->sel->layer = l; M()->sel->ids.assign(1, id); }
		}
	}
	void LMove(int x, int y)
	{
		if (down && action == 1)
		{
			Map* m = M();
			if (m) { m->cx -= (x - lx) * Res(); m->cy += (y - ly) * Res(); }
		}
		lx = x; ly = y;
	}
	void LUp(int f, int x, int y)
	{
		LMove(x, y);
		bool wasDown = down;
		down = 0;
		Map* m = M();
		if (!m || !wasDown) return;
		bool drag = std::abs(x - x0) > 3 || std::abs(y - y0) > 3;
		double mx, my;
		ToMap(x, y, mx, my);
		Rect rc;
		double ax, ay;
		ToMap(x0, y0, ax, ay);
		rc.Add(ax, ay); rc.Add(mx, my);
		switch (action)
		{
		case 2:	// ZoomIn
		case 4:	// ZoomFree
			if (drag) ViewBy(rc);
			else { m->cx = mx + (m->cx - mx) / 2; m->cy = my + (m->cy - my) / 2; m->res = Res() / 2; }
			break;
		case 3:	// ZoomOut
			m->cx = mx + (m->cx - mx) * 2; m->cy = my + (m->cy - my) * 2; m->res = Res() * 2;
			break;
		case 5:	// Select: the nearest feature, or those in the dragged rectangle
			if (drag)
			{
				Geom g;
				g.type = GT_REGION;
				Pt p;
				p.x = rc.l; p.y = rc.b; g.pts.push_back(p); p.x = rc.r; g.pts.push_back(p); p.y = rc.t; g.pts.push_back(p); p.x = rc.l; g.pts.push_back(p);
				SelectGeom(g, f & 4);
			}
			else
			{
				std::shared_ptr<VectorLayer> l;
				int id;
				if (!Pick(x, y, l, id)) { if (!(f & 4)) m->sel->ids.clear(); break; }
				if (!(f & 4) || m->sel->layer.lock() != l) { m->sel->layer = l; m->sel->ids.assign(1, id); }
				else if (m->sel->Has(id)) m->sel->ids.erase(std::find(m->sel->ids.begin(), m->sel->ids.end(), id));
				else m->sel->ids.push_back(id);
			}
			break;
		case 6:	// SelectByPolygon: clicks add nodes, a double click selects
		{
			Pt p;
			p.x = mx; p.y = my;
			pending.push_back(p);
			break;
		}
		case 21:	// EditAdd: a point at once; nodes of a line or region until a double click
		{
			auto e = edit.lock();
			if (!e) break;
			if (e->gtype % 10 == GT_POINT) AddObject({NodeAt(x, y)});
			else pending.push_back(NodeAt(x, y));
			break;
		}
		case 22:	// EditMove
		{
			auto e = EditSel();
			if (!e || !drag) break;
			double d[2] = {mx - ax, my - ay};
			std::vector<Rec> recs;
			for (int id : m->sel->ids)
				Modify(e, id, recs, [](Geom& g, const void* a) { for (auto& p : g.pts) { p.x += ((const double*)a)[0]; p.y += ((const double*)a)[1]; } }, d);
			Commit(recs);
			break;
		}
		case 23:	// EditVertex: the picked node goes where the button is released
		{
			auto e = EditSel();
			if (!e || vId < 0 || !drag) break;
			Pt n = NodeAt(x, y);
			double a[3] = {n.x, n.y, (double)vIndex};
			std::vector<Rec> recs;
			Modify(e, vId, recs, [](Geom& g, const void* v) { auto d = (const double*)v; size_t k = (size_t)d[2]; if (k < g.pts.size()) { g.pts[k].x = d[0]; g.pts[k].y = d[1]; } }, a);
			Commit(recs);
			break;
		}
		case 24:	// AddVertex: a node on the nearest segment of a selected feature
		{
			auto e = EditSel();
			if (!e) break;
			double tol = 4 * Res();
			for (int id : m->sel->ids)
			{
				auto g = e->LoadGeom(id);
				if (!g || g->Base() == GT_POINT) continue;
				int n = (int)g->pts.size(), segs = g->Base() == GT_REGION ? n : n - 1, at = -1;
				double best = tol;
				for (int i = 0; i < segs; i++)
				{
					Geom s;
					s.type = GT_LINE;
					s.pts = {g->pts[i], g->pts[(i + 1) % n]};
					double dd = GeomDist(s, mx, my);
					if (dd <= best) { best = dd; at = i; }
				}
				if (at < 0) continue;
				Pt node = NodeAt(x, y);
				double a[3] = {node.x, node.y, (double)at};
				std::vector<Rec> recs;
				Modify(e, id, recs, [](Geom& gg, const void* v) {
					auto d = (const double*)v;
					size_t k = (size_t)d[2];
					Pt p = gg.pts[k];
					p.x = d[0]; p.y = d[1];
					gg.pts.insert(gg.pts.begin() + k + 1, p);
				}, a);
				Commit(recs);
				vId = id; vIndex = at + 1;
				break;
			}
			break;
		}
		}
	}
	void DblClk()
	{
		if (action == 21) Complete();
		else if (action == 6)
		{
			Geom g;
			g.type = GT_REGION;
			g.pts = pending;
			pending.clear();
			if (g.pts.size() >= 3) SelectGeom(g, flags & 4);
		}
	}
};

// ---- Layout view state
struct LayoutView : View
{
	double cx = 0, cy = 0, ratio = 0;	// layout units per device pixel
	std::weak_ptr<LayoutElement> sel;
	Layout* L() const { return proj ? proj->layout.get() : nullptr; }
	double R() const { return ratio > 0 ? ratio : 1; }
	void ToLayout(int px, int py, double& x, double& y) const { x = cx + (px - w / 2.0) * R(); y = cy - (py - h / 2.0) * R(); }
	void ViewBy(const Rect& r)
	{
		if (r.empty) return;
		cx = (r.l + r.r) / 2; cy = (r.t + r.b) / 2;
		double q = std::max((r.r - r.l) / std::max(1, w), (r.t - r.b) / std::max(1, h));
		if (q > 0) ratio = q;
	}
	void ViewEntire()
	{
		Layout* l = L();
		if (!l) return;
		Rect r = l->Bounds();
		double d = std::max(r.r - r.l, r.t - r.b) * 0.05;
		r.l -= d; r.r += d; r.b -= d; r.t += d;
		ViewBy(r);
	}
	// Map units per layout unit of the layout map
	static double MapPerLayout(const LayoutElement& lm, const CoordSys* cs)
	{
		return lm.mscale > 0 ? 0.0001 / lm.mscale / MetersPerUnit(cs) : 1;
	}
	void LDown(int f, int x, int y)
	{
		down = 1; x0 = lx = x; y0 = ly = y; flags = f;
		Layout* l = L();
		if (!l || (action != 5 && action != 22)) return;
		double mx, my;
		ToLayout(x, y, mx, my);
		auto cur = sel.lock();
		if (action == 22 && cur && mx >= cur->rc.l && mx <= cur->rc.r && my >= cur->rc.b && my <= cur->rc.t) return;
		sel.reset();
		for (auto it = l->elements.rbegin(); it != l->elements.rend(); ++it)
			if ((*it)->etype != LE_PAPER && mx >= (*it)->rc.l && mx <= (*it)->rc.r && my >= (*it)->rc.b && my <= (*it)->rc.t) { sel = *it; break; }
	}
	void LMove(int x, int y)
	{
		if (down && action == 1) { cx -= (x - lx) * R(); cy += (y - ly) * R(); }
		lx = x; ly = y;
	}
	void LUp(int x, int y)
	{
		LMove(x, y);
		bool wasDown = down;
		down = 0;
		Layout* l = L();
		if (!l || !wasDown) return;
		bool drag = std::abs(x - x0) > 3 || std::abs(y - y0) > 3;
		double ax, ay, bx, by;
		ToLayout(x0, y0, ax, ay);
		ToLayout(x, y, bx, by);
		Rect rc;
		rc.Add(ax, ay); rc.Add(bx, by);
		auto lm = l->Find(LE_MAP);
		double k = lm ? MapPerLayout(*lm, proj->map->CS().get()) : 1;
		switch (action)
		{
		case 2: case 4:
			if (drag) ViewBy(rc);
			else { cx = bx + (cx - bx) / 2; cy = by + (cy - by) / 2; ratio = R() / 2; }
			break;
		case 3: cx = bx + (cx - bx) * 2; cy = by + (cy - by) * 2; ratio = R() * 2; break;
		case 22:
			if (auto e = sel.lock())
				if (drag) { e->rc.l += bx - ax; e->rc.r += bx - ax; e->rc.t += by - ay; e->rc.b += by - ay; }
			break;
		case 101: if (lm && drag) { lm->mcx -= (bx - ax) * k; lm->mcy -= (by - ay) * k; } break;
		case 102: if (lm) lm->mscale *= 2; break;
		case 103: if (lm) lm->mscale /= 2; break;
		case 104:
			if (lm && drag && lm->mscale > 0)
			{
				double fx = (lm->rc.l + lm->rc.r) / 2, fy = (lm->rc.t + lm->rc.b) / 2;
				lm->mcx += ((rc.l + rc.r) / 2 - fx) * k; lm->mcy += ((rc.t + rc.b) / 2 - fy) * k;
				lm->mscale *= std::min((lm->rc.r - lm->rc.l) / std::max(1e-9, rc.r - rc.l), (lm->rc.t - lm->rc.b) / std::max(1e-9, rc.t - rc.b));
			}
			else if (lm) lm->mscale *= 2;
			break;
		}
	}
};

}	// namespace

extern "C" {

// ---- Layout
EXPORT BOOL EM_LY_AddLayoutElement(void* h, void* hElement)
{
	LOCK;
	auto l = P<Layout>(h);
	auto e = SP<LayoutElement>(hElement);
	if (!l || !e || std::find(l->elements.begin(), l->elements.end(), e) != l->elements.end()) return 0;
	l->elements.push_back(e);
	return 1;
}
EXPORT int EM_LY_GetLayoutElementCount(void* h) { LOCK; auto l = P<Layout>(h); return l ? (int)l->elements.size() : 0; }
EXPORT void* EM_LY_GetLayoutElementAt(void* h, int i)
{
	LOCK;
	auto l = P<Layout>(h);
	if (!l || i < 0 || i >= (int)l->elements.size()) return nullptr;
	auto& e = l->elements[i];
	return e->etype == LE_PAPER || e->etype == LE_MAP ? HStable(e.get()) : HOwned(e);	// their wrappers never destroy
}
// The paper and the map belong to the layout itself and stay
EXPORT BOOL EM_LY_RemoveAt(void* h, int i)
{
	LOCK;
	auto l = P<Layout>(h);
	if (!l || i < 0 || i >= (int)l->elements.size() || l->elements[i]->etype == LE_PAPER || l->elements[i]->etype == LE_MAP) return 0;
	l->elements.erase(l->elements.begin() + i);
	return 1;
}
EXPORT void EM_LY_RemoveAllLayoutElement(void* h)
{
	LOCK;
	auto l = P<Layout>(h);
	if (!l) return;
	l->elements.erase(std::remove_if(l->elements.begin(), l->elements.end(),
		[](const std::shared_ptr<LayoutElement>& e) { return e->etype != LE_PAPER && e->etype != LE_MAP; }), l->elements.end());
}
EXPORT BOOL EM_LY_Close(void* h) { LOCK; auto l = P<Layout>(h); if (!l) return 0; l->Reset(); return 1; }
EXPORT void* EM_LY_GetLayoutMap(void* h) { LOCK; auto l = P<Layout>(h); auto e = l ? l->Find(LE_MAP) : nullptr; return e ? HStable(e.get()) : nullptr; }
EXPORT void* EM_LY_GetLayoutPaper(void* h) { LOCK; auto l = P<Layout>(h); auto e = l ? l->Find(LE_PAPER) : nullptr; return e ? HStable(e.get()) : nullptr; }
EXPORT void EM_LY_GetBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto y = P<Layout>(h);
	Rect rc = y ? y->Bounds() : Rect();
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}

// ---- Layout elements
static std::shared_ptr<LayoutElement> NewElement(int t) { auto e = std::make_shared<LayoutElement>(); e->etype = t; return e; }
EXPORT int EM_LE_GetType(void* h) { LOCK; auto e = P<LayoutElement>(h); return e ? e->etype : 0; }
EXPORT void EM_LE_GetBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto e = P<LayoutElement>(h);
	Rect rc = e ? e->rc : Rect();
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT void EM_LE_SetBounds(void* h, double l, double t, double r, double b)
{
	LOCK;
	if (auto e = P<LayoutElement>(h)) { e->rc = Rect(); e->rc.Add(l, t); e->rc.Add(r, b); }
}
EXPORT void* EM_LD_CreateInstance() { LOCK; return HOwned(NewElement(LE_DIRECTION)); }
EXPORT void EM_LD_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT int EM_LD_GetDirectionStyle(void* h) { LOCK; auto e = P<LayoutElement>(h); return e ? e->style : 0; }
EXPORT void EM_LD_SetDirectionStyle(void* h, int n) { LOCK; if (auto e = P<LayoutElement>(h)) e->style = n; }
EXPORT void* EM_LL_CreateInstance() { LOCK; return HOwned(NewElement(LE_LEGEND)); }
EXPORT void EM_LL_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void* EM_LS_CreateInstance() { LOCK; return HOwned(NewElement(LE_SCALE)); }
EXPORT void EM_LS_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT int EM_LS_GetScaleStyle(void* h) { LOCK; auto e = P<LayoutElement>(h); return e ? e->style : 0; }
EXPORT void EM_LS_SetScaleStyle(void* h, int n) { LOCK; if (auto e = P<LayoutElement>(h)) e->style = n; }
EXPORT void* EM_LAT_CreateInstance() { LOCK; return HOwned(NewElement(LE_ARTTEXT)); }
EXPORT void EM_LAT_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT void EM_LAT_GetText(void* h, char* s) { LOCK; auto e = P<LayoutElement>(h); Out(s, e ? e->text : ""); }
EXPORT void EM_LAT_SetText(void* h, const char* s) { LOCK; if (auto e = P<LayoutElement>(h)) e->text = In(s); }
// n: fore, back, weight, style, align, bold, underline, italic, strike-out, back opaque, halo, shadow; d: angle, italic angle, width, height
EXPORT void EM_LAT_GetStyle(void* h, int* n, double* d, char* face)
{
	LOCK;
	auto e = P<LayoutElement>(h);
	TextStyleN s = e ? e->ts : TextStyleN();
	int v[12] = {s.clrFore, s.clrBack, s.nWeight, s.nStyle, s.nAlign, s.bBold, s.bUnderline, s.bItalic, s.bStrikeOut, s.bBackOpaque, s.bHalo, s.bShadow};
	memcpy(n, v, sizeof v);
	d[0] = s.dAngle; d[1] = s.dItalicAngle; d[2] = s.dWidth; d[3] = s.dHeight;
	Out(face, s.face);
}
EXPORT void EM_LAT_SetStyle(void* h, int* n, double* d, const char* face)
{
	LOCK;
	auto e = P<LayoutElement>(h);
	if (!e) return;
	TextStyleN& s = e->ts;
	s.clrFore = n[0]; s.clrBack = n[1]; s.nWeight = n[2]; s.nStyle = n[3]; s.nAlign = n[4]; s.bBold = n[5]; s.bUnderline = n[6];
	s.bItalic = n[7]; s.bStrikeOut = n[8]; s.bBackOpaque = n[9]; s.bHalo = n[10]; s.bShadow = n[11];
	s.dAngle = d[0]; s.dItalicAngle = d[1]; s.dWidth = d[2]; s.dHeight = d[3];
	s.face = In(face);
}
EXPORT void EM_LM_GetMapCenter(void* h, double* x, double* y) { LOCK; auto e = P<LayoutElement>(h); *x = e ? e->mcx : 0; *y = e ? e->mcy : 0; }
EXPORT void EM_LM_SetMapCenter(void* h, double x, double y) { LOCK; if (auto e = P<LayoutElement>(h)) { e->mcx = x; e->mcy = y; } }
EXPORT double EM_LM_GetMapScale(void* h) { LOCK; auto e = P<LayoutElement>(h); return e ? e->mscale : 0; }
EXPORT void EM_LM_SetMapScale(void* h, double d) { LOCK; if (auto e = P<LayoutElement>(h)) e->mscale = d; }
EXPORT BOOL EM_LP_IsPortrait(void* h) { LOCK; auto e = P<LayoutElement>(h); return e ? e->portrait : 0; }
EXPORT void EM_LP_SetPortrait(void* h, BOOL b) { LOCK; if (auto e = P<LayoutElement>(h)) { e->portrait = b ? 1 : 0; PaperBounds(*e); } }
EXPORT int EM_LP_GetPaperFormat(void* h) { LOCK; auto e = P<LayoutElement>(h); return e ? e->format : 0; }
EXPORT void EM_LP_SetPaperFormat(void* h, int n) { LOCK; if (auto e = P<LayoutElement>(h)) { e->format = n; PaperBounds(*e); } }
EXPORT void EM_LP_GetMargin(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto e = P<LayoutElement>(h);
	*l = e ? e->margin[0] : 0; *t = e ? e->margin[1] : 0; *r = e ? e->margin[2] : 0; *b = e ? e->margin[3] : 0;
}
EXPORT void EM_LP_SetMargin(void* h, double l, double t, double r, double b)
{
	LOCK;
	if (auto e = P<LayoutElement>(h)) { e->margin[0] = l; e->margin[1] = t; e->margin[2] = r; e->margin[3] = b; }
}

// ---- Map view
EXPORT void* EM_MV_CreateInstance() { LOCK; return HOwned(std::make_shared<MapView>()); }
EXPORT void EM_MV_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT BOOL EM_MV_Attach(void* h, void* hProject, void*)
{
	LOCK;
	auto v = P<MapView>(h);
	auto p = SP<Project>(hProject);
	if (!v || !p) return 0;
	v->proj = p;
	v->edit.reset(); v->pending.clear(); v->undo.clear(); v->redo.clear();
	if (p->map->res <= 0) v->ViewEntire();
	return 1;
}
EXPORT BOOL EM_MV_Detach(void* h) { LOCK; auto v = P<MapView>(h); if (!v || !v->proj) return 0; v->proj.reset(); v->edit.reset(); return 1; }
EXPORT void* EM_MV_GetMap(void* h) { LOCK; auto v = P<MapView>(h); return v && v->proj ? HStable(v->proj->map.get()) : nullptr; }
EXPORT void* EM_MV_GetResource(void* h) { LOCK; auto v = P<MapView>(h); return v && v->proj ? HStable(v->proj->res.get()) : nullptr; }
EXPORT BOOL EM_MV_OnRender(void* h, void*, int width, int height)
{
	LOCK;
	auto v = P<MapView>(h);
	if (!v || width <= 0 || height <= 0) return 0;
	v->w = width; v->h = height;
	return v->proj != nullptr;
}
EXPORT void EM_MV_Refresh(void*) {}
EXPORT void EM_MV_RefreshTrackingLayer(void*) {}
EXPORT BOOL EM_MV_OutputMapToFile(void* h, const char* strFile) { LOCK; auto v = P<MapView>(h); return v && WritePlainBmp(PathIn(strFile), v->w, v->h, 96); }
EXPORT void EM_MV_SetAction(void* h, int a) { LOCK; if (auto v = P<MapView>(h)) { v->action = a; v->pending.clear(); v->down = 0; } }
EXPORT int EM_MV_GetAction(void* h) { LOCK; auto v = P<MapView>(h); return v ? v->action : 0; }
EXPORT void EM_MV_GetCenter(void* h, double* x, double* y) { LOCK; auto v = P<MapView>(h); Map* m = v ? v->M() : nullptr; *x = m ? m->cx : 0; *y = m ? m->cy : 0; }
EXPORT void EM_MV_SetCenter(void* h, double* x, double* y) { LOCK; auto v = P<MapView>(h); if (Map* m = v ? v->M() : nullptr) { m->cx = *x; m->cy = *y; } }
EXPORT void EM_MV_GetScale(void* h, double* d) { LOCK; auto v = P<MapView>(h); Map* m = v ? v->M() : nullptr; *d = m ? m->Scale() : 0; }
EXPORT void EM_MV_SetScale(void* h, double* d) { LOCK; auto v = P<MapView>(h); if (Map* m = v ? v->M() : nullptr) m->SetScale(*d); }
EXPORT void EM_MV_GetMapBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto v = P<MapView>(h);
	Rect rc = v && v->M() ? v->M()->Bounds() : Rect();
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT void EM_MV_GetViewBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto v = P<MapView>(h);
	Rect rc = v && v->M() ? v->ViewRect() : Rect();
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT void EM_MV_ViewByBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto v = P<MapView>(h);
	if (!v) return;
	Rect rc;
	rc.Add(*l, *t); rc.Add(*r, *b);
	v->ViewBy(rc);
}
EXPORT void EM_MV_ViewEntire(void* h) { LOCK; if (auto v = P<MapView>(h)) v->ViewEntire(); }
EXPORT BOOL EM_MV_DPToMPPoint(void* h, int x, int y, double* mx, double* my)
{
	LOCK;
	auto v = P<MapView>(h);
	*mx = *my = 0;
	if (!v || !v->M()) return 0;
	v->ToMap(x, y, *mx, *my);
	return 1;
}
EXPORT BOOL EM_MV_DPToMPRect(void* h, int l, int t, int r, int b, double* ml, double* mt, double* mr, double* mb)
{
	LOCK;
	auto v = P<MapView>(h);
	*ml = *mt = *mr = *mb = 0;
	if (!v || !v->M()) return 0;
	v->ToMap(l, t, *ml, *mt);
	v->ToMap(r, b, *mr, *mb);
	return 1;
}
EXPORT BOOL EM_MV_DPToMPSize(void* h, int w, int hh, double* mw, double* mh)
{
	LOCK;
	auto v = P<MapView>(h);
	*mw = *mh = 0;
	if (!v || !v->M()) return 0;
	*mw = w * v->Res(); *mh = hh * v->Res();
	return 1;
}
EXPORT BOOL EM_MV_MPToDPPoint(void* h, double* mx, double* my, int* x, int* y)
{
	LOCK;
	auto v = P<MapView>(h);
	*x = *y = 0;
	if (!v || !v->M()) return 0;
	v->ToDev(*mx, *my, *x, *y);
	return 1;
}
EXPORT BOOL EM_MV_MPToDPRect(void* h, double* ml, double* mt, double* mr, double* mb, int* l, int* t, int* r, int* b)
{
	LOCK;
	auto v = P<MapView>(h);
	*l = *t = *r = *b = 0;
	if (!v || !v->M()) return 0;
	v->ToDev(*ml, *mt, *l, *t);
	v->ToDev(*mr, *mb, *r, *b);
	return 1;
}
EXPORT BOOL EM_MV_MPToDPSize(void* h, double* mw, double* mh, int* w, int* hh)
{
	LOCK;
	auto v = P<MapView>(h);
	*w = *hh = 0;
	if (!v || !v->M()) return 0;
	*w = (int)std::lround(*mw / v->Res()); *hh = (int)std::lround(*mh / v->Res());
	return 1;
}
EXPORT BOOL EM_MV_OnLButtonDown(void* h, int f, int x, int y) { LOCK; auto v = P<MapView>(h); if (!v || !v->M()) return 0; v->LDown(f, x, y); return 1; }
EXPORT BOOL EM_MV_OnLButtonUp(void* h, int f, int x, int y) { LOCK; auto v = P<MapView>(h); if (!v || !v->M()) return 0; v->LUp(f, x, y); return 1; }
EXPORT BOOL EM_MV_OnMouseMove(void* h, int, int x, int y) { LOCK; auto v = P<MapView>(h); if (!v || !v->M()) return 0; v->LMove(x, y); return 1; }
EXPORT BOOL EM_MV_OnLButtonDblClk(void* h, int f, int, int) { LOCK; auto v = P<MapView>(h); if (!v || !v->M()) return 0; v->flags = f; v->DblClk(); return 1; }
// Wheel: each notch (120) zooms by two around the pointer
EXPORT BOOL EM_MV_OnMouseWheel(void* h, int, int zDelta, int x, int y)
{
	LOCK;
	auto v = P<MapView>(h);
	Map* m = v ? v->M() : nullptr;
	if (!m || zDelta == 0) return 0;
	double mx, my, k = std::pow(2.0, -zDelta / 120.0);
	v->ToMap(x, y, mx, my);
	m->cx = mx + (m->cx - mx) * k; m->cy = my + (m->cy - my) * k; m->res = v->Res() * k;
	return 1;
}
EXPORT int EM_MV_CompleteAddObject(void* h) { LOCK; auto v = P<MapView>(h); return v ? v->Complete() : -1; }
EXPORT BOOL EM_MV_SetEditLayer(void* h, const char* s)
{
	LOCK;
	auto v = P<MapView>(h);
	Map* m = v ? v->M() : nullptr;
	int i = m ? m->Index(In(s)) : -1;
	auto vl = i >= 0 ? std::dynamic_pointer_cast<VectorLayer>(m->layers[i]) : nullptr;
	if (!vl) return 0;
	v->edit = vl; v->pending.clear(); v->vId = -1;
	return 1;
}
EXPORT BOOL EM_MV_SetEditLayerAt(void* h, int i)
{
	LOCK;
	auto v = P<MapView>(h);
	Map* m = v ? v->M() : nullptr;
	auto vl = m && i >= 0 && i < (int)m->layers.size() ? std::dynamic_pointer_cast<VectorLayer>(m->layers[i]) : nullptr;
	if (!vl) return 0;
	v->edit = vl; v->pending.clear(); v->vId = -1;
	return 1;
}
EXPORT BOOL EM_MV_IsEditing(void* h) { LOCK; auto v = P<MapView>(h); return v && v->edit.lock() != nullptr; }
EXPORT void EM_MV_StopEditing(void* h) { LOCK; if (auto v = P<MapView>(h)) { v->edit.reset(); v->pending.clear(); v->vId = -1; } }
EXPORT BOOL EM_MV_DeleteSelectObject(void* h)
{
	LOCK;
	auto v = P<MapView>(h);
	auto e = v ? v->EditSel() : nullptr;
	if (!e) return 0;
	std::vector<Rec> recs;
	for (int id : v->M()->sel->ids)
	{
		auto before = e->Load(id);
		if (before && e->Delete(id)) recs.push_back({e, id, before, nullptr});
	}
	v->M()->sel->ids.clear();
	v->vId = -1;
	v->Commit(recs);
	return !recs.empty();
}
EXPORT BOOL EM_MV_DeleteSelectObjectVertex(void* h)
{
	LOCK;
	auto v = P<MapView>(h);
	auto e = v ? v->EditSel() : nullptr;
	if (!e || v->vId < 0 || !v->M()->sel->Has(v->vId)) return 0;
	auto g = e->LoadGeom(v->vId);
	size_t keep = g && g->Base() == GT_REGION ? 3 : 2;
	if (!g || g->Base() == GT_POINT || g->pts.size() <= keep || v->vIndex >= (int)g->pts.size()) return 0;
	std::vector<Rec> recs;
	double k = v->vIndex;
	v->Modify(e, v->vId, recs, [](Geom& gg, const void* a) { gg.pts.erase(gg.pts.begin() + (size_t)*(const double*)a); }, &k);
	v->Commit(recs);
	v->vId = -1;
	return !recs.empty();
}
EXPORT BOOL EM_MV_OnUndo(void* h)
{
	LOCK;
	auto v = P<MapView>(h);
	if (!v || v->undo.empty()) return 0;
	auto recs = v->undo.back();
	v->undo.pop_back();
	for (auto it = recs.rbegin(); it != recs.rend(); ++it) MapView::Apply(*it, false);
	v->redo.push_back(recs);
	return 1;
}
EXPORT BOOL EM_MV_OnRedo(void* h)
{
	LOCK;
	auto v = P<MapView>(h);
	if (!v || v->redo.empty()) return 0;
	auto recs = v->redo.back();
	v->redo.pop_back();
	for (auto& r : recs) MapView::Apply(r, true);
	v->undo.push_back(recs);
	return 1;
}
EXPORT void EM_MV_EnableSnap(void* h, BOOL b) { LOCK; if (auto v = P<MapView>(h)) v->snap = b ? 1 : 0; }
EXPORT BOOL EM_MV_IsEnableSnap(void* h) { LOCK; auto v = P<MapView>(h); return v ? v->snap : 0; }
EXPORT BOOL EM_MV_Snap(void* h, int x, int y, double* sx, double* sy)
{
	LOCK;
	auto v = P<MapView>(h);
	*sx = *sy = 0;
	return v && v->SnapAt(x, y, *sx, *sy);
}

// ---- Layout view
EXPORT void* EM_LV_CreateInstance() { LOCK; return HOwned(std::make_shared<LayoutView>()); }
EXPORT void EM_LV_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT BOOL EM_LV_Attach(void* h, void* hProject, void*)
{
	LOCK;
	auto v = P<LayoutView>(h);
	auto p = SP<Project>(hProject);
	if (!v || !p) return 0;
	v->proj = p;
	if (auto lm = p->layout->Find(LE_MAP))
		if (lm->mscale <= 0) { lm->mcx = p->map->cx; lm->mcy = p->map->cy; lm->mscale = p->map->Scale(); }
	if (v->ratio <= 0) v->ViewEntire();
	return 1;
}
EXPORT BOOL EM_LV_Detach(void* h) { LOCK; auto v = P<LayoutView>(h); if (!v || !v->proj) return 0; v->proj.reset(); return 1; }
EXPORT BOOL EM_LV_OnRender(void* h, void*, int width, int height)
{
	LOCK;
	auto v = P<LayoutView>(h);
	if (!v || width <= 0 || height <= 0) return 0;
	v->w = width; v->h = height;
	return v->proj != nullptr;
}
EXPORT void EM_LV_SetAction(void* h, int a) { LOCK; if (auto v = P<LayoutView>(h)) { v->action = a; v->down = 0; } }
EXPORT int EM_LV_GetAction(void* h) { LOCK; auto v = P<LayoutView>(h); return v ? v->action : 0; }
EXPORT BOOL EM_LV_OnLButtonDown(void* h, int f, int x, int y) { LOCK; auto v = P<LayoutView>(h); if (!v || !v->L()) return 0; v->LDown(f, x, y); return 1; }
EXPORT BOOL EM_LV_OnLButtonUp(void* h, int, int x, int y) { LOCK; auto v = P<LayoutView>(h); if (!v || !v->L()) return 0; v->LUp(x, y); return 1; }
EXPORT BOOL EM_LV_OnMouseMove(void* h, int, int x, int y) { LOCK; auto v = P<LayoutView>(h); if (!v || !v->L()) return 0; v->LMove(x, y); return 1; }
EXPORT BOOL EM_LV_OnLButtonDblClk(void* h, int, int, int) { LOCK; auto v = P<LayoutView>(h); return v && v->L(); }
EXPORT BOOL EM_LV_OnMouseWheel(void* h, int, int zDelta, int x, int y)
{
	LOCK;
	auto v = P<LayoutView>(h);
	if (!v || zDelta == 0) return 0;
	double lx, ly, k = std::pow(2.0, -zDelta / 120.0);
	v->ToLayout(x, y, lx, ly);
	v->cx = lx + (v->cx - lx) * k; v->cy = ly + (v->cy - ly) * k; v->ratio = v->R() * k;
	return 1;
}
EXPORT void EM_LV_GetCenter(void* h, double* x, double* y) { LOCK; auto v = P<LayoutView>(h); *x = v ? v->cx : 0; *y = v ? v->cy : 0; }
EXPORT void EM_LV_SetCenter(void* h, double* x, double* y) { LOCK; if (auto v = P<LayoutView>(h)) { v->cx = *x; v->cy = *y; } }
EXPORT void EM_LV_GetCoordRatio(void* h, double* d) { LOCK; auto v = P<LayoutView>(h); *d = v ? v->ratio : 0; }
EXPORT void EM_LV_SetCoordRatio(void* h, double* d) { LOCK; if (auto v = P<LayoutView>(h)) if (*d > 0) v->ratio = *d; }
EXPORT void EM_LV_GetBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto v = P<LayoutView>(h);
	Rect rc;
	if (v) { double x, y; v->ToLayout(0, 0, x, y); rc.Add(x, y); v->ToLayout(v->w, v->h, x, y); rc.Add(x, y); }
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT void EM_LV_ViewByBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto v = P<LayoutView>(h);
	if (!v) return;
	Rect rc;
	rc.Add(*l, *t); rc.Add(*r, *b);
	v->ViewBy(rc);
}
EXPORT void EM_LV_ViewEntire(void* h) { LOCK; if (auto v = P<LayoutView>(h)) v->ViewEntire(); }
// Actual size: 0.1 mm units on a 96 dpi screen
EXPORT void EM_LV_ViewOriginal(void* h)
{
	LOCK;
	auto v = P<LayoutView>(h);
	if (!v || !v->L()) return;
	Rect r = v->L()->Bounds();
	v->cx = (r.l + r.r) / 2; v->cy = (r.t + r.b) / 2;
	v->ratio = 254.0 / 96;
}
EXPORT void EM_LV_Refresh(void*) {}
EXPORT void* EM_LV_GetLayout(void* h) { LOCK; auto v = P<LayoutView>(h); return v && v->proj ? HStable(v->proj->layout.get()) : nullptr; }
EXPORT BOOL EM_LV_DeleteSelectObject(void* h)
{
	LOCK;
	auto v = P<LayoutView>(h);
	auto e = v ? v->sel.lock() : nullptr;
	Layout* l = v ? v->L() : nullptr;
	if (!e || !l || e->etype == LE_PAPER || e->etype == LE_MAP) return 0;
	auto it = std::find(l->elements.begin(), l->elements.end(), e);
	if (it == l->elements.end()) return 0;
	l->elements.erase(it);
	v->sel.reset();
	return 1;
}
// The paper at the given resolution
EXPORT BOOL EM_LV_OutputToFile(void* h, const char* strFile, double* dpi)
{
	LOCK;
	auto v = P<LayoutView>(h);
	Layout* l = v ? v->L() : nullptr;
	if (!l || *dpi <= 0) return 0;
	Rect r = l->Bounds();
	int w = (int)std::lround((r.r - r.l) / 254 * *dpi), hh = (int)std::lround((r.t - r.b) / 254 * *dpi);
	return WritePlainBmp(PathIn(strFile), w, hh, *dpi);
}

}
