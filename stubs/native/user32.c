// Stand-in for the Windows user32.dll functions that CalneVik P/Invokes (mono loads it as libuser32.so beside the exe).
#include <stdint.h>
#include <unistd.h>

int SetProcessDPIAware(void) { return 1; }

int ShutdownBlockReasonCreate(void *hWnd, const uint16_t *reason) { return 1; }

int ShutdownBlockReasonDestroy(void *hWnd) { return 1; }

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

/* Windows of the X display (the Windows window manager is missing here): an HWND is an X window id. */
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

static Display *display(void)
{
    static Display *d;
    return d ? d : (d = XOpenDisplay(NULL));
}

/* The top-level windows (children of the root), topmost first. */
int EnumWindows(int (*callback)(void *hwnd, intptr_t lParam), intptr_t lParam)
{
    Window root, parent, *children;
    unsigned int n;
    if (!XQueryTree(display(), DefaultRootWindow(display()), &root, &parent, &children, &n)) return 0;
    while (n-- > 0 && callback((void *)children[n], lParam)) ;
    XFree(children);
    return 1;
}

int GetWindowText(void *hWnd, char *text, int max)
{
    char *name = NULL;
    int n = 0;
    if (XFetchName(display(), (Window)hWnd, &name) && name) {
        for (; name[n] && n < max - 1; n++) text[n] = name[n];
        XFree(name);
    }
    if (max > 0) text[n] = 0;
    return n;
}

int IsWindowVisible(void *hWnd)
{
    XWindowAttributes a;
    return XGetWindowAttributes(display(), (Window)hWnd, &a) && a.map_state == IsViewable;
}

/* The window's rectangle in screen coordinates. */
int GetWindowRect(void *hWnd, RECT *rect)
{
    XWindowAttributes a;
    Window child;
    if (!XGetWindowAttributes(display(), (Window)hWnd, &a)) return 0;
    XTranslateCoordinates(display(), (Window)hWnd, a.root, 0, 0, &rect->left, &rect->top, &child);
    rect->right = rect->left + a.width;
    rect->bottom = rect->top + a.height;
    return 1;
}

/* Raises the top-level window that holds hWnd. */
int SetForegroundWindow(void *hWnd)
{
    Window w = (Window)hWnd, root, parent, *children;
    unsigned int n;
    while (XQueryTree(display(), w, &root, &parent, &children, &n)) {
        if (children) XFree(children);
        if (parent == root) break;
        w = parent;
    }
    XRaiseWindow(display(), w);
    XSync(display(), False);
    return 1;
}

/* Only WM_MOUSEWHEEL: the pointer goes to the point in lParam (screen coordinates) and the wheel turns
   one X button 4 (up) or 5 (down) click per WHEEL_DELTA (120) of the delta in the high word of wParam. */
intptr_t SendMessage(void *hWnd, uint32_t msg, uintptr_t wParam, intptr_t lParam)
{
    int delta = (int16_t)(wParam >> 16);
    if (msg != 0x020A) return 0;
    XTestFakeMotionEvent(display(), -1, (int16_t)(lParam & 0xFFFF), (int16_t)(lParam >> 16), 0);
    for (int i = 0; i < (delta < 0 ? -delta : delta) / 120; i++) {
        XTestFakeButtonEvent(display(), delta < 0 ? 5 : 4, True, 0);
        XTestFakeButtonEvent(display(), delta < 0 ? 5 : 4, False, 0);
    }
    XSync(display(), False);
    return 0;
}

/* Only the left button: MOUSEEVENTF_LEFTDOWN (2) / LEFTUP (4) press or release X button 1 at the pointer. */
void mouse_event(uint32_t flags, int32_t dx, int32_t dy, uint32_t data, uintptr_t extra)
{
    if (flags & 2) XTestFakeButtonEvent(display(), 1, True, 0);
    if (flags & 4) XTestFakeButtonEvent(display(), 1, False, 0);
    XFlush(display());
}
