using Valvario.Common;
using Valvario.Common.ConfigWork.DDMConfig;
using Valvario.Core;
using Valvario.Core.D;
using Valvario.Core.D.PoolData;
using Valvario.Core.M;
using Valvario.DataContract.CPoint;
using Valvario.DataContract.Data;
using Valvario.DataContract.Data.Point;
using Valvario.DataContract.DC;
using Valvario.DataContract.Info;
using System;
using System.ServiceModel;

namespace Valvario.PCM
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple,
        MaxItemsInObjectGraph = 2147483647,
        Namespace = "http://www.pointhost.example")]
    public partial class Service : Valvario.DataContract.Service.IPointCollocateContract
    {
        /// <summary>
        /// Startup runs once per type before the first use of Service, the same call Program makes
        /// in its own static constructor.
        /// </summary>
        static Service()
        {
            ApaecServer.Startup();
        }

        /// <summary>
        /// Equal to int.MaxValue, matching the MaxItemsInObjectGraph limit on this service.
        /// </summary>
        private const int MaxPointCount = 0x7fffffff;
    }
}
