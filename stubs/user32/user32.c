/*
 * Stand-in on X11 for the Windows function GetForegroundWindow of user32.dll: the window that
 * holds the X input focus on the display named by DISPLAY. Common.dll.config maps user32.dll to
 * this library under Mono. Linked with -l:libX11.so.6, so Xlib's declarations are written here.
 */
typedef struct _XDisplay Display;
typedef unsigned long Window;

extern Display *XOpenDisplay(const char *name);
extern int XGetInputFocus(Display *display, Window *focus, int *revertTo);
extern int XCloseDisplay(Display *display);

#define None 0L
#define PointerRoot 1L

/* Returns zero when no window has the focus or no display can be opened. */
void *GetForegroundWindow(void)
{
	Window focus = None;
	int revertTo;
	Display *display = XOpenDisplay(0);
	if (!display)
		return 0;
	XGetInputFocus(display, &focus, &revertTo);
	XCloseDisplay(display);
	return focus == None || focus == PointerRoot ? 0 : (void *)focus;
}
