/*
 * Stand-in for Windows' user32.dll, loaded by Mono for [DllImport("user32.dll")]: only the calls that
 * Veldanex makes. Keys are read from and pressed on the X server.
 */
#include <X11/Xlib.h>
#include <X11/XF86keysym.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

static Display *display;

static Display *open_display(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

/* The virtual-key codes that Veldanex uses, with their X keysyms. */
static KeySym keysym_of(int vk)
{
    switch (vk) {
    case 0x14: return XK_Caps_Lock;
    case 0x25: return XK_Left;
    case 0x26: return XK_Up;
    case 0x27: return XK_Right;
    case 0x28: return XK_Down;
    case 0xA0: return XK_Shift_L;
    case 0xA1: return XK_Shift_R;
    case 0xA2: return XK_Control_L;
    case 0xA3: return XK_Control_R;
    case 0xB2: return XF86XK_AudioStop;
    case 0xB3: return XF86XK_AudioPlay;
    }
    return NoSymbol;
}

/* Window styles are kept as they are set: X11 has no layered windows. */
#define STYLES 64
static struct { void *window; int index; int value; } styles[STYLES];

int GetWindowLong(void *window, int index)
{
    for (int i = 0; i < STYLES; i++)
        if (styles[i].window == window && styles[i].index == index)
            return styles[i].value;
    return 0;
}

int SetWindowLong(void *window, int index, int value)
{
    int previous = GetWindowLong(window, index);
    for (int i = 0; i < STYLES; i++) {
        if ((styles[i].window == window && styles[i].index == index) || styles[i].window == NULL) {
            styles[i].window = window;
            styles[i].index = index;
            styles[i].value = value;
            break;
        }
    }
    return previous;
}

int SetLayeredWindowAttributes(void *window, int key, unsigned char alpha, int flags)
{
    return 1;
}

/* 0x8000 while the key is held. */
short GetAsyncKeyState(int vk)
{
    char keys[32];
    KeyCode code;
    if (open_display() == NULL || (code = XKeysymToKeycode(display, keysym_of(vk))) == 0)
        return 0;
    XQueryKeymap(display, keys);
    return (keys[code / 8] & (1 << (code % 8))) ? (short)0x8000 : 0;
}

/* Flag 2 is KEYEVENTF_KEYUP. */
void keybd_event(unsigned char vk, unsigned char scan, int flags, void *extra)
{
    KeyCode code;
    if (open_display() == NULL || (code = XKeysymToKeycode(display, keysym_of(vk))) == 0)
        return;
    XTestFakeKeyEvent(display, code, !(flags & 2), CurrentTime);
    XFlush(display);
}
