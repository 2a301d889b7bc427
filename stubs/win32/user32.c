/* Stand-in for user32.dll (the Windows host): only the entry points SolveVel declares.
   Built as libuser32.so; Mono resolves DllImport("user32.dll") to it. */
#include <stdint.h>
#include <string.h>

/* Same nonzero id (0xC000-0xFFFF) for the same string, in every process. */
unsigned int RegisterWindowMessage(const char *s)
{
    uint32_t h = 2166136261u;
    if (s == NULL || *s == 0)
        return 0;
    for (; *s; s++)
        h = (h ^ (unsigned char)*s) * 16777619u;
    return 0xC000u + (h % 0x4000u);
}

/* Broadcast: nobody else listens here; the send is reported as done. */
intptr_t SendMessageTimeout(intptr_t hwnd, unsigned int msg, uintptr_t wp, intptr_t lp,
                            unsigned int flags, unsigned int timeout, uintptr_t *result)
{
    if (result)
        *result = 0;
    return 1;
}

/* Window long values and layered attributes kept per window. */
#define PENCERE_SAYISI 256
static struct { intptr_t hwnd; unsigned int exstyle; unsigned int key; unsigned char alpha; unsigned int flags; } pencereler[PENCERE_SAYISI];

static int pencere(intptr_t hwnd)
{
    int i, bos = -1;
    for (i = 0; i < PENCERE_SAYISI; i++) {
        if (pencereler[i].hwnd == hwnd)
            return i;
        if (bos < 0 && pencereler[i].hwnd == 0)
            bos = i;
    }
    if (bos < 0)
        bos = (int)((uintptr_t)hwnd % PENCERE_SAYISI);
    memset(&pencereler[bos], 0, sizeof(pencereler[bos]));
    pencereler[bos].hwnd = hwnd;
    pencereler[bos].alpha = 0xff;
    return bos;
}

unsigned int GetWindowLongW(intptr_t hwnd, int index)
{
    return pencereler[pencere(hwnd)].exstyle;
}

unsigned int SetWindowLongW(intptr_t hwnd, int index, unsigned int value)
{
    int i = pencere(hwnd);
    unsigned int eski = pencereler[i].exstyle;
    pencereler[i].exstyle = value;
    return eski;
}

int GetLayeredWindowAttributes(intptr_t hwnd, unsigned int *key, unsigned char *alpha, unsigned int *flags)
{
    int i = pencere(hwnd);
    *key = pencereler[i].key;
    *alpha = pencereler[i].alpha;
    *flags = pencereler[i].flags;
    return 1;
}

int SetLayeredWindowAttributes(intptr_t hwnd, unsigned int key, unsigned char alpha, unsigned int flags)
{
    int i = pencere(hwnd);
    pencereler[i].key = key;
    pencereler[i].alpha = alpha;
    pencereler[i].flags = flags;
    return 1;
}
