/* Stand-in for the macOS Objective-C runtime (libobjc): every message is forwarded to the two
   dispatchers that the Xamarin.Mac stand-in registers (ObjC.cs), where the Objective-C side lives.
   One signature receives every call form of the bindings: a pointer, int or bool in arg,
   a CGPoint in x and y. */
#include <stdint.h>

typedef struct { double x, y, width, height; } CGRect;
typedef intptr_t (*send_fn) (intptr_t self, intptr_t sel, intptr_t arg, double x, double y);
typedef void (*send_stret_fn) (CGRect *rect, intptr_t self, intptr_t sel);

static send_fn send;
static send_stret_fn send_stret;

void objc_set_dispatchers (send_fn msg, send_stret_fn stret)
{
	send = msg;
	send_stret = stret;
}

intptr_t objc_msgSend (intptr_t self, intptr_t sel, intptr_t arg, double x, double y)
{
	return send (self, sel, arg, x, y);
}

/* The stand-in keeps no class tree: the super handle is the object itself. */
intptr_t objc_msgSendSuper (intptr_t self, intptr_t sel, intptr_t arg, double x, double y)
{
	return send (self, sel, arg, x, y);
}

void objc_msgSend_stret (CGRect *rect, intptr_t self, intptr_t sel)
{
	send_stret (rect, self, sel);
}
