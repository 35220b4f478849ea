/*
 * A list of HisRowData rows whose static constructor calls RenravanServer.Startup once, before the
 * type is first used.
 */
using Valvario.DataContract.FileData;
using System.Collections.Generic;
using Valvario.Common;

namespace Valvario.HIS
{
    public class RowBuffer : List<HisRowData>
    {
        public RowBuffer()
        {

        }
        static RowBuffer() { RenravanServer.Startup(); }

    }
}
