/*
 * 有界任务队列：最多 N 个工作线程同时执行任务（如 FFmpeg 处理），可停止、取消和清空等待中的任务。
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using TikTokHelper.TKSDK.JobHelper.Delegate;

namespace TikTokHelper.TKSDK.JobHelper
{
    public class QueueManager
    {
        private readonly object locker = new object();
        private readonly Func<int, bool> canAdd;
        private readonly int workCount;
        private readonly CancellationTokenSource cts = new CancellationTokenSource();
        private bool started;
        private int unfinished;

        /// <summary>
        /// 等待执行的任务
        /// </summary>
        public readonly ConcurrentQueue<JobBase> _Context = new ConcurrentQueue<JobBase>();

        /// <summary>
        /// 已加入的任务总数
        /// </summary>
        public int _MaxIndex;

        public QueueManager() : this(Environment.ProcessorCount)
        {
        }

        /// <param name="workCount">同时执行的任务数</param>
        public QueueManager(decimal workCount) : this(_count => true, (int)workCount)
        {
        }

        /// <param name="canAdd">按已加入的任务数判断能否再加入，不能时队列转为 Stop</param>
        /// <param name="workCount">同时执行的任务数</param>
        public QueueManager(Func<int, bool> canAdd, int workCount)
        {
            this.canAdd = canAdd;
            this.workCount = Math.Max(1, workCount);
        }

        public QueueTaskStatus TaskStatus { get; set; } = QueueTaskStatus.run;

        public JobStates JobState { get; private set; } = JobStates.Wait;

        /// <summary>
        /// 等待执行的任务数
        /// </summary>
        public int WaitingCount => _Context.Count;

        private bool Running => TaskStatus == QueueTaskStatus.run && !cts.IsCancellationRequested;

        /// <summary>
        /// 启动工作线程
        /// </summary>
        public void Start()
        {
            lock (locker)
            {
                if (started)
                {
                    return;
                }
                started = true;
                JobState = JobStates.Run;
            }
            for (int i = 0; i < workCount; i++)
            {
                new Thread(Work) { IsBackground = true, Name = "QueueManager" }.Start();
            }
        }

        /// <summary>
        /// 启动，全部任务结束后执行 callback
        /// </summary>
        public void Run(Action callback)
        {
            Start();
            new Thread(() =>
            {
                WaitAll();
                callback?.Invoke();
            }) { IsBackground = true }.Start();
        }

        public void AddJobWork(Action work, int timeoutSecond)
        {
            Add(new JobBase(work, timeoutSecond));
        }

        /// <param name="task">未启动的 Task</param>
        public void AddTask(Task task)
        {
            Add(new JobBase(task));
        }

        /// <param name="work">任务内容</param>
        /// <param name="completed">任务结束后的回调</param>
        public void AddTask(Action work, Action<QueueTaskEventArgs> completed)
        {
            Add(new JobBase(work) { Completed = completed });
        }

        private void Add(JobBase job)
        {
            lock (locker)
            {
                if (!Running || JobState == JobStates.Stop)
                {
                    return;
                }
                if (!canAdd(_MaxIndex))
                {
                    JobState = JobStates.Stop;
                    return;
                }
                _MaxIndex++;
                unfinished++;
                _Context.Enqueue(job);
                Monitor.PulseAll(locker);
            }
        }

        /// <summary>
        /// 启动并等待全部任务结束（停止或取消时提前返回）
        /// </summary>
        public void WaitAll()
        {
            Start();
            lock (locker)
            {
                while (unfinished > 0 && Running)
                {
                    Monitor.Wait(locker, 200);
                }
            }
        }

        /// <summary>
        /// 清空等待中的任务
        /// </summary>
        public void ClearTask()
        {
            lock (locker)
            {
                while (_Context.TryDequeue(out _))
                {
                    unfinished--;
                }
                Monitor.PulseAll(locker);
            }
        }

        /// <summary>
        /// 取消：工作线程不再等待执行中的任务，也不再取任务
        /// </summary>
        public void CancelTask()
        {
            cts.Cancel();
            lock (locker)
            {
                Monitor.PulseAll(locker);
            }
        }

        /// <summary>
        /// 停止：不再加入和执行任务
        /// </summary>
        public void Stop()
        {
            lock (locker)
            {
                TaskStatus = QueueTaskStatus.stop;
                JobState = JobStates.Stop;
                Monitor.PulseAll(locker);
            }
        }

        /// <summary>
        /// 清空、取消并停止
        /// </summary>
        public void StopAtomically()
        {
            lock (locker)
            {
                ClearTask();
                CancelTask();
                Stop();
            }
        }

        private void Work()
        {
            while (Running)
            {
                JobBase job;
                lock (locker)
                {
                    if (!_Context.TryDequeue(out job))
                    {
                        Monitor.Wait(locker, 200);
                        continue;
                    }
                }
                job.Execute(cts.Token);
                try
                {
                    job.Completed?.Invoke(new QueueTaskEventArgs(job));
                }
                catch (Exception)
                {
                    // 回调出错不影响队列
                }
                lock (locker)
                {
                    unfinished--;
                    Monitor.PulseAll(locker);
                }
            }
        }
    }
}
