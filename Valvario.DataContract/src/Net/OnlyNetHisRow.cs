/*
 * Holds one history row; Length 13 is the explicit-time row size: 4 time, 8 value and 1 state
 * bytes.
 */
namespace Valvario.DataContract.Net
{
    public class OnlyNetHisRow
    {
        public static int Length = 13;
        public int PointTime { get; set; }

        public double PointValue { get; set; }

        public byte PointState { get; set; }
    }
}
