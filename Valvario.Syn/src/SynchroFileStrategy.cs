/*
 * Six file strategies, valued from zero in order; Week, declared last, is 5.
 */
namespace Valvario.Syn
{
    public enum SynchroFileStrategy
    {
        Cycle,

        Hour,

        Day,

        Month,

        Year,

        Week,
    }
}
