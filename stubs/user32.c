/* Stand-in for Windows' user32.dll on Linux: SetParent only, done on X11 with Xlib.
   Under Mono's X11 driver a Form's Handle is its client window; the form's outer window,
   the client's X parent, is what moves into the new parent, keeping its x and y. */
#include <X11/Xlib.h>

static int failed;

static int OnError(Display *display, XErrorEvent *error)
{
    failed = 1;
    return 0;
}

static Window ParentOf(Display *display, Window window)
{
    Window root, parent, *children;
    unsigned int count;
    if (!XQueryTree(display, window, &root, &parent, &children, &count))
        return 0;
    if (children)
        XFree(children);
    return parent;
}

unsigned long SetParent(unsigned long child, unsigned long parent)
{
    static Display *display;
    Window outer, previous = 0;
    XWindowAttributes attributes;
    if (!display && !(display = XOpenDisplay(NULL)))
        return 0;
    int (*oldHandler)(Display *, XErrorEvent *) = XSetErrorHandler(OnError);
    failed = 0;
    outer = ParentOf(display, child);
    if (outer && XGetWindowAttributes(display, outer, &attributes))
    {
        previous = ParentOf(display, outer);
        XReparentWindow(display, outer, parent ? parent : DefaultRootWindow(display),
            attributes.x, attributes.y);
        XSync(display, False);
    }
    XSetErrorHandler(oldHandler);
    return failed ? 0 : previous;
}
