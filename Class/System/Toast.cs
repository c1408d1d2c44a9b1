/*
 * Declares a single-method contract for displaying a text message, leaving presentation to
 * implementations.
 */
namespace GaltaRel.Class.System
{
    public interface Toast
    {
        void Show(string message);
    }
}
