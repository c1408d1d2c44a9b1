/*
 * Holds one static Listener reference, shared by all code in the process.
 */
using System.Net.Sockets;
using Xamarin.Forms;

namespace __livexaml
{
	public class __internal
	{
		public static Listener _instance;
	}
}
