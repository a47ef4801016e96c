/*
 * AliyunOss 的 STS 用法：用 AccessKeyId 和 RoleArn 向 STS（程序设置的服务地址 /sts/AssumeRole）换取临时凭证，
 * 再用临时凭证上传到构造时给出的 Bucket。支持普通上传（可取消）和可续传的分片上传。
 */
using Aliyun.OSS;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace TikTokHelper.AliOSS
{
    /// <summary>
    /// STS 结果：code 为 200 时 data 是临时凭证，否则 data 是错误信息
    /// </summary>
    public class CreateObject
    {
        /// <summary>
        /// Trades the configured key id and role for temporary STS credentials by posting them to
        /// the app server's /sts/AssumeRole, then builds an OssClient from the result and keeps it
        /// in _client. Both upload methods request a token only while _client is null, so the first
        /// upload pays for the STS round trip and later uploads reuse the client. UploadFile sends
        /// one PutObject and reports any failure or cancellation as false. MultiUploadFile cuts the
        /// file into 1 MB parts, resumes after the parts it is given and calls itself again on
        /// failure. Progress goes into the shared progress field, and the multipart path also
        /// raises Upload after each part.
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// Holds the credentials JToken on code 200, and a message string on 400 (reply without
        /// Credentials) or 500 (any exception).
        /// </summary>
        public object data { get; set; }
    }

    public partial class AliyunOss
    {
        /// <summary>
        /// 分片大小 1MB
        /// </summary>
        private const long PartSize = 1024 * 1024;

        /// <summary>
        /// Fixed at construction: the key id and role go into each STS request, the endpoint into
        /// the OssClient, and the bucket into every upload request.
        /// </summary>
        private readonly string accessKeyId, roleArn, endPoint, bucketName, accessKeySecret;

        /// <summary>
        /// MultiUploadFile checks this instance's source, while UploadFile checks the source passed
        /// to it as a parameter.
        /// </summary>
        public CancellationTokenSource cts = new CancellationTokenSource();

        public AliyunOss(string AccessKeyId, string RoleArn, string EndPoint, string BucketName, string AccessKeySecret)
        {
            accessKeyId = AccessKeyId;
            roleArn = RoleArn;
            endPoint = EndPoint;
            bucketName = BucketName;
            accessKeySecret = AccessKeySecret;
        }

        /// <summary>
        /// 获取STS临时凭证，成功后用它创建 OssClient
        /// </summary>
        public CreateObject GetStsToken()
        {
            try
            {
                using (var web = new WebClient())
                {
                    // A fixed session name, plus DurationSeconds 3600, which asks for credentials
                    // lasting one hour.
                    var form = new NameValueCollection { ["AccessKeyId"] = accessKeyId, ["RoleArn"] = roleArn, ["RoleSessionName"] = "TikTokHelper", ["DurationSeconds"] = "3600" };
                    var reply = JObject.Parse(Encoding.UTF8.GetString(web.UploadValues(Config.AppServerUrl + "/sts/AssumeRole", form)));
                    var credentials = reply["Credentials"];
                    // A reply with no Credentials leaves _client as it was and returns code 400
                    // with the reply's Code and Message joined as "Code: Message".
                    if (credentials == null)
                        return new CreateObject { code = 400, data = $"{reply["Code"]}: {reply["Message"]}" };
                    // Each successful call replaces _client, so a fresh call also renews the
                    // credentials the uploads use.
                    _client = new OssClient(endPoint, (string)credentials["AccessKeyId"], (string)credentials["AccessKeySecret"], (string)credentials["SecurityToken"]);
                    return new CreateObject { code = 200, data = credentials };
                }
            }
            catch (Exception ex)
            {
                // Any exception, including an unparsable reply, becomes code 500 with its message.
                return new CreateObject { code = 500, data = ex.Message };
            }
        }

        /// <summary>
        /// 上传文件到 Bucket，cts 取消时中止并返回 false
        /// </summary>
        public bool UploadFile(string objectName, string localFile, CancellationTokenSource cts)
        {
            // The && short-circuit requests a token only when there is no client yet. A failed
            // token request makes the upload return false without touching the network further.
            if (_client == null && GetStsToken().code != 200)
                return false;
            try
            {
                // Reset so the progress callback starts from zero for this file.
                progress = 0;
                var putObjectRequest = new PutObjectRequest(bucketName, objectName, localFile, null);
                // Cancellation is checked on every progress notification, so cancelling the source
                // interrupts a transfer that is already running.
                putObjectRequest.StreamTransferProgress += (sender, args) =>
                {
                    cts.Token.ThrowIfCancellationRequested();
                    streamProgressCallback(sender, args);
                };
                // An already-cancelled source fails here, before any request is sent.
                cts.Token.ThrowIfCancellationRequested();
                // Any non-null result from PutObject counts as success.
                return _client.PutObject(putObjectRequest) != null;
            }
            catch
            {
                // Cancellation, SDK errors and I/O errors all end up here as false.
                return false;
            }
        }

        /// <summary>
        /// 分片上传：partETags 为已传完的分片，uploadId 为空时新建分片任务；失败时带着已传分片重试，最多 3 次
        /// </summary>
        public void MultiUploadFile(string objectName, string fileName, IEnumerable<PartETag> partETags, ref string uploadId, int retryCount)
        {
            // Same lazy token fetch as UploadFile, but failure throws instead of returning false.
            if (_client == null && GetStsToken().code != 200)
                throw new InvalidOperationException("获取STS临时凭证失败");
            // Copied into a list so that parts finished in this attempt are passed on to a retry.
            var parts = partETags.ToList();
            if (string.IsNullOrEmpty(uploadId))
                uploadId = _client.InitiateMultipartUpload(new InitiateMultipartUploadRequest(bucketName, objectName)).UploadId;
            try
            {
                using (var fs = File.OpenRead(fileName))
                {
                    // Ceiling division by 1,048,576. A 2,621,440-byte file gives 3,670,015 /
                    // 1,048,576 = 3 parts. An empty file gives 0, which Math.Max raises to 1.
                    var partCount = (int)Math.Max(1, (fs.Length + PartSize - 1) / PartSize);
                    // The parts already listed are taken to be parts 1 to N in order, so the loop
                    // resumes at part N+1.
                    for (var i = parts.Count; i < partCount; i++)
                    {
                        cts.Token.ThrowIfCancellationRequested();
                        fs.Seek(i * PartSize, SeekOrigin.Begin);
                        // The last part is the remainder. In the 3-part example the third part is
                        // 2,621,440 - 2,097,152 = 524,288 bytes. For an empty file the single part
                        // is 0 bytes.
                        var size = Math.Min(PartSize, fs.Length - i * PartSize);
                        // OSS part numbers are 1-based, hence i + 1. The ETag is added to parts
                        // only after the part uploads.
                        parts.Add(_client.UploadPart(new UploadPartRequest(bucketName, objectName, uploadId) { InputStream = fs, PartSize = size, PartNumber = i + 1 }).PartETag);
                        // Integer percent: after part 2 of 3 this is 200 / 3 = 66.
                        progress = (i + 1) * 100 / partCount;
                        Upload?.Invoke();
                    }
                }
                var completeRequest = new CompleteMultipartUploadRequest(bucketName, objectName, uploadId);
                // Completion lists the ETags in list order, which matches part order because parts
                // are appended in sequence.
                foreach (var part in parts)
                    completeRequest.PartETags.Add(part);
                _client.CompleteMultipartUpload(completeRequest);
            }
            catch (Exception) when (retryCount < 3 && !cts.IsCancellationRequested)
            {
                // The catch filter retries only while retryCount is below 3 and the source is not
                // cancelled. Starting from 0, that allows up to four attempts in all. A
                // cancellation or the last failure propagates to the caller. The retry carries the
                // grown parts list and the same uploadId, so it resumes rather than restarting.
                MultiUploadFile(objectName, fileName, parts, ref uploadId, retryCount + 1);
            }
        }
    }
}
