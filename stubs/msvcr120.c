/* Stand-in for msvcr120.dll, the C++ runtime the module's native half uses: new and delete,
   the runtime's exit-time clean-up, and the processor's floating-point control word.
   malloc and free come from the C library this file is linked with. */
#include <stdio.h>
#include <stdlib.h>

void *new(unsigned int size)
{
    return malloc(size != 0 ? size : 1);
}

void delete(void *ptr)
{
    free(ptr);
}

/* Clean up as the runtime does at exit, without ending the process: flush every open stream. */
void _cexit(void)
{
    fflush(NULL);
}

unsigned int GetFpuControl(void)
{
#if defined(__x86_64__) || defined(__i386__)
    unsigned short control;
    __asm__ volatile ("fnstcw %0" : "=m" (control));
    return control;
#elif defined(__aarch64__)
    unsigned long control;
    __asm__ volatile ("mrs %0, fpcr" : "=r" (control));
    return (unsigned int)control;
#else
#error "GetFpuControl: no control word read for this processor"
#endif
}
