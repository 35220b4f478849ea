namespace Valvario.Common
{
    public static class Statistics
    {

        static Statistics() {

            // Runs once, on first use of Statistics, starting the background server.
            ApaecServer.Startup();

        }

    }
}
