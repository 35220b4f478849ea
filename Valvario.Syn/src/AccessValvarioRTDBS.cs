/*
 * Abstract base that hands a synchro item's configuration element to BaseSynchro and adds nothing.
 */
using Valvario.Common.ConfigWork;
using System.Timers;
using Valvario.DataContract.FileData;

namespace Valvario.Syn
{
    public abstract class AccessValvarioRTDBS:BaseSynchro
    {
        public AccessValvarioRTDBS(BaseElement context):base(context)
        {           
        }
    }
}
