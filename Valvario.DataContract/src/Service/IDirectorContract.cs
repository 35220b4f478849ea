/*
 * Declares an empty internal class, IDirectorContract, with no members.
 */
namespace Valvario.DataContract.Service
{
    class IDirectorContract 
    {
    }
}
