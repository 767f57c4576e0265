/* Stand-in for reglib.dll, the licence check (ProjectInfoStruct.checkRegCode, entry _checkRegCode@4).
 * It always refuses: no name, key or path passes. */
#include <stdint.h>
#include "native_surface.h"

#define REGISTER_STATUS_LICENSEERROR 10003

int32_t checkRegCode(const RegistrationInfo *info)
{
    (void)info;
    return REGISTER_STATUS_LICENSEERROR;
}
