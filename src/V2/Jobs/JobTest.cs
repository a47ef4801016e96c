/*
 * Quartz job that sends three command tasks in order through TasksExecute.CommonTaskExecute with
 * logging on: force-kill chromedriver, run the temp-clearing script, then start TikTokUser.exe
 * with secondary.
 */
using Quartz;
using System.Threading.Tasks;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Runtimes;

namespace TikTokHelper.V2.Jobs
{
    /// <summary>
    /// Quartz never starts this job while an earlier run of it is still executing.
    /// </summary>
    [DisallowConcurrentExecution]
    class JobTest : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            return Task.Run(() =>{
                BaseTask baseT = new BaseTask();
                baseT.Id = nameof(JobTest);
                baseT.AddLog = true;
                baseT.CommonTaskList.Add(new CommonTask($"chromedriver.exe", "taskkill.exe", "/F", "/Im chromedriver.exe"));
                baseT.CommonTaskList.Add(new CommonTask($"TikTokUser_stderr.txt", @"Cmd\DeleteTempFiles.cmd", "clear"));
                baseT.CommonTaskList.Add(new CommonTask($"TikTokUser_stdout.txt", @"TikTokUser.exe", $"secondary"));
                TasksExecute.CommonTaskExecute(baseT);
            });
            

        }

    }
}
