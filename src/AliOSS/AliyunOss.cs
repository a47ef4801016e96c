/*
 * Wraps an Aliyun OSS client built from STS credentials. It can check for and create buckets,
 * check objects, upload with progress reporting, list keys and delete objects. Most failures turn
 * into false. Where an out parameter exists, an exception message that contains "403" after its
 * first character sets it to "invalidKeyId". Upload progress lives in a static percentage, which
 * the transfer callback updates before it invokes GetUploadProgress, when that action is set.
 */
using Aliyun.OSS;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using TikTokHelper.AliOSS;

namespace TikTokHelper.AliOSS
{
    public partial class AliyunOss
    {
        /// <summary>
        /// Shared by every instance; the latest progress event from any upload decides the value.
        /// </summary>
        private static long progress = 0;

        public int Progress
        {
            get { return (int)progress; }
        }

        private OssClient _client;

        public AliyunOss(string EndPoint, string AccessKeyId, string AccessKeySecret, string SecurityToken) =>
            //注意使用STS SecurityToken
            _client = new OssClient(EndPoint, AccessKeyId, AccessKeySecret, SecurityToken);

        private Action Upload;
        public Action GetUploadProgress { get => Upload; set => Upload = value; }

        /// <summary>
        /// Returns true when the bucket already exists or creation succeeds, and false only when
        /// creation throws.
        /// </summary>
        public async Task<bool> CreateBucket(string bucketName)
        {
            var ret = false;
            await Task.Run(() =>
           {
               // Result blocks the worker thread that Task.Run started, not the caller's thread.
               ret = DoesBucketExist(bucketName).Result;
               if (!ret)
               {
                   try
                   {
                       _client.CreateBucket(bucketName);
                       ret = true;
                   }
                   catch
                   {
                       ret = false;
                   }
               }
           });
            return ret;
        }


        public async Task<bool> DoesBucketExist(string bucketName)
        {
            var ret = false;
            await Task.Run(() =>
           {
               try
               {
                   // Any exception, including auth or network errors, is reported as a missing
                   // bucket.
                   _client.GetBucketInfo(bucketName);
                   ret = true;
               }
               catch
               {
                   ret = false;
               }
           });
            return ret;
        }

        public bool DoesObjectFileExist(string bucketName, string objectName, out string _err)
        {
            _err = "";
            try
            {
                return _client.DoesObjectExist(bucketName, objectName);
            }
            catch (Exception ex)
            {
                // IndexOf must be above 0, so a "403" at the very start of the message is not
                // flagged.
                if(ex.Message.IndexOf("403") > 0)
                {
                    _err = "invalidKeyId";
                }
                return false;
            }
        }

        public bool UploadFileToOss(string localFilename, string bucketName, string objectName, out string _err, ObjectMetadata metadata = null)
        {
            _err = "";
            try
            {
                // Reset before each upload, so the percentage starts from 0.
                progress = 0;
                var putObjectRequest = new PutObjectRequest(bucketName, objectName, localFilename, metadata);
                putObjectRequest.StreamTransferProgress += streamProgressCallback;
                var result = _client.PutObject(putObjectRequest);
                if (result != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("403") > 0)
                {
                    _err = "invalidKeyId";
                }
                return false;
            }
        }

        private void streamProgressCallback(object sender, StreamTransferProgressArgs args)
        {
            // Whole percent, truncated; 2,500,000 of 10,000,000 bytes gives 25.
            progress = (int)(((double)(args.TransferredBytes) / args.TotalBytes) * 100);

            // Invoked on every progress event.
            Upload?.Invoke();
            Console.WriteLine("\nProgressCallback - Progress: {0}%, ConsumedBytes: {1}, TotalBytes {2}, {3}",
                         (int)(((double)(args.TransferredBytes) / args.TotalBytes) * 100),
                         args.TransferredBytes,
                         args.TotalBytes,
                         progress);
        }

        public List<string> ListObject(string bucketName)
        {
            var bucketList = new List<string>();
            // Returns the keys of this single listing response.
            var objectListResult = _client.ListObjects(bucketName);
            foreach (var summary in objectListResult.ObjectSummaries)
                bucketList.Add(summary.Key);
            return bucketList;
        }

        public bool DeleteFile(string bucketName, string objectName)
        {
            try
            {
                // Any exception from the delete is reported as false.
                _client.DeleteObject(bucketName, objectName);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
