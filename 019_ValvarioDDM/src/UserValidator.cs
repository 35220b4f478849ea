using System.Collections.Generic;
using Valvario.DataContract.FileData;

namespace Valvario.DDM
{
    public class UserValidator
    {
        /// <summary>
        /// Static and public, so these tables are shared by every caller and have no locking shown
        /// here.
        /// </summary>
        public static Dictionary<string, UserLoginInfo> loginInfo = new Dictionary<string, UserLoginInfo>();
        public static Dictionary<string, UserLoginInfo> ForbidloginInfo = new Dictionary<string, UserLoginInfo>();
    }
}
