// Stand-in for the LiveXAML hot-reload tool's listener type, which __livexaml/__internal.cs holds
// a reference to. The tool is not to be had here, and the app never calls the listener.
namespace __livexaml
{
    public class Listener
    {
    }
}
