using System.Collections.Generic;
using Valvario.Common.Detailed;
using Valvario.Cached;
using Valvario.Database;
namespace Valvario.HIS
{
    public partial class HisBufferManage
    {
        /// <summary>
        /// Starts with an empty buffer dictionary, so no row buffer exists until one is added under
        /// its string key.
        /// </summary>
        public HisBufferManage()
        {
            buffer = new Dictionary<string, RowBuffer>();
        }
    }
}
