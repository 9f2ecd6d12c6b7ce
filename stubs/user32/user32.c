/* Stand-in for the one Windows user32 call the editor's idle loop makes (PeekMessageA, in
 * KOFEdit2's isStillIdle): built as libuser32.so into the editor's folder, where Mono
 * resolves DllImport("user32"). It reports a waiting message on every second call, so each
 * idle pass drives the engine once and the window stays responsive. The message is not read. */
static int calls;

int PeekMessageA(void *msg, void *hwnd, unsigned int first, unsigned int last, unsigned int remove)
{
    return calls++ % 2;
}
