// STAND-IN: the code-protection runtime that the shipped assemblies called from their static
// constructors (ApaecServer.Startup / RenravanServer.Startup) is not available. This stand-in
// keeps every call compiling and does nothing. Compiled into Valvario.Common (009).
namespace Valvario
{
    public static class ApaecServer
    {
        public static void Startup() { }
    }

    public static class RenravanServer
    {
        public static void Startup() { }
    }
}
