// PLACEHOLDER: replaced by the owner of this file.
namespace TELTATRA.Announcer.WPF
{
    public partial class App
    {
    }
}
