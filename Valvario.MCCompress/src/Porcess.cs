/*
 * Declares row records (sort ID, time, decimal value, state byte) and three offset/repeat-count
 * tables, one each for states, times and values. The static constructor calls
 * RenravanServer.Startup() once, before the first instance or static member is used.
 */
using Valvario.Common;

namespace Valvario.MCCompress
{
    public class Porcess
    {
        #region 常量、数据结构

        struct ValvarioRow
        {
            public short sortID;

            public int dataTime;

            public decimal dataValue;

            public byte dataState;
        }

        const uint NOCOMMPRESSFLAG = 3u;

        struct RepeatIndexTable
        {
            public int offset;
            public int repeatcount;
        }

        RepeatIndexTable[] stateRepeatIndexTable;

        RepeatIndexTable[] timeRepeatIndexTable;

        RepeatIndexTable[] valueRepeatIndexTable;

        const int STANDSTATELENGTH = 3;

        const int SCHEMETYPELENGTH = 1;

        const int SCHEMETYPE1 = 0;
        const int SCHEMETYPE2 = 1;
        #endregion

        public string OriginalDataStringFile = "";
        public string DeCompressDataStringFile = "";


        /// <summary>
        /// Starts as null, so code that reads rows must check it before indexing.
        /// </summary>
        ValvarioRow[] valvarioRows = null;

        static Porcess()
        {
            RenravanServer.Startup();
        }

        public Porcess()
        {
        }
    }
}
