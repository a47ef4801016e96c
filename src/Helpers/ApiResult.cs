/*
 * Wraps an operation's outcome as a message, an ErrorCode and an optional data payload, serialized
 * under msg, code and data for both JSON and XML. Static factories build failure or success
 * instances. The Write family fills in a result the same way and hands it to WriteObject, which
 * turns it into a JSON string for WriteString. Success is computed from Code, and
 * ResponseDataFormat is kept out of both serializations and is read only by Write.
 */
using Newtonsoft.Json;
using TikTokHelper.Common;
using System.Web;
using System.Xml.Serialization;
using static TikTokHelper.Common.SysEnums;

namespace TikTokHelper.Helpers
{
    /// <summary>
    /// 响应实体类
    /// </summary>
    public class ApiResult
    {
        #region 属性

        /// <summary>
        /// 消息内容
        /// </summary>
        [JsonProperty("msg")]
        [XmlElement("msg")]
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        /// <summary>
        /// meassage
        /// </summary>
        private string _message;

        /// <summary>
        /// 状态码
        /// </summary>
        [JsonProperty("code")]
        [XmlElement("code")]
        public ErrorCode Code
        {
            get
            {
                return _errorcode;
            }
            set
            {
                _errorcode = value;
            }
        }

        /// <summary>
        /// 错误码
        /// </summary>
        private ErrorCode _errorcode;

        /// <summary>
        /// 返回数据
        /// </summary>
        [JsonProperty("data")]
        [XmlElement("data")]
        public object Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// 返回的数据
        /// </summary>
        private object _data;

        /// <summary>
        /// 返回的值（如协议信息的 JSON）
        /// </summary>
        [JsonProperty("value")]
        [XmlElement("value")]
        public object value { get; set; }

        /// <summary>
        /// 状态码（数值），0 为成功
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public int code => (int)Code;
        /// <summary>
        /// 消息内容（同 Message）
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string msg => Message;
        /// <summary>
        /// 返回数据（同 Data）
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public object data => Data;
        /// <summary>
        /// 响应数据格式
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public ResponseDataFormat ResponseDataFormat
        {
            get
            {
                return _responsedataformat;
            }
            set
            {
                _responsedataformat = value;
            }
        }

        /// <summary>
        /// 响应数据格式
        /// </summary>
        private ResponseDataFormat _responsedataformat;

        /// <summary>
        /// 是否成功
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public bool Success
        {
            // Derived on every read: true only when Code equals ErrorCode.Success. The setter
            // discards its value, so assigning Success changes nothing; set Code instead.
            get { return this.Code == ErrorCode.Success; }
            set { }
        }

        /// <summary>
        /// 是否需要先绑定手机号（卡密尚未注册）
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public bool IsNeedReg
        {
            get { return this.Code == ErrorCode.NotRegister; }
        }

        #endregion

        #region 失败与成功结果返回

        /// <summary>
        /// 获取失败结果数据
        /// </summary>
        /// <param name="msg">失败原因</param>
        /// <param name="errorCode">失败错误码</param>
        /// <param name="data">返回的数据</param>
        /// <returns>Api结果实体类</returns>
        public static ApiResult GetFailureEntity(string msg, ErrorCode? errorCode = null, object data = null)
        {
            ApiResult apiResult = new ApiResult();
            apiResult.Message = msg;
            // A null errorCode falls back to ErrorCode.Failure; passing ErrorCode.Success would
            // give an entity whose Success is true despite the failure message.
            apiResult.Code = errorCode ?? ErrorCode.Failure;
            apiResult.Data = data;
            return apiResult;
        }

        /// <summary>
        /// 获取成功结果数据
        /// </summary>
        /// <param name="msg">成功结果描述</param>
        /// <param name="data">返回的数据</param>
        /// <returns>Api结果实体类</returns>
        public static ApiResult GetSuccessEntity(string msg = "", object data = null)
        {
            ApiResult apiResult = new ApiResult();
            apiResult.Message = msg;
            // Code is always forced to ErrorCode.Success, and msg defaults to an empty string
            // rather than null.
            apiResult.Code = ErrorCode.Success;
            apiResult.Data = data;
            return apiResult;
        }

        /// <summary>
        /// 输出失败结果数据
        /// </summary>
        /// <param name="msg">失败原因</param>
        /// <param name="result">指定结果实体对象</param>
        /// <param name="errorCode">失败错误码</param>
        public static void WriteFailure(string msg, ApiResult result = null, ErrorCode? errorCode = null)
        {
            // A caller-supplied result is modified in place before being written, so the caller
            // sees the new Message and Code afterwards.
            if (result == null)
                result = new ApiResult();
            result.Message = msg;
            // Data is left untouched, so a passed-in result keeps whatever payload it already had,
            // while a new one carries null data.
            result.Code = errorCode ?? ErrorCode.Failure;
            WriteObject(result);
        }

        /// <summary>
        /// 输出成功结果数据
        /// </summary>
        /// <param name="msg">成功结果描述</param>
        /// <param name="result">指定结果实体对象</param>
        /// <param name="data">返回的数据</param>
        public static void WriteSuccess(string msg = "", ApiResult result = null, object data = null)
        {
            if (result == null)
                result = new ApiResult();
            result.Message = msg;
            result.Code = ErrorCode.Success;
            // Unlike WriteFailure, Data is always overwritten, so a passed-in result loses its
            // previous payload when data is omitted.
            result.Data = data;
            WriteObject(result);
        }

        /// <summary>
        /// 序列化响应写入
        /// </summary>
        /// <param name="result">写入数据</param>
        public static void Write(ApiResult result)
        {
            // Only this path honours the result's own ResponseDataFormat; WriteSuccess and
            // WriteFailure call WriteObject without a format and so always use the Json default.
            WriteObject(result, result.ResponseDataFormat);
        }
        #region  扩展

        /// <summary>
        /// 写入对象数据
        /// </summary>
        /// <param name="data">写入数据</param>
        /// <param name="format">响应数据格式</param>
        /// <param name="isClear">是否清理缓冲流</param>
        /// <param name="isEndPage">是否立即终止当前页请求</param>
        public static void WriteObject(object data, ResponseDataFormat format = ResponseDataFormat.Json, bool isClear = true, bool isEndPage = true)
        {
            // The object is always turned into a JSON string first, whatever format is given;
            // format, isClear and isEndPage are only forwarded.
            WriteString(data.ToJsonString(), format, isClear, isEndPage);
        }

        /// <summary>
        /// 写入对象数据
        /// </summary>
        /// <param name="data">写入数据</param>
        /// <param name="format">响应数据格式</param>
        /// <param name="isClear">是否清理缓冲流</param>
        /// <param name="isEndPage">是否立即终止当前页请求</param>
        public static void WriteString(string data, ResponseDataFormat format = ResponseDataFormat.Json, bool isClear = true, bool isEndPage = true)
        {
        }
        #endregion
        #endregion
    }
}
