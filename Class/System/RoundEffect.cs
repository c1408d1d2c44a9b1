/*
 * Shared-code effect that Xamarin.Forms resolves by the id Xamarin.RoundEffect.
 */
using Xamarin.Forms;

namespace GaltaRel.Class.System
{
    public class RoundEffect : RoutingEffect
    {
        public RoundEffect() : base("Xamarin.RoundEffect")
        {

        }
    }
}
