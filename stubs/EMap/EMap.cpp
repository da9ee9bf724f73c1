// Stand-in for the native GIS engine "EMap.dll" that JalvoVik.Objects wraps. The real engine cannot be had;
// this library exports the EM_* functions that JalvoVik.Objects declares and keeps plain state for them.
// Built by JalvoVik.Objects.csproj into libEMap.so, which Mono finds next to JalvoVik.Objects.dll.
#include <cstring>

extern "C" {

// Licence calls always refuse: no key, setting or start passes them.
int EM_API_CheckLicense(const char*, const char*, const char*) { return 0; }
int EM_API_RegisterForRuntime(const char*, const char*, const char*) { return 0; }

}
