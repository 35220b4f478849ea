/* STAND-IN, not the Windows kernel32: on Linux the component programs (010, 011, 012, 013, 020)
 * call kernel32's SetConsoleCtrlHandler first thing in Main. This library gives them that one
 * entry point: it registers nothing, never calls the handler back, and reports success (TRUE). */
int SetConsoleCtrlHandler(void *handlerRoutine, int add)
{
    (void)handlerRoutine;
    (void)add;
    return 1;
}
