/* Stand-in for KERNEL32.dll: only the pointer encoding that the module's exit tables use.
   A pointer is stored XORed with a secret made once per process, so the stored value differs
   from the pointer; decoding XORs it back. */
#include <stdint.h>
#include <unistd.h>

static uintptr_t secret;

__attribute__((constructor)) static void make_secret(void)
{
    if (getentropy(&secret, sizeof secret) != 0)
        secret = (uintptr_t)getpid() * 2654435761u ^ (uintptr_t)&secret;
    secret |= 1;
}

void *EncodePointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ secret);
}

void *DecodePointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ secret);
}
