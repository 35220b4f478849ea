/*
 * Keeps a bounded undo/redo history of work records and replays them against a design palette.
 * workRow holds the records in the order they were done, and workIndex marks the last one
 * currently applied. Redo steps forward along the list and undo steps back. Adding a record drops
 * anything that was undone and keeps at most RowSize records by discarding the oldest.
 * WorkStateChanged listeners receive WorkState as the sender and null arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 操作任务管理
    /// </summary>
    public class DesignWorkManage : IWorkManage
    {
        /// <summary>
        /// 工作状态改变时触发
        /// </summary>
        public event EventHandler WorkStateChanged;

        /// <summary>
        /// Entries after workIndex have been undone and can still be redone; a workIndex of -1
        /// means nothing is applied.
        /// </summary>
        List<IWorkManage> workRow = null;
        //当前工作所在位置
        int workIndex = -1;
        /// <summary>
        /// 初始化一个工作管理器
        /// </summary>
        /// <param name="rowSize">工作记录行数</param>
        public DesignWorkManage(int rowSize)
        {
            // No lower bound is checked. With a size of 0, each added record is dropped at once
            // and the index returns to -1.
            RowSize = rowSize;
            workRow = new List<IWorkManage>();
        }

        private int RowSize { get; set; }

        /// <summary>
        /// 是否以进行操作
        /// </summary>
        public bool IsBeingWork
        {
            get
            {
                // Undone records are counted too, so this stays true after everything has been
                // undone.
                if (workRow.Count > 0)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// 重置工作管理器
        /// </summary>
        public void ReInit()
        {
            workRow.Clear();
            workIndex = -1;
            if (WorkStateChanged != null)
            {
                // This is raised on every reset, even when the history was already empty.
                WorkStateChanged(WorkState, null);
            }
        }
        /// <summary>
        /// 添加一个操作
        /// </summary>
        /// <param name="work">操作内容</param>
        public void AddWrok(IWorkManage work)
        {
            //如果当前位置不在末尾 
            if (workIndex != workRow.Count - 1)
            {
                // Example: with four records and workIndex 1 after two undos, this removes the
                // records at indexes 2 and 3, so they can no longer be redone.
                workRow.RemoveRange(workIndex + 1, workRow.Count - (workIndex + 1));
            }
            workRow.Add(work);
            if (workRow.Count > RowSize)
            {
                // One removal per add is enough, because the list never exceeds RowSize before the
                // append. With RowSize 3 and [a,b,c] fully applied, adding d gives [b,c,d] and
                // workIndex 2.
                workRow.Remove(workRow.First());
            }
            workIndex = workRow.Count - 1;
            if (WorkStateChanged != null)
            {
                WorkStateChanged(WorkState, null);
            }
        }
        /// <summary>
        /// 当前工作状态
        /// </summary>
        public RollBackType WorkState
        {
            get
            {
                // None when the list is empty, About when every record is undone, RollBack when
                // the last record is applied, and RollBackOrAbout otherwise.
                if (workRow.Count == 0)
                {
                    return RollBackType.None;
                }
                else if (workRow.Count > 0 && workIndex == -1)
                {
                    return RollBackType.About;
                }
                else if (workRow.Count > 0 && workRow.Count == workIndex + 1)
                {
                    return RollBackType.RollBack;
                }
                else
                {
                    return RollBackType.RollBackOrAbout;
                }
            }
        }
        /// <summary>
        /// 是否可以重做
        /// </summary>
        public bool IsAbout
        {
            get
            {
                if (workRow.Count == 0)
                {
                    return false;
                }
                else if (workIndex == workRow.Count - 1)
                {
                    return false;
                }
                else
                    return true;
            }
        }
        /// <summary>
        /// 是否可以撤消
        /// </summary>
        public bool IsRollBack
        {
            get
            {
                if (workRow.Count == 0)
                {
                    return false;
                }
                else if (workIndex == -1)
                {
                    return false;
                }
                else
                    return true;
            }
        }
        /// <summary>
        /// 重做
        /// </summary>
        /// <param name="Design">执行对象</param>
        public void About(A_DesignPalette Design)
        {
            // Redo advances the index before applying that record, so workIndex stays on the last
            // applied record. The event is raised only when WorkState differs, so moving between
            // two middle positions raises nothing.
            if (workIndex<workRow.Count - 1)
            {
                RollBackType old = WorkState;
                workIndex++;
                workRow[workIndex].About(Design);
               RollBackType newstate= WorkState;
               if (old != newstate)
               {
                   if (WorkStateChanged != null)
                   {
                       WorkStateChanged(WorkState, null);
                   }
               }
            }
        }
        /// <summary>
        /// 撤消
        /// </summary>
        /// <param name="Design">执行对象</param>
        public void RollBack(A_DesignPalette Design)
        {
            if (workIndex>-1)
            {
                RollBackType old = WorkState;
                // Undo runs the record's RollBack first and then steps back, the opposite order to
                // About.
                workRow[workIndex].RollBack(Design);
                workIndex--;
                RollBackType newstate = WorkState;
                if (old != newstate)
                {
                    if (WorkStateChanged != null)
                    {
                        WorkStateChanged(WorkState, null);
                    }
                }
            }
        }
    }
}
