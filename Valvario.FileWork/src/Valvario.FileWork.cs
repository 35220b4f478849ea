namespace Valvario.FileWork
{
        /// <summary>
        /// 工作类型：读，写
        /// </summary>
        public enum FindMode
        {
            /// <summary>
            /// 写工作
            /// </summary>
            Up=0,
            /// <summary>
            /// 读工作
            /// </summary>
            Down=1
        }
}
