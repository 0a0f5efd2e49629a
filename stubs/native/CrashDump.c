/*
 * Stand-in for App/CrashDump.dll, the product's crash-dump hook, built as a Linux shared object
 * with that file name and bound by AppCrashImporter (AppDllHelper/AppCrashImporter.cs).
 * A plain stand-in for a host service that is not rebuilt here: no crash dumps are written, so the
 * hook does nothing.
 *
 * Exports (cdecl):
 *
 *   void CrashDump(void)
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o App/CrashDump.dll CrashDump.c
 */

void CrashDump(void)
{
}
