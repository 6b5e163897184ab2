/* Stand-in for Windows' user32 on X11: ShowWindow and SetParent act on the X window behind a
 * WinForms handle, found by walking up to the window that sits directly under the root. */
#include <X11/Xlib.h>

static Display *display(void)
{
    static Display *shared;
    if (!shared)
        shared = XOpenDisplay(NULL);
    return shared;
}

static Window parent_of(Display *d, Window w, Window *root)
{
    Window parent, *children;
    unsigned int count;
    if (!XQueryTree(d, w, root, &parent, &children, &count))
        return 0;
    if (children)
        XFree(children);
    return parent;
}

static Window toplevel(Display *d, Window w)
{
    Window root, parent;
    while ((parent = parent_of(d, w, &root)) && parent != root)
        w = parent;
    return w;
}

int ShowWindow(void *hwnd, int command)
{
    Display *d = display();
    Window w = toplevel(d, (Window)hwnd);
    XWindowAttributes attributes;
    int was_visible = XGetWindowAttributes(d, w, &attributes) && attributes.map_state != IsUnmapped;
    if (command == 0)
        XUnmapWindow(d, w);
    else
        XMapRaised(d, w);
    XFlush(d);
    return was_visible;
}

void *SetParent(void *hwnd, void *new_parent)
{
    Display *d = display();
    Window w = toplevel(d, (Window)hwnd), root, child;
    Window old = parent_of(d, w, &root);
    Window target = new_parent ? (Window)new_parent : root;
    int x, y;
    if (old && old != target) {
        XTranslateCoordinates(d, w, target, 0, 0, &x, &y, &child);
        XReparentWindow(d, w, target, x, y);
        XFlush(d);
    }
    return (void *)old;
}
