/*
 * Declares a parameterless Start and Stop pair for implementing types to provide.
 */
namespace Valvario.Syn
{
    public interface ISynchroContract
    {
        void Start();

        void Stop();
    }
}
