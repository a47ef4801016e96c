/*
 * 自动任务的读取、修改和删除。任务保存在程序目录下 dyserver\autotask.json。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Service.AutoTask
{
    public static class AutoTaskService
    {
        /// <summary>
        /// One lock serializes every read-modify-write of the file within this process. Other
        /// processes are not coordinated by it.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Built from the program directory rather than the working directory.
        /// </summary>
        private static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dyserver", "autotask.json");

        private static List<AutoTaskResponse> Load()
        {
            // A missing file and a JSON null both give an empty list. Malformed JSON throws, and
            // Run turns that into a failure.
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<List<AutoTaskResponse>>(File.ReadAllText(FilePath)) ?? new List<AutoTaskResponse>() : new List<AutoTaskResponse>();
        }

        private static void Save(List<AutoTaskResponse> list)
        {
            // Creates the dyserver folder on the first save. WriteAllText replaces the whole file.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(list, Formatting.Indented));
        }

        /// <summary>
        /// 在文件锁内执行，读写失败时返回 IsSuccess = false
        /// </summary>
        private static Task<ServiceResult<T>> Run<T>(Func<ServiceResult<T>> action)
        {
            // The lock is taken inside the worker thread, so concurrent calls queue one after
            // another. The caller can await without blocking.
            return Task.Run(() =>
            {
                try
                {
                    lock (locker)
                    {
                        return action();
                    }
                }
                catch (Exception)
                {
                    // Exception details are dropped; callers see only IsSuccess = false, with
                    // Result left at its default.
                    return new ServiceResult<T> { IsSuccess = false };
                }
            });
        }

        /// <summary>
        /// 获取全部任务
        /// </summary>
        public static Task<ServiceResult<List<AutoTaskResponse>>> GetList()
        {
            return Run(() => new ServiceResult<List<AutoTaskResponse>> { IsSuccess = true, Result = Load() });
        }

        /// <summary>
        /// 修改任务状态，其余字段一并按请求保存
        /// </summary>
        public static Task<ServiceResult<bool>> UpdateStatus(AutoTaskUpdateRequest input)
        {
            return Run(() =>
            {
                var list = Load();
                // The task is matched by Id. TaskId and UpdateTime in the request are not written
                // to the task.
                var t = list.FirstOrDefault(x => x.Id == input.Id);
                if (t == null)
                {
                    return new ServiceResult<bool> { IsSuccess = false };
                }
                // Every listed field is overwritten. A request that sets only Status therefore
                // clears Name, the cron fields and the rest.
                t.Name = input.Name;
                t.TaskMode = input.TaskMode;
                t.PlatformType = input.PlatformType;
                t.Status = input.Status;
                t.AccountGroupId = input.AccountGroupId;
                t.AccountGroupName = input.AccountGroupName;
                t.CronEx = input.CronEx;
                t.CronExText = input.CronExText;
                t.EndTime = input.EndTime;
                Save(list);
                return new ServiceResult<bool> { IsSuccess = true, Result = true };
            });
        }

        /// <summary>
        /// 添加任务，编号已存在时替换
        /// </summary>
        public static Task<ServiceResult<bool>> Save(AutoTaskResponse task)
        {
            return Run(() =>
            {
                var list = Load();
                // Removing before adding keeps each Id unique and moves a replaced task to the end
                // of the list.
                list.RemoveAll(x => x.Id == task.Id);
                list.Add(task);
                Save(list);
                return new ServiceResult<bool> { IsSuccess = true, Result = true };
            });
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        public static Task<ServiceResult<bool>> Delete(int id)
        {
            return Run(() =>
            {
                var list = Load();
                // An unknown id returns failure without rewriting the file.
                if (list.RemoveAll(x => x.Id == id) == 0)
                {
                    return new ServiceResult<bool> { IsSuccess = false };
                }
                Save(list);
                return new ServiceResult<bool> { IsSuccess = true, Result = true };
            });
        }
    }
}
