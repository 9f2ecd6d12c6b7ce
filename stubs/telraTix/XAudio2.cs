// Stand-in for the XAudio2 audio runtime whose presence telraTix's Win32.isXAudioOK checks:
// creating the engine always succeeds here (0, S_OK).
namespace telraTix
{
    public static class XAudio2
    {
        public static int XAudio2Create()
        {
            return 0;
        }
    }
}
