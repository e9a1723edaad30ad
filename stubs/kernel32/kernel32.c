/* Stand-in for kernel32.dll's GetSystemInfo, which Windows alone has. Mapped in by the dllmap in
   FenvoMex's app.config, it answers as the x64 Windows host the service is written for, writing
   that host's 48-byte SYSTEM_INFO, which fits in the struct gDataClass declares. */
#include <stdint.h>
#include <string.h>
#include <unistd.h>

struct system_info
{
    uint16_t processor_architecture;
    int16_t reserved;
    int32_t page_size;
    uintptr_t minimum_application_address, maximum_application_address, active_processor_mask;
    int32_t number_of_processors, processor_type, allocation_granularity;
    int16_t processor_level, processor_revision;
};

void GetSystemInfo(struct system_info *info)
{
    memset(info, 0, sizeof *info);
    info->processor_architecture = 9; /* PROCESSOR_ARCHITECTURE_AMD64 */
    info->page_size = (int32_t)sysconf(_SC_PAGESIZE);
    info->number_of_processors = (int32_t)sysconf(_SC_NPROCESSORS_ONLN);
    info->processor_type = 8664; /* PROCESSOR_AMD_X8664 */
    info->allocation_granularity = 65536;
}
