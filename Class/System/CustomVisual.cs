/*
 * Empty class implementing the Xamarin.Forms IVisual marker interface, with no state or behaviour.
 */
using Xamarin.Forms;

namespace GaltaRel.Class.System
{
    public class CustomVisual : IVisual
    {
        public CustomVisual()
        {
        }
    }
}
