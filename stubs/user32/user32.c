/*
 * Stand-in for Windows' user32.dll (only Windows has it): keybd_event and GetAsyncKeyState
 * over a table of key states, so that DataOperation's Ctrl key calls run under Mono.
 * Built as libuser32.so, which Mono finds for DllImport("user32.dll").
 */
#define KEYEVENTF_KEYUP 0x0002

static unsigned char key_down[256];

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, unsigned long extra)
{
    (void)scan;
    (void)extra;
    key_down[vk] = (flags & KEYEVENTF_KEYUP) ? 0 : 1;
}

short GetAsyncKeyState(int vk)
{
    return (vk >= 0 && vk < 256 && key_down[vk]) ? (short)0x8000 : 0;
}
