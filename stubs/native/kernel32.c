// Stand-in for the Windows kernel32.dll function that CalneVik P/Invokes (libkernel32.so beside the exe, reached through the <dllmap> of CalneVik.exe.config.part).
#include <stdint.h>

int SetProcessShutdownParameters(uint32_t level, uint32_t flags) { return 1; }
