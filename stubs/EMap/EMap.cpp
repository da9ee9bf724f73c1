// Stand-in for the native GIS engine "EMap.dll" that JalvoVik.Objects wraps. The real engine cannot be had;
// this library exports the EM_* functions that JalvoVik.Objects declares and keeps plain state for them.
// Built by JalvoVik.Objects.csproj into libEMap.so, which Mono finds next to JalvoVik.Objects.dll.
// This file: handles, string helpers, the API calls. Object model: core.h; the rest by topic in the other .cpp files.
#include "core.h"
#include <fstream>
#include <unordered_map>
#include <unistd.h>

std::recursive_mutex g_mutex;

// ---- Handles
namespace {
struct Handle { std::shared_ptr<Obj> strong; std::weak_ptr<Obj> weak; int refs = 1; };
std::unordered_map<void*, Handle*>& Handles() { static auto* m = new std::unordered_map<void*, Handle*>(); return *m; }
int g_bDrawTrialLic = 0;
}

Obj::~Obj()
{
	if (stable)
	{
		auto it = Handles().find(stable);
		if (it != Handles().end()) { delete it->second; Handles().erase(it); }
	}
}

void* HOwned(const std::shared_ptr<Obj>& o)
{
	if (!o) return nullptr;
	Handle* h = new Handle();
	h->strong = o;
	Handles()[h] = h;
	return h;
}

void* HStable(Obj* o)
{
	if (!o) return nullptr;
	if (!o->stable)
	{
		Handle* h = new Handle();
		h->weak = o->shared_from_this();
		Handles()[h] = h;
		o->stable = h;
	}
	return o->stable;
}

std::shared_ptr<Obj> HGet(void* h)
{
	auto it = Handles().find(h);
	if (it == Handles().end()) return nullptr;
	return it->second->strong ? it->second->strong : it->second->weak.lock();
}

// A stable handle lives as long as its object; only owned handles are freed here.
void HFree(void* h)
{
	auto it = Handles().find(h);
	if (it == Handles().end() || !it->second->strong) return;
	Handle* p = it->second;
	Handles().erase(it);
	std::shared_ptr<Obj> keep = p->strong;	// the object may free its own stable handle when it dies
	delete p;
}

// ---- Strings and files
void Out(char* buf, const std::string& s)
{
	if (!buf) return;
	size_t n = std::min<size_t>(s.size(), 255);
	while (n > 0 && n < s.size() && ((unsigned char)s[n] & 0xC0) == 0x80) n--;	// keep UTF-8 whole
	memcpy(buf, s.data(), n);
	buf[n] = 0;
}
std::string In(const char* s) { return s ? std::string(s) : std::string(); }
std::string Lower(std::string s) { for (auto& c : s) c = (char)tolower((unsigned char)c); return s; }
std::string Fmt(double d) { char b[64]; snprintf(b, sizeof b, "%.17g", d); return b; }
static std::string Slashes(std::string p) { for (auto& c : p) if (c == '\\') c = '/'; return p; }
std::string FileName(const std::string& path, bool bExt)
{
	std::string p = Slashes(path);
	size_t s = p.find_last_of('/');
	std::string n = s == std::string::npos ? p : p.substr(s + 1);
	if (!bExt) { size_t d = n.find_last_of('.'); if (d != std::string::npos) n = n.substr(0, d); }
	return n;
}
std::string FileExt(const std::string& path)
{
	std::string n = FileName(path, true);
	size_t d = n.find_last_of('.');
	return d == std::string::npos ? "" : Lower(n.substr(d));
}
std::string ReplaceExt(const std::string& path, const std::string& ext)
{
	size_t d = path.find_last_of('.'), s = path.find_last_of("/\\");
	if (d == std::string::npos || (s != std::string::npos && d < s)) return path + ext;
	return path.substr(0, d) + ext;
}
std::string PathIn(const char* s) { return Slashes(In(s)); }
bool FileExists(const std::string& path) { return access(Slashes(path).c_str(), F_OK) == 0; }
bool CopyFile(const std::string& from, const std::string& to)
{
	std::ifstream in(Slashes(from), std::ios::binary);
	if (!in) return false;
	std::ofstream out(Slashes(to), std::ios::binary | std::ios::trunc);
	if (!out) return false;
	out << in.rdbuf();
	return (bool)out;
}

std::string Style::ToText() const
{
	char b[256];
	snprintf(b, sizeof b, "%d %.17g %d %d %d %d %d %d %d", nMarkerStyle, dMarkerAngle, nMarkerSize, nLineStyle, clrLine,
		nLineWidth, nFillStyle, clrFillBack, clrFillFore);
	return b;
}
void Style::FromText(const std::string& s)
{
	sscanf(s.c_str(), "%d %lf %d %d %d %d %d %d %d", &nMarkerStyle, &dMarkerAngle, &nMarkerSize, &nLineStyle, &clrLine,
		&nLineWidth, &nFillStyle, &clrFillBack, &clrFillFore);
}
std::string TextStyleN::ToText() const
{
	char b[512];
	snprintf(b, sizeof b, "%d %d %.17g %.17g %.17g %.17g %d %d %d %d %d %d %d %d %d %d %s", clrFore, clrBack, dAngle,
		dItalicAngle, dWidth, dHeight, nWeight, nStyle, nAlign, bBold, bUnderline, bItalic, bStrikeOut, bBackOpaque, bHalo,
		bShadow, face.c_str());
	return b;
}
void TextStyleN::FromText(const std::string& s)
{
	int n = 0;
	sscanf(s.c_str(), "%d %d %lf %lf %lf %lf %d %d %d %d %d %d %d %d %d %d %n", &clrFore, &clrBack, &dAngle, &dItalicAngle,
		&dWidth, &dHeight, &nWeight, &nStyle, &nAlign, &bBold, &bUnderline, &bItalic, &bStrikeOut, &bBackOpaque, &bHalo,
		&bShadow, &n);
	if (n > 0) face = s.substr(n);
}

void CloseAllLayers();	// data.cpp

extern "C" {

// Licence calls always refuse: no key, setting or start passes them.
int EM_API_CheckLicense(const char*, const char*, const char*) { return 0; }
int EM_API_RegisterForRuntime(const char*, const char*, const char*) { return 0; }
EXPORT int EM_API_GetLicState() { return 0; }	// LicenseState.NoLicense
EXPORT BOOL EM_API_GetTrialLicInfo(char* strUserName, int* nBeginTime, int* nEndTime)
{
	Out(strUserName, "");
	if (nBeginTime) *nBeginTime = 0;
	if (nEndTime) *nEndTime = 0;
	return 0;	// no trial
}
EXPORT BOOL EM_API_IsDrawTrialLicInfo() { LOCK; return g_bDrawTrialLic; }
EXPORT void EM_API_EnableDrawTrialLic(BOOL bDraw) { LOCK; g_bDrawTrialLic = bDraw ? 1 : 0; }

// "device type-machine code": the machine code is this host's machine id (or its name).
EXPORT void EM_API_GetDevice(int nType, char* strDevice)
{
	std::string id;
	std::ifstream f("/etc/machine-id");
	std::getline(f, id);
	if (id.empty()) { char h[256] = {0}; gethostname(h, sizeof h - 1); id = h; }
	for (auto& c : id) c = (char)toupper((unsigned char)c);
	Out(strDevice, std::to_string(nType) + "-" + id);
}

EXPORT void EM_API_Init() { LOCK; }
// Exit closes every layer store still open so that nothing is left unwritten.
EXPORT void EM_API_Exit() { LOCK; CloseAllLayers(); }

// Reference counts of owned handles (declared by InterToolkit, never called): the last Release frees the handle
static Handle* Owned(void* h) { auto it = Handles().find(h); return it != Handles().end() && it->second->strong ? it->second : nullptr; }
EXPORT int EM_D_AddRef(void* h) { LOCK; Handle* p = Owned(h); return p ? ++p->refs : 0; }
EXPORT int EM_D_GetRefCount(void* h) { LOCK; Handle* p = Owned(h); return p ? p->refs : 0; }
EXPORT int EM_D_Release(void* h)
{
	LOCK;
	Handle* p = Owned(h);
	if (!p) return 0;
	if (--p->refs > 0) return p->refs;
	HFree(h);
	return 0;
}

}
