/*
 * Captures a one-time snapshot of a System.Diagnostics.Process into a data-contract object that
 * can be serialized and read elsewhere. The constructor copies the process's memory, CPU-time,
 * thread and timing values one by one. If a read throws one of the three caught exceptions, the
 * values copied before it are kept, the rest stay at their defaults, and ErrorInfo holds the
 * message. HasExited and RunState are derived in part from StartTime, so an empty or partly filled
 * snapshot reports the process as stopped.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// 进程运行信息
    /// </summary>
    [DataContract]
    public class ProcessRunInfo
    {
        /// <summary>
        /// Builds an empty snapshot with every value at its default; because StartTime is default,
        /// HasExited reads true and RunState reads stopped.
        /// </summary>
        public ProcessRunInfo()
        { }

        /// <summary>
        /// 初始化进程运行信息
        /// </summary>
        /// <param name="serviceProcess"></param>
        public ProcessRunInfo(Process serviceProcess)
        {
            try
            {
                   
                
                    // This only sets the backing field; the HasExited getter still returns true
                    // until StartTime has been assigned below.
                    HasExited = serviceProcess.HasExited;
                              
                             

                // Sizes come from the 64-bit properties, so large values are not truncated; all
                // are in bytes.
                PagedMemorySize = serviceProcess.PagedMemorySize64;
                PeakPagedMemorySize = serviceProcess.PeakPagedMemorySize64;
                PeakVirtualMemorySize = serviceProcess.PeakVirtualMemorySize64;
                PeakWorkingSet = serviceProcess.PeakWorkingSet64;
                PrivateMemorySize = serviceProcess.PrivateMemorySize64;
                // Processor times are stored as fractional seconds, so a TimeSpan of 1 minute 30.5
                // seconds becomes 90.5.
                PrivilegedProcessorTime = serviceProcess.PrivilegedProcessorTime.TotalSeconds;
                StartTime = serviceProcess.StartTime;
                Threads = serviceProcess.Threads.Count;
                TotalProcessorTime = serviceProcess.TotalProcessorTime.TotalSeconds;
                UserProcessorTime = serviceProcess.UserProcessorTime.TotalSeconds;
                VirtualMemorySize = serviceProcess.VirtualMemorySize64;
                WorkingSet = serviceProcess.WorkingSet64;
                // The path comes from the start parameters recorded on the Process object, not
                // from the running module.
                RunPath = serviceProcess.StartInfo.FileName;
                // ExitTime is read only for an exited process, since Process.ExitTime throws while
                // the process is still running.
                if(HasExited)
                    ExitTime = serviceProcess.ExitTime;
            }
            catch (InvalidOperationException er)
            {
                // Any failure before StartTime is assigned leaves StartTime at its default, so the
                // getter still reports the process as exited despite this false.
                HasExited = false;
                this.ErrorInfo = er.Message;
            }
            catch (System.ComponentModel.Win32Exception er)
            {
                HasExited = false;
                this.ErrorInfo = er.Message;
            }
            catch (NotSupportedException er)
            {
                HasExited = false;
                this.ErrorInfo = er.Message;
            }
            
        }

        /// <summary>
        /// 进程名称
        /// </summary>
        public string ProcessName { get; set; }

        /// <summary>
        ///   运行状态：进程已退出时为“停止”，否则为“运行”。
        /// </summary>
        public string RunState
        {
            // RunState has no DataMember attribute, so it is not serialized; it is recomputed from
            // HasExited wherever the object is read.
            get
            {
                if (HasExited)
                    return "停止";
                return "运行";
            }
        }

        private bool _HasExited = false;

        /// <summary>
        ///   是否已退出该进程.如果进程已退出，则为 true；否则为 false。
        /// </summary>
        [DataMember]
        public bool HasExited
        {
            // A default StartTime means no start time was captured, so the snapshot counts as
            // exited whatever the stored flag says.
            get { if (this.StartTime == default(DateTime)) return true; return _HasExited; }
            set { _HasExited = value; }
        }

        /// <summary>
        ///   运行进程出错信息
        /// </summary>
        [DataMember]
        public string ErrorInfo { get; set; }

        /// <summary>
        ///    获取关联进程终止的时间。
        /// </summary>
        [DataMember]
        public DateTime ExitTime { get; set; }

        /// <summary>
        ///   获取进程的启动时间。
        /// </summary>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>
        ///    获取进程当前使用的页面内存数量。
        /// </summary>
        [DataMember]
        public long PagedMemorySize { get; set; }

        /// <summary>
        ///   获取进程使用的最大页面内存数量（以字节为单位）。
        /// </summary>
        [DataMember]
        public long PeakPagedMemorySize { get; set; }

        /// <summary>
        ///    获取进程启动后使用的虚拟内存量的最大值（以字节为单位）。
        /// </summary>
        [DataMember]
        public long PeakVirtualMemorySize { get; set; }

        /// <summary>
        ///    获取进程启动后虚拟内存使用量的当前大小（以字节为单位）。
        /// </summary>
        [DataMember]
        public long VirtualMemorySize { get; set; }

        /// <summary>
        ///    获取关联进程内存中分页视图的最大大小（以字节为单位）。
        /// </summary>
        [DataMember]
        public long PeakWorkingSet { get; set; }

        /// <summary>
        ///   获取关联进程内存中分页视图的大小（以字节为单位）。
        /// </summary>
        [DataMember]
        public long WorkingSet { get; set; }

        /// <summary>
        ///   获取为此进程保留的内存大小（以字节为单位）。
        /// </summary>
        [DataMember]
        public long PrivateMemorySize { get; set; }


        /// <summary>
        ///    获取此进程的特权处理器时间（以秒为单位）。
        /// </summary>
        [DataMember]
        public double PrivilegedProcessorTime { get; set; }

        /// <summary>
        ///   获取此进程的总处理器时间（以秒为单位）。
        /// </summary>
        [DataMember]
        public double TotalProcessorTime { get; set; }

        /// <summary>
        ///   获取此进程的用户处理器时间（以秒为单位）。
        /// </summary>
        [DataMember]
        public double UserProcessorTime { get; set; }

        /// <summary>
        /// 运行路径
        /// </summary>
        [DataMember]
        public string RunPath { get; set; }

        /// <summary>
        /// 线程总数
        /// </summary>
        [DataMember]
        public int Threads { get; set; }
    }
}
