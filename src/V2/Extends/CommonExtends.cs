/*
 * 公用扩展：枚举中文名、计划任务的创建、日志框写日志。
 */
using Quartz;
using System;
using TikTokHelper.Helper;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Service.TaskConfig;
using TikTokHelper.V2.Service.TaskConfig.Enums;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Extends
{
    public static class CommonExtends
    {
        /// <summary>
        /// 枚举的中文名（Description）
        /// </summary>
        public static string GetCnName(this Enum value)
        {
            return value.GetEnumDescription();
        }

        /// <summary>
        /// 创建计划任务：作业名为任务类型中文名加任务ID，分组"0"，每分钟触发一次
        /// </summary>
        public static TaskConfigBase CreateTasker(TaskMode taskMode, int taskId, IScheduler scheduler, LogoBox logBox)
        {
            // The job and the trigger share one name, the mode's Chinese name followed by taskId,
            // so tasks of the same mode with different ids get distinct identities. Both use group
            // "0".
            string name = taskMode.GetCnName() + taskId;
            JobDataMap data = new JobDataMap();
            // The log box travels in the job data map under "LogBox", so the job can write to it
            // when it runs.
            data.Put("LogBox", logBox);
            return new TaskConfigBase
            {
                JobDetail = JobBuilder.Create<VideUploadJob>().WithIdentity(name, 0.ToString()).UsingJobData(data).Build(),
                Trigger = TriggerBuilder.Create().WithIdentity(name, 0.ToString()).WithCronSchedule("0 0/1 * * * ?").Build()
            };
        }

        /// <summary>
        /// 写一行日志，警告和错误加上前缀
        /// </summary>
        public static void AddLog(this LogoBox logBox, string log, Logger.LogType logType = Logger.LogType.Info)
        {
            // Warn and Error get the prefixes "[警告]" and "[错误]". Info and every other type are
            // written unchanged, so AddLog("x", Error) writes "[错误]x".
            switch (logType)
            {
                case Logger.LogType.Warn:
                    logBox.WriteLog("[警告]" + log);
                    break;
                case Logger.LogType.Error:
                    logBox.WriteLog("[错误]" + log);
                    break;
                default:
                    logBox.WriteLog(log);
                    break;
            }
        }
    }
}
