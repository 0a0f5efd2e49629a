/*
 * Stand-in for LiveUpdate/LiveUpdatesDLL10.dll, the product's update checker, built as a Linux
 * shared object with that file name and bound by LiveUpdateImporter
 * (AppDllHelper/LiveUpdateImporter.cs). A plain stand-in for an update service that is not
 * rebuilt here: there is no update service, so nothing is checked. The automatic check at start-up
 * stays silent; a check asked for by the user says so on stderr.
 *
 * Exports (cdecl; the names arrive as UTF-8):
 *
 *   void CheckToolVerUpdate(int bAuto, const char *pszModuleName, const char *pszPackageName,
 *                           void *pExtend)
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o LiveUpdate/LiveUpdatesDLL10.dll LiveUpdatesDLL10.c
 */
#include <stdio.h>

void CheckToolVerUpdate(int bAuto, const char *pszModuleName, const char *pszPackageName,
                        void *pExtend)
{
    (void)pszModuleName;
    (void)pExtend;
    if (!bAuto)
    {
        fprintf(stderr, "%s: no update service is available, so no update check was made.\n",
                pszPackageName != NULL ? pszPackageName : "LiveUpdate");
    }
}
