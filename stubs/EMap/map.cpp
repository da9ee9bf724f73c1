// Stand-in for the native GIS engine "EMap.dll" (see EMap.cpp): map, selection, tracking layer, project (.emp, an XML
// file) and resource with its symbol libraries.
// Map layers are kept bottom first: index 0 is drawn first, the last index is on top.
#include "core.h"
#include <algorithm>
#include <fstream>
#include <sstream>

// ---- Map
Rect Map::Bounds() const { Rect r; for (auto& l : layers) r.Add(l->bounds); return r; }
int Map::Index(const std::string& n) const
{
	for (size_t i = 0; i < layers.size(); i++) if (layers[i]->Name() == n) return (int)i;
	for (size_t i = 0; i < layers.size(); i++) if (Lower(layers[i]->Name()) == Lower(n)) return (int)i;
	for (size_t i = 0; i < layers.size(); i++) if (layers[i]->path == PathIn(n.c_str())) return (int)i;	// also by the layer's path
	return -1;
}
std::shared_ptr<CoordSys> Map::CS() const { for (auto& l : layers) if (l->cs) return l->cs; return nullptr; }
// Scale 1:N of a screen at 96 dpi
double Map::Scale() const { return res > 0 ? 0.0254 / 96 / (res * MetersPerUnit(CS().get())) : 0; }
void Map::SetScale(double s) { if (s > 0) res = 0.0254 / 96 / (s * MetersPerUnit(CS().get())); }

// ---- A small XML reader and writer for the project file
namespace {
struct XNode
{
	std::string name;
	std::vector<std::pair<std::string, std::string>> attrs;
	std::vector<XNode> kids;
	std::string A(const char* k) const { for (auto& a : attrs) if (a.first == k) return a.second; return ""; }
	double D(const char* k) const { return atof(A(k).c_str()); }
	int I(const char* k) const { return atoi(A(k).c_str()); }
};
std::string Unescape(const std::string& s)
{
	std::string o;
	for (size_t i = 0; i < s.size(); i++)
	{
		if (s[i] != '&') { o += s[i]; continue; }
		size_t e = s.find(';', i);
		if (e == std::string::npos) { o += s[i]; continue; }
		std::string ent = s.substr(i + 1, e - i - 1);
		if (ent == "amp") o += '&'; else if (ent == "lt") o += '<'; else if (ent == "gt") o += '>';
		else if (ent == "quot") o += '"'; else if (ent == "apos") o += '\'';
		else if (!ent.empty() && ent[0] == '#')
		{
			unsigned c = ent.size() > 1 && (ent[1] == 'x' || ent[1] == 'X') ? strtoul(ent.c_str() + 2, nullptr, 16) : strtoul(ent.c_str() + 1, nullptr, 10);
			if (c < 0x80) o += (char)c;
			else if (c < 0x800) { o += (char)(0xC0 | (c >> 6)); o += (char)(0x80 | (c & 0x3F)); }
			else if (c < 0x10000) { o += (char)(0xE0 | (c >> 12)); o += (char)(0x80 | ((c >> 6) & 0x3F)); o += (char)(0x80 | (c & 0x3F)); }
			else { o += (char)(0xF0 | (c >> 18)); o += (char)(0x80 | ((c >> 12) & 0x3F)); o += (char)(0x80 | ((c >> 6) & 0x3F)); o += (char)(0x80 | (c & 0x3F)); }
		}
		i = e;
	}
	return o;
}
std::string Esc(const std::string& s)
{
	std::string o;
	for (char c : s)
		switch (c)
		{
		case '&': o += "&amp;"; break;
		case '<': o += "&lt;"; break;
		case '>': o += "&gt;"; break;
		case '"': o += "&quot;"; break;
		case '\n': o += "&#10;"; break;
		default: o += c;
		}
	return o;
}
void SkipMisc(const std::string& s, size_t& i)
{
	for (;;)
	{
		while (i < s.size() && s[i] != '<') i++;
		if (s.compare(i, 4, "<!--") == 0) { size_t e = s.find("-->", i); i = e == std::string::npos ? s.size() : e + 3; }
		else if (s.compare(i, 2, "<?") == 0 || s.compare(i, 2, "<!") == 0) { size_t e = s.find('>', i); i = e == std::string::npos ? s.size() : e + 1; }
		else return;
	}
}
bool ParseX(const std::string& s, size_t& i, XNode& n)
{
	SkipMisc(s, i);
	if (i >= s.size() || s[i] != '<') return false;
	size_t j = ++i;
	while (i < s.size() && !isspace((unsigned char)s[i]) && s[i] != '>' && s[i] != '/') i++;
	n.name = s.substr(j, i - j);
	for (;;)
	{
		while (i < s.size() && isspace((unsigned char)s[i])) i++;
		if (i >= s.size()) return false;
		if (s[i] == '/') { size_t e = s.find('>', i); i = e == std::string::npos ? s.size() : e + 1; return true; }
		if (s[i] == '>') { i++; break; }
		size_t k = i;
		while (i < s.size() && s[i] != '=' && !isspace((unsigned char)s[i])) i++;
		std::string key = s.substr(k, i - k);
		while (i < s.size() && s[i] != '"' && s[i] != '\'') i++;
		if (i >= s.size()) return false;
		char q = s[i];
		size_t e = s.find(q, i + 1);
		if (e == std::string::npos) return false;
		n.attrs.push_back({key, Unescape(s.substr(i + 1, e - i - 1))});
		i = e + 1;
	}
	for (;;)
	{
		SkipMisc(s, i);
		if (i >= s.size()) return false;
		if (s.compare(i, 2, "</") == 0) { size_t e = s.find('>', i); i = e == std::string::npos ? s.size() : e + 1; return true; }
		XNode k;
		if (!ParseX(s, i, k)) return false;
		n.kids.push_back(k);
	}
}
std::string Attr(const char* k, const std::string& v) { return std::string(" ") + k + "=\"" + Esc(v) + "\""; }
std::string Attr(const char* k, double v) { return Attr(k, Fmt(v)); }
std::string Dir(const std::string& p) { size_t s = p.find_last_of("/\\"); return s == std::string::npos ? "" : p.substr(0, s + 1); }

void ElementOut(std::ostringstream& o, const LayoutElement& e)
{
	o << "    <LayoutElement" << Attr("Type", e.etype) << Attr("Top", e.rc.t) << Attr("Bottom", e.rc.b) << Attr("Left", e.rc.l)
		<< Attr("Right", e.rc.r) << Attr("Style", e.style) << Attr("Text", e.text) << Attr("TextStyle", e.ts.ToText())
		<< Attr("MapCenterX", e.mcx) << Attr("MapCenterY", e.mcy) << Attr("MapScale", e.mscale) << Attr("Portrait", e.portrait)
		<< Attr("PaperFormat", e.format) << Attr("MarginLeft", e.margin[0]) << Attr("MarginTop", e.margin[1])
		<< Attr("MarginRight", e.margin[2]) << Attr("MarginBottom", e.margin[3]) << "/>\n";
}
std::shared_ptr<LayoutElement> ElementIn(const XNode& x)
{
	auto e = std::make_shared<LayoutElement>();
	e->etype = x.I("Type");
	e->rc.l = x.D("Left"); e->rc.t = x.D("Top"); e->rc.r = x.D("Right"); e->rc.b = x.D("Bottom"); e->rc.empty = false;
	e->style = x.I("Style"); e->text = x.A("Text");
	if (!x.A("TextStyle").empty()) e->ts.FromText(x.A("TextStyle"));
	e->mcx = x.D("MapCenterX"); e->mcy = x.D("MapCenterY"); e->mscale = x.D("MapScale");
	e->portrait = x.A("Portrait").empty() ? 1 : x.I("Portrait");
	e->format = x.A("PaperFormat").empty() ? 9 : x.I("PaperFormat");
	e->margin[0] = x.D("MarginLeft"); e->margin[1] = x.D("MarginTop"); e->margin[2] = x.D("MarginRight"); e->margin[3] = x.D("MarginBottom");
	return e;
}
}	// namespace

// The map and layout objects stay (handles to them stay valid); their content goes
void Project::Clear()
{
	map->name.clear();
	map->layers.clear();
	map->cx = map->cy = map->res = 0;
	map->sel->ids.clear(); map->sel->layer.reset();
	map->track->items.clear();
	layout->Reset();
	path.clear();
	open = 0;
}

bool Project::Write(const std::string& p)
{
	std::ostringstream o;
	o << "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Project" << Attr("Version", "1") << ">\n";
	o << "  <Map" << Attr("Name", map->name) << Attr("CenterX", map->cx) << Attr("CenterY", map->cy) << Attr("Resolution", map->res) << ">\n";
	for (auto& l : map->layers)
	{
		o << "    <Layer" << Attr("Path", l->path) << Attr("Visible", l->visible) << Attr("ScaleMin", l->scaleMin)
			<< Attr("ScaleMax", l->scaleMax) << Attr("Style", l->style.ToText());
		if (l->cs) o << Attr("CoordSysType", l->cs->type) << Attr("Unit", l->cs->unit) << Attr("DistUnit", l->cs->distUnit) << Attr("CoordSys", l->cs->ToWKT());
		o << ">\n";
		if (auto v = std::dynamic_pointer_cast<VectorLayer>(l))
			for (auto& t : v->themes)
			{
				o << "      <Theme" << Attr("Type", t->ttype) << Attr("Field", t->field) << Attr("Flow", t->flow) << Attr("TextStyle", t->text.ToText()) << ">\n";
				for (size_t i = 0; i < t->styles.size(); i++)
					o << "        <Item" << Attr("Value", i < t->keys.size() ? t->keys[i] : "") << Attr("Style", t->styles[i].ToText()) << "/>\n";
				for (double d : t->values) o << "        <Break" << Attr("Value", d) << "/>\n";
				o << "      </Theme>\n";
			}
		o << "    </Layer>\n";
	}
	o << "  </Map>\n  <Layout>\n";
	for (auto& e : layout->elements) ElementOut(o, *e);
	o << "  </Layout>\n  <Resource" << Attr("Path", res->open ? res->path : "") << "/>\n</Project>\n";
	std::ofstream f(p, std::ios::trunc | std::ios::binary);
	f << o.str();
	return (bool)f;
}

bool Project::Read(const std::string& p)
{
	std::ifstream f(p, std::ios::binary);
	if (!f) return false;
	std::stringstream ss;
	ss << f.rdbuf();
	std::string s = ss.str();
	size_t i = s.compare(0, 3, "\xEF\xBB\xBF") == 0 ? 3 : 0;
	XNode root;
	if (!ParseX(s, i, root) || root.name != "Project") return false;
	Clear();
	path = p;
	open = 1;
	for (auto& x : root.kids)
	{
		if (x.name == "Map")
		{
			map->name = x.A("Name"); map->cx = x.D("CenterX"); map->cy = x.D("CenterY"); map->res = x.D("Resolution");
			for (auto& xl : x.kids)
			{
				if (xl.name != "Layer") continue;
				std::string lp = xl.A("Path");
				auto l = OpenLayer(lp);
				if (!l) l = OpenLayer(Dir(p) + FileName(lp, true));	// the project moved together with its layers
				if (!l) continue;
				l->visible = xl.I("Visible"); l->scaleMin = xl.D("ScaleMin"); l->scaleMax = xl.D("ScaleMax");
				if (l->ltype == LT_RASTER)
				{
					l->style.FromText(xl.A("Style"));
					if (!xl.A("CoordSysType").empty())
					{
						l->cs = xl.I("CoordSysType") == CST_NONEARTH ? std::make_shared<CoordSys>() : CSFromWKT(xl.A("CoordSys"));
						if (l->cs) { l->cs->unit = xl.I("Unit"); l->cs->distUnit = xl.I("DistUnit"); }
					}
				}
				auto v = std::dynamic_pointer_cast<VectorLayer>(l);
				for (auto& xt : xl.kids)
				{
					if (xt.name != "Theme" || !v) continue;
					auto t = std::make_shared<Theme>();
					t->ttype = xt.I("Type"); t->field = xt.A("Field"); t->flow = xt.I("Flow"); t->text.FromText(xt.A("TextStyle"));
					for (auto& xi : xt.kids)
					{
						if (xi.name == "Item") { Style st; st.FromText(xi.A("Style")); t->styles.push_back(st); if (t->ttype == TT_UNIQUE) t->keys.push_back(xi.A("Value")); }
						else if (xi.name == "Break") t->values.push_back(xi.D("Value"));
					}
					t->layer = v;
					v->themes.push_back(t);
				}
				map->layers.push_back(l);
			}
		}
		else if (x.name == "Layout")
		{
			layout->elements.clear();
			for (auto& xe : x.kids) if (xe.name == "LayoutElement") layout->elements.push_back(ElementIn(xe));
			if (!layout->Find(LE_PAPER) || !layout->Find(LE_MAP)) layout->Reset();
		}
		else if (x.name == "Resource" && !x.A("Path").empty())
			res->Load(x.A("Path"));
	}
	return true;
}

// ---- Resource: symbol libraries. Without a resource file the stand-in's own basic symbols are there.
static void DefaultSymbols(Resource& r)
{
	static const char* markers[] = {"Dot", "Circle", "Square", "Triangle", "Diamond", "Cross", "X", "Star", "Pin", "Flag"};
	static const char* lines[] = {"Solid", "Dash", "Dot", "DashDot", "DashDotDot", "Double", "Railway", "Arrow"};
	r.marker = std::make_shared<SymbolLib>(); r.line = std::make_shared<SymbolLib>();
	r.marker->kind = 0; r.line->kind = 1;
	for (int i = 0; i < 10; i++) { auto s = std::make_shared<Symbol>(); s->id = i; s->name = markers[i]; r.marker->symbols.push_back(s); }
	for (int i = 0; i < 8; i++) { auto s = std::make_shared<Symbol>(); s->id = i; s->name = lines[i]; s->kind = 1; r.line->symbols.push_back(s); }
}
// File: one symbol per line, "M <id> <name>" or "L <id> <name>"
bool Resource::Load(const std::string& p)
{
	std::ifstream f(p);
	if (!f) return false;
	auto m = std::make_shared<SymbolLib>(), l = std::make_shared<SymbolLib>();
	l->kind = 1;
	std::string text;
	while (std::getline(f, text))
	{
		std::istringstream ls(text);
		std::string k, name;
		int id;
		if (!(ls >> k >> id)) continue;
		std::getline(ls >> std::ws, name);
		auto s = std::make_shared<Symbol>();
		s->id = id; s->name = name; s->kind = k == "L";
		(k == "L" ? l : m)->symbols.push_back(s);
	}
	marker = m; this->line = l;
	path = p; open = 1;
	return true;
}
bool Resource::Write(const std::string& p)
{
	std::ofstream f(p, std::ios::trunc);
	for (auto& s : marker->symbols) f << "M " << s->id << " " << s->name << "\n";
	for (auto& s : line->symbols) f << "L " << s->id << " " << s->name << "\n";
	return (bool)f;
}

static std::shared_ptr<Project> NewProject()
{
	auto p = std::make_shared<Project>();
	p->Clear();
	DefaultSymbols(*p->res);
	return p;
}

extern "C" {

// ---- Map
EXPORT void EM_M_GetName(void* h, char* s) { LOCK; auto m = P<Map>(h); Out(s, m ? m->name : ""); }
EXPORT void EM_M_SetName(void* h, const char* s) { LOCK; if (auto m = P<Map>(h)) m->name = In(s); }
EXPORT BOOL EM_M_AddLayer(void* h, void* hLayer)
{
	LOCK;
	auto m = P<Map>(h);
	auto l = SP<Layer>(hLayer);
	if (!m || !l || std::find(m->layers.begin(), m->layers.end(), l) != m->layers.end()) return 0;
	m->layers.push_back(l);
	return 1;
}
EXPORT void* EM_M_AddLayerPath(void* h, const char* strPath)
{
	LOCK;
	auto m = P<Map>(h);
	if (!m) return nullptr;
	auto l = OpenLayer(PathIn(strPath));
	if (!l) return nullptr;
	m->layers.push_back(l);
	return HStable(l.get());
}
EXPORT void* EM_M_CreateLayer(void* h, int nGeometryType, const char* strPath)
{
	LOCK;
	auto m = P<Map>(h);
	if (!m) return nullptr;
	auto v = std::make_shared<VectorLayer>();
	if (!v->Create(PathIn(strPath), nGeometryType)) return nullptr;
	m->layers.push_back(v);
	return HStable(v.get());
}
EXPORT BOOL EM_M_Close(void* h)
{
	LOCK;
	auto m = P<Map>(h);
	if (!m) return 0;
	m->layers.clear();
	m->sel->ids.clear(); m->sel->layer.reset();
	m->track->items.clear();
	m->cx = m->cy = m->res = 0;
	return 1;
}
EXPORT void EM_M_ComputeBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto m = P<Map>(h);
	Rect rc;
	if (m) { for (auto& y : m->layers) y->ComputeBounds(); rc = m->Bounds(); }
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT void EM_M_GetBounds(void* h, double* l, double* t, double* r, double* b)
{
	LOCK;
	auto m = P<Map>(h);
	Rect rc = m ? m->Bounds() : Rect();
	*l = rc.l; *t = rc.t; *r = rc.r; *b = rc.b;
}
EXPORT void EM_M_GetCenter(void* h, double* x, double* y) { LOCK; auto m = P<Map>(h); *x = m ? m->cx : 0; *y = m ? m->cy : 0; }
EXPORT void EM_M_SetCenter(void* h, double* x, double* y) { LOCK; if (auto m = P<Map>(h)) { m->cx = *x; m->cy = *y; } }
EXPORT void EM_M_GetScale(void* h, double* d) { LOCK; auto m = P<Map>(h); *d = m ? m->Scale() : 0; }
EXPORT void EM_M_SetScale(void* h, double* d) { LOCK; if (auto m = P<Map>(h)) m->SetScale(*d); }
EXPORT void* EM_M_GetCoordSys(void* h) { LOCK; auto m = P<Map>(h); auto c = m ? m->CS() : nullptr; return c ? HOwned(c->Clone()) : nullptr; }
EXPORT void* EM_M_GetLayer(void* h, const char* s)
{
	LOCK;
	auto m = P<Map>(h);
	int i = m ? m->Index(In(s)) : -1;
	return i >= 0 ? HStable(m->layers[i].get()) : nullptr;
}
EXPORT void* EM_M_GetLayerAt(void* h, int i)
{
	LOCK;
	auto m = P<Map>(h);
	return m && i >= 0 && i < (int)m->layers.size() ? HStable(m->layers[i].get()) : nullptr;
}
EXPORT int EM_M_GetLayerCount(void* h) { LOCK; auto m = P<Map>(h); return m ? (int)m->layers.size() : 0; }
EXPORT int EM_M_GetLayerIndexbyName(void* h, const char* s) { LOCK; auto m = P<Map>(h); return m ? m->Index(In(s)) : -1; }
EXPORT void* EM_M_GetSelection(void* h) { LOCK; auto m = P<Map>(h); return m ? HStable(m->sel.get()) : nullptr; }
EXPORT void* EM_M_GetTrackingLayer(void* h) { LOCK; auto m = P<Map>(h); return m ? HStable(m->track.get()) : nullptr; }
EXPORT BOOL EM_M_IsEmpty(void* h) { LOCK; auto m = P<Map>(h); return !m || m->layers.empty(); }
EXPORT BOOL EM_M_MoveTo(void* h, int from, int to)
{
	LOCK;
	auto m = P<Map>(h);
	int n = m ? (int)m->layers.size() : 0;
	if (from < 0 || from >= n || to < 0 || to >= n) return 0;
	auto l = m->layers[from];
	m->layers.erase(m->layers.begin() + from);
	m->layers.insert(m->layers.begin() + to, l);
	return 1;
}
EXPORT BOOL EM_M_MoveTop(void* h, int i) { LOCK; auto m = P<Map>(h); return m && EM_M_MoveTo(h, i, (int)m->layers.size() - 1); }
EXPORT BOOL EM_M_MoveBottom(void* h, int i) { return EM_M_MoveTo(h, i, 0); }
EXPORT BOOL EM_M_MoveUp(void* h, int i) { return EM_M_MoveTo(h, i, i + 1); }
EXPORT BOOL EM_M_MoveDown(void* h, int i) { return EM_M_MoveTo(h, i, i - 1); }
EXPORT BOOL EM_M_RemoveAt(void* h, int i)
{
	LOCK;
	auto m = P<Map>(h);
	if (!m || i < 0 || i >= (int)m->layers.size()) return 0;
	if (m->sel->layer.lock() == m->layers[i]) { m->sel->ids.clear(); m->sel->layer.reset(); }
	m->layers.erase(m->layers.begin() + i);
	return 1;
}
EXPORT BOOL EM_M_Remove(void* h, const char* s) { LOCK; auto m = P<Map>(h); return m && EM_M_RemoveAt(h, m->Index(In(s))); }
EXPORT void EM_M_RemoveAllLayer(void* h) { LOCK; auto m = P<Map>(h); while (m && !m->layers.empty()) EM_M_RemoveAt(h, 0); }

// ---- Selection: ids of one vector layer
EXPORT BOOL EM_SEL_Add(void* h, int id)
{
	LOCK;
	auto s = P<Selection>(h);
	if (!s || s->Has(id)) return 0;
	s->ids.push_back(id);
	return 1;
}
EXPORT int EM_SEL_GetCount(void* h) { LOCK; auto s = P<Selection>(h); return s ? (int)s->ids.size() : 0; }
EXPORT BOOL EM_SEL_FromCursor(void* h, void* hCursor)
{
	LOCK;
	auto s = P<Selection>(h);
	auto c = P<Cursor>(hCursor);
	if (!s || !c || !c->layer) return 0;
	s->layer = c->layer;
	s->ids = c->ids;
	return 1;
}
EXPORT void* EM_SEL_ToCursor(void* h)
{
	LOCK;
	auto s = P<Selection>(h);
	auto l = s ? s->layer.lock() : nullptr;
	if (!l) return nullptr;
	auto c = std::make_shared<Cursor>();
	c->layer = l;
	c->ids = s->ids;
	return HOwned(c);
}
EXPORT void* EM_SEL_GetLayer(void* h) { LOCK; auto s = P<Selection>(h); auto l = s ? s->layer.lock() : nullptr; return l ? HStable(l.get()) : nullptr; }
EXPORT void EM_SEL_SetLayer(void* h, void* hLayer)
{
	LOCK;
	auto s = P<Selection>(h);
	if (!s) return;
	auto l = SP<VectorLayer>(hLayer);
	if (l != s->layer.lock()) s->ids.clear();
	s->layer = l;
}
EXPORT void EM_SEL_RemoveAll(void* h) { LOCK; if (auto s = P<Selection>(h)) s->ids.clear(); }

// ---- Tracking layer: tagged geometries drawn over the map
EXPORT int EM_TK_AddEvent(void* h, void* hGeom, const char* strTag)
{
	LOCK;
	auto t = P<TrackingLayer>(h);
	auto g = P<Geom>(hGeom);
	if (!t || !g) return -1;
	t->items.push_back({In(strTag), g->Clone()});
	return (int)t->items.size() - 1;
}
EXPORT int EM_TK_RemoveElement(void* h, const char* strTag)
{
	LOCK;
	auto t = P<TrackingLayer>(h);
	if (!t) return 0;
	std::string tag = In(strTag);
	size_t n = t->items.size();
	t->items.erase(std::remove_if(t->items.begin(), t->items.end(), [&](const std::pair<std::string, std::shared_ptr<Geom>>& e) { return e.first == tag; }), t->items.end());
	return (int)(n - t->items.size());
}
EXPORT void EM_TK_ReleaseAll(void* h) { LOCK; if (auto t = P<TrackingLayer>(h)) t->items.clear(); }

// ---- Project
EXPORT void* EM_P_CreateInstance() { LOCK; return HOwned(NewProject()); }
EXPORT void EM_P_DestroyInstance(void* h) { LOCK; HFree(h); }
EXPORT BOOL EM_P_Create(void* h, const char* strPath)
{
	LOCK;
	auto p = P<Project>(h);
	if (!p) return 0;
	p->Clear();
	p->map->name = FileName(PathIn(strPath), false);
	if (!p->Write(PathIn(strPath))) return 0;
	p->path = PathIn(strPath);
	p->open = 1;
	return 1;
}
EXPORT BOOL EM_P_Open(void* h, const char* strPath) { LOCK; auto p = P<Project>(h); return p && p->Read(PathIn(strPath)); }
EXPORT BOOL EM_P_Close(void* h)
{
	LOCK;
	auto p = P<Project>(h);
	if (!p) return 0;
	p->Clear();
	return 1;
}
EXPORT BOOL EM_P_Save(void* h)
{
	LOCK;
	auto p = P<Project>(h);
	if (!p || !p->open) return 0;
	for (auto& l : p->map->layers) l->Save();
	return p->Write(p->path);
}
EXPORT BOOL EM_P_SaveAs(void* h, const char* strPath)
{
	LOCK;
	auto p = P<Project>(h);
	if (!p || !p->Write(PathIn(strPath))) return 0;
	for (auto& l : p->map->layers) l->Save();
	p->path = PathIn(strPath);
	p->open = 1;
	return 1;
}
EXPORT BOOL EM_P_IsOpen(void* h) { LOCK; auto p = P<Project>(h); return p ? p->open : 0; }
EXPORT void EM_P_GetPath(void* h, char* s) { LOCK; auto p = P<Project>(h); Out(s, p ? p->path : ""); }
EXPORT void* EM_P_GetMap(void* h) { LOCK; auto p = P<Project>(h); return p ? HStable(p->map.get()) : nullptr; }
EXPORT void* EM_P_GetLayout(void* h) { LOCK; auto p = P<Project>(h); return p ? HStable(p->layout.get()) : nullptr; }
EXPORT void* EM_P_GetResource(void* h) { LOCK; auto p = P<Project>(h); return p ? HStable(p->res.get()) : nullptr; }

// ---- Resource and symbols
EXPORT void EM_R_Close(void* h) { LOCK; if (auto r = P<Resource>(h)) { DefaultSymbols(*r); r->path.clear(); r->open = 0; } }
EXPORT void* EM_R_GetLineSymbolLib(void* h) { LOCK; auto r = P<Resource>(h); return r ? HStable(r->line.get()) : nullptr; }
EXPORT void* EM_R_GetMarkerSymbolLib(void* h) { LOCK; auto r = P<Resource>(h); return r ? HStable(r->marker.get()) : nullptr; }
EXPORT void EM_R_GetPath(void* h, char* s) { LOCK; auto r = P<Resource>(h); Out(s, r ? r->path : ""); }
EXPORT BOOL EM_R_IsOpen(void* h) { LOCK; auto r = P<Resource>(h); return r ? r->open : 0; }
EXPORT BOOL EM_R_Open(void* h, const char* s) { LOCK; auto r = P<Resource>(h); return r && r->Load(PathIn(s)); }
EXPORT BOOL EM_R_Save(void* h) { LOCK; auto r = P<Resource>(h); return r && r->open && r->Write(r->path); }
EXPORT BOOL EM_R_SaveAs(void* h, const char* s)
{
	LOCK;
	auto r = P<Resource>(h);
	if (!r || !r->Write(PathIn(s))) return 0;
	r->path = PathIn(s); r->open = 1;
	return 1;
}
EXPORT void* EM_SL_GetSymbolByID(void* h, int id)
{
	LOCK;
	auto l = P<SymbolLib>(h);
	if (l) for (auto& s : l->symbols) if (s->id == id) return HStable(s.get());
	return nullptr;
}
// Rendering is not rebuilt: a symbol draws nothing into the caller's device context
EXPORT void EM_SYM_Draw(void*, void*, int, int, int) {}

}
