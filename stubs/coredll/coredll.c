/*
 * Stand-in for coredll.dll, the Windows CE library whose sndPlaySound plays a sound on the
 * handheld. Mono loads this file as libcoredll.so from the program's folder; it plays nothing and
 * writes one line naming the sound to stderr, so an alert can be seen and the program goes on.
 */
#include <stdio.h>

int sndPlaySound(const char *name, unsigned int flags)
{
    fprintf(stderr, "sndPlaySound: %s\n", name ? name : "(null)");
    fflush(stderr);
    return 1;
}
