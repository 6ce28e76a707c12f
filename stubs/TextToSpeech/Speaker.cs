// PLACEHOLDER: replaced by the owner of this file.
namespace TELTATRA.Announcer.Runtime.TextToSpeech
{
    public class Speaker
    {
    }
}
