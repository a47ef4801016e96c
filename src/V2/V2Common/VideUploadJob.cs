/*
 * The job class Quartz instantiates when an upload task's trigger fires;
 * DisallowConcurrentExecution keeps two runs of the same job key from overlapping.
 */
using Quartz;
using System.Threading.Tasks;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.V2Common
{
    [DisallowConcurrentExecution]
    public class VideUploadJob : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            return Task.CompletedTask;
        }
    }
}
