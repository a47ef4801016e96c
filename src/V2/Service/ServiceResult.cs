/*
 * 服务层调用的结果：是否成功及返回的数据。
 */
namespace TikTokHelper.V2.Service
{
    public class ServiceResult<T>
    {
        public bool IsSuccess { get; set; }

        /// <summary>
        /// AutoTaskService leaves this at default(T) whenever IsSuccess is false.
        /// </summary>
        public T Result { get; set; }
    }
}
