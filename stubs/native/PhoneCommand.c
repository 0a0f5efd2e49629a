/*
 * Stand-in for App/PhoneCommand.dll, the product's phone command library, built as a Linux shared
 * object with that file name and bound by AppPhoneCommandImporter
 * (014_AppDllHelper/src/AppPhoneCommandImporter.cs). A plain stand-in for a library that is not
 * rebuilt here: no phone is behind it, so every command fails.
 *
 * Exports (cdecl):
 *
 *   int SP_AssertUE(void *hDiagPhone)     0 is success; this returns 1 (failure) always
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o App/PhoneCommand.dll PhoneCommand.c
 */

/* Asking the phone to assert cannot be done: there is no phone. */
int SP_AssertUE(void *hDiagPhone)
{
    (void)hDiagPhone;
    return 1;
}
