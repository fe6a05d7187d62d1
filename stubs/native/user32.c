// Stand-in for the Windows user32.dll functions that CalneVik P/Invokes (mono loads it as libuser32.so beside the exe).
#include <stdint.h>
#include <unistd.h>

int SetProcessDPIAware(void) { return 1; }

int ShutdownBlockReasonCreate(void *hWnd, const uint16_t *reason) { return 1; }

int ShutdownBlockReasonDestroy(void *hWnd) { return 1; }

/* There is no Windows input queue here: the synthesized mouse event goes nowhere. */
void mouse_event(uint32_t flags, int32_t dx, int32_t dy, uint32_t data, uintptr_t extra) { }

/* Loads nothing: returns a non-zero handle when the file (UTF-16 name, '\' read as '/') exists, else 0. */
void *LoadImage(void *hinst, const uint16_t *name, uint32_t type, int cx, int cy, uint32_t fuLoad)
{
    static intptr_t handles;
    char path[4096];
    int n = 0;
    for (; *name && n < (int)sizeof(path) - 4; name++)
        if (*name < 0x80) path[n++] = *name == '\\' ? '/' : (char)*name;
        else if (*name < 0x800) { path[n++] = 0xC0 | *name >> 6; path[n++] = 0x80 | (*name & 0x3F); }
        else { path[n++] = 0xE0 | *name >> 12; path[n++] = 0x80 | (*name >> 6 & 0x3F); path[n++] = 0x80 | (*name & 0x3F); }
    path[n] = 0;
    return access(path, R_OK) == 0 ? (void *)++handles : 0;
}
