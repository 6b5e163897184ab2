/* Stand-in for Windows' user32 on X11: ShowWindow and SetParent act on the X window that holds
 * the window a WinForms handle names (under Mono a control has an outer and an inner window). */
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

int ShowWindow(void *hwnd, int command)
{
    Display *d = display();
    Window root, w = parent_of(d, (Window)hwnd, &root);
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
    Window root, child, w = parent_of(d, (Window)hwnd, &root);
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
