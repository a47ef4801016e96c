// Stand-in for the Aliyun OSS SDK (Aliyun.OSS), which NuGet does not serve here. Only the members the program calls.
// Buckets are folders and objects are files under <temp>/oss/<endpoint>/; uploads copy the local file in chunks and
// report each chunk through StreamTransferProgress. A client without an access key id or secret is refused with 403.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Aliyun.OSS
{
    public class OssException : Exception
    {
        public OssException(string message) : base(message) { }
    }

    public class ObjectMetadata { }

    public class StreamTransferProgressArgs : EventArgs
    {
        public StreamTransferProgressArgs(long transferredBytes, long totalBytes)
        {
            TransferredBytes = transferredBytes;
            TotalBytes = totalBytes;
        }

        public long TransferredBytes { get; }
        public long TotalBytes { get; }
    }

    public class PutObjectRequest
    {
        /// <summary>
        /// The metadata argument is dropped here, while the SDK's request keeps it as the object's
        /// metadata, so nothing of it reaches the stored file.
        /// </summary>
        public PutObjectRequest(string bucketName, string key, string fileToUpload, ObjectMetadata metadata)
        {
            BucketName = bucketName;
            Key = key;
            FileToUpload = fileToUpload;
        }

        public string BucketName { get; }
        public string Key { get; }
        public string FileToUpload { get; }
        public event EventHandler<StreamTransferProgressArgs> StreamTransferProgress;

        internal void Report(long done, long total) => StreamTransferProgress?.Invoke(this, new StreamTransferProgressArgs(done, total));
    }

    public class PutObjectResult { }

    public class OssObjectSummary
    {
        public string Key { get; internal set; }
    }

    public class ObjectListing
    {
        public IEnumerable<OssObjectSummary> ObjectSummaries { get; internal set; }
    }

    public class PartETag
    {
        public PartETag(int partNumber, string eTag)
        {
            PartNumber = partNumber;
            ETag = eTag;
        }

        public int PartNumber { get; }
        public string ETag { get; }
    }

    public class InitiateMultipartUploadRequest
    {
        public InitiateMultipartUploadRequest(string bucketName, string key)
        {
            BucketName = bucketName;
            Key = key;
        }

        public string BucketName { get; }
        public string Key { get; }
    }

    public class InitiateMultipartUploadResult
    {
        public string UploadId { get; internal set; }
    }

    public class UploadPartRequest
    {
        public UploadPartRequest(string bucketName, string key, string uploadId)
        {
            BucketName = bucketName;
            Key = key;
            UploadId = uploadId;
        }

        public string BucketName { get; }
        public string Key { get; }
        public string UploadId { get; }
        public Stream InputStream { get; set; }
        public long? PartSize { get; set; }
        public int? PartNumber { get; set; }
    }

    public class UploadPartResult
    {
        public PartETag PartETag { get; internal set; }
    }

    public class CompleteMultipartUploadRequest
    {
        public CompleteMultipartUploadRequest(string bucketName, string key, string uploadId)
        {
            BucketName = bucketName;
            Key = key;
            UploadId = uploadId;
        }

        public string BucketName { get; }
        public string Key { get; }
        public string UploadId { get; }
        public IList<PartETag> PartETags { get; } = new List<PartETag>();
    }

    public class CompleteMultipartUploadResult { }

    public class OssClient
    {
        private readonly string root;
        private readonly bool signed;

        /// <summary>
        /// The security token is ignored in this stub, and any non-empty key id and secret pass,
        /// whereas the SDK signs each request with them and the service checks them.
        /// </summary>
        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            var name = string.Concat((endpoint ?? "").Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_'));
            root = Path.Combine(Path.GetTempPath(), "oss", name);
            signed = !string.IsNullOrEmpty(accessKeyId) && !string.IsNullOrEmpty(accessKeySecret);
        }

        private string Bucket(string bucketName, bool mustExist = true)
        {
            if (!signed) throw new OssException("The OSS Access Key Id you provided does not exist in our records. (403 InvalidAccessKeyId)");
            var dir = Path.Combine(root, bucketName ?? "");
            if (mustExist && !Directory.Exists(dir)) throw new OssException($"The specified bucket does not exist: {bucketName} (404 NoSuchBucket)");
            return dir;
        }

        private string Object(string bucketName, string key) => Path.Combine(Bucket(bucketName), key.Replace('/', Path.DirectorySeparatorChar));

        private static string ETag(string path)
        {
            using (var md5 = MD5.Create())
            using (var s = File.OpenRead(path))
                return BitConverter.ToString(md5.ComputeHash(s)).Replace("-", "");
        }

        public void CreateBucket(string bucketName)
        {
            var dir = Bucket(bucketName, false);
            if (Directory.Exists(dir)) throw new OssException($"The requested bucket name is not available: {bucketName} (409 BucketAlreadyExists)");
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// This gives the bucket's folder as a DirectoryInfo instead of the SDK's bucket
        /// information from the service. The only behaviour that matches is throwing on a missing
        /// bucket or missing keys.
        /// </summary>
        public object GetBucketInfo(string bucketName) => new DirectoryInfo(Bucket(bucketName));

        public bool DoesObjectExist(string bucketName, string key) => File.Exists(Object(bucketName, key));

        public PutObjectResult PutObject(PutObjectRequest request)
        {
            var target = Object(request.BucketName, request.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (var src = File.OpenRead(request.FileToUpload))
            using (var dst = File.Create(target))
            {
                var buffer = new byte[64 * 1024];
                long done = 0;
                int n;
                while ((n = src.Read(buffer, 0, buffer.Length)) > 0)
                {
                    dst.Write(buffer, 0, n);
                    done += n;
                    request.Report(done, src.Length);
                }
            }
            return new PutObjectResult();
        }

        public ObjectListing ListObjects(string bucketName)
        {
            // Every key in the bucket comes back in one listing. The service returns at most 100
            // keys per call by default and pages the rest.
            var dir = Bucket(bucketName);
            return new ObjectListing
            {
                ObjectSummaries = Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))
                    .Where(k => !k.StartsWith(".uploads/")).Select(k => new OssObjectSummary { Key = k }).ToList()
            };
        }

        public void DeleteObject(string bucketName, string key)
        {
            var path = Object(bucketName, key);
            if (File.Exists(path)) File.Delete(path);
        }

        private string Uploads(string bucketName, string uploadId) => Path.Combine(Bucket(bucketName), ".uploads", uploadId);

        public InitiateMultipartUploadResult InitiateMultipartUpload(InitiateMultipartUploadRequest request)
        {
            var id = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Uploads(request.BucketName, id));
            return new InitiateMultipartUploadResult { UploadId = id };
        }

        public UploadPartResult UploadPart(UploadPartRequest request)
        {
            var dir = Uploads(request.BucketName, request.UploadId);
            if (!Directory.Exists(dir)) throw new OssException($"The specified upload does not exist: {request.UploadId} (404 NoSuchUpload)");
            var part = Path.Combine(dir, request.PartNumber.Value.ToString("D5"));
            using (var dst = File.Create(part))
            {
                var buffer = new byte[request.PartSize ?? 0];
                int n = 0, read;
                while (n < buffer.Length && (read = request.InputStream.Read(buffer, n, buffer.Length - n)) > 0) n += read;
                dst.Write(buffer, 0, n);
            }
            return new UploadPartResult { PartETag = new PartETag(request.PartNumber.Value, ETag(part)) };
        }

        public CompleteMultipartUploadResult CompleteMultipartUpload(CompleteMultipartUploadRequest request)
        {
            var dir = Uploads(request.BucketName, request.UploadId);
            var target = Object(request.BucketName, request.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (var dst = File.Create(target))
            {
                foreach (var tag in request.PartETags.OrderBy(p => p.PartNumber))
                {
                    var part = Path.Combine(dir, tag.PartNumber.ToString("D5"));
                    if (!File.Exists(part) || ETag(part) != tag.ETag) throw new OssException($"Part {tag.PartNumber} is missing or changed (400 InvalidPart)");
                    using (var src = File.OpenRead(part)) src.CopyTo(dst);
                }
            }
            Directory.Delete(dir, true);
            return new CompleteMultipartUploadResult();
        }
    }
}
