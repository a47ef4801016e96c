/*
 * Wraps a file as a name, an optional MIME type and its bytes. It can be built from a web upload,
 * a local path or FileInfo, or a name with raw bytes. The upload constructors read the whole
 * stream at once. The local-file constructors leave the content null, so GetContent reads the disk
 * on its first call and caches the result. GetMimeType turns a missing type and several Office and
 * zip types into a generic binary type.
 */
using System.Linq;
using System.IO;

namespace TikTokHelper.Common
{
    public class FileItem
    {
        private string _filename;
        private string _mimetype;
        private string _collectionurl;
        private byte[] _content;
        private FileInfo _fileinfo;

        public FileItem(System.Web.HttpPostedFileBase postFile)
        {
            //for web, upload file as FileItem
            _fileinfo = new FileInfo(postFile.FileName);
            _filename = _fileinfo.Name;
            _mimetype = postFile.ContentType;
            // The stream is rewound, and the bytes are read until the stream's Length, cast to
            // int, is reached.
            postFile.InputStream.Position = 0;
            byte[] bytes = new BinaryReader(postFile.InputStream).ReadBytes((int)postFile.InputStream.Length);
            _content = bytes;
        }
        /// <summary>
        /// Same steps as the HttpPostedFileBase overload, for the concrete HttpPostedFile type.
        /// </summary>
        public FileItem(System.Web.HttpPostedFile postFile)
        {
            //for web, upload file as FileItem
            _fileinfo = new FileInfo(postFile.FileName);
            _filename = _fileinfo.Name;
            _mimetype = postFile.ContentType;
            byte[] bytes = new BinaryReader(postFile.InputStream).ReadBytes((int)postFile.InputStream.Length);
            _content = bytes;
        }

        /// <summary>
        /// Only the name and FileInfo are set here, so the MIME type stays null and GetMimeType
        /// reports application/octet-stream.
        /// </summary>
        public FileItem(FileInfo fileInfo)
        {
            //file exists in local phisycal drive
            _fileinfo = fileInfo;
            _filename = _fileinfo.Name;
        }

        public FileItem(string filePath)
        {
            //file exists in local phisycal drive
            _fileinfo = new FileInfo(filePath);
            _filename = _fileinfo.Name;
        }

        /// <summary>
        /// No FileInfo is kept, so GetContent returns the array passed in here.
        /// </summary>
        public FileItem(string fileName, byte[] content)
        {
            //from net, serialize FileItem object will reach here.
            _filename = fileName;
            _content = content;
        }

        public FileItem(string fileName, byte[] content, string mimeType)
        {
            //for web, upload from this constructor
            _filename = fileName;
            _content = content;
            _mimetype = mimeType;
        }

        public string CollectionUrl
        {
            get { return _collectionurl; }
            set { _collectionurl = value; }
        }


        public string GetFileName()
        {
            return _filename;
        }

        public string GetMimeType()
        {
            // Maps null and the listed Excel, zip, PowerPoint and Word types to
            // application/octet-stream. Any other stored value is returned unchanged, so
            // "video/mp4" stays "video/mp4".
            if (_mimetype == null)
                return "application/octet-stream";
            else if (_mimetype == "application/msexcel")
                return "application/octet-stream";
            else if (_mimetype == "application/x-zip-compressed")
                return "application/octet-stream";
            else if (_mimetype == "application/mspowerpoint")
                return "application/octet-stream";
            else if (_mimetype == "application/msword")
                return "application/octet-stream";
            else
                return _mimetype;
        }

        public byte[] GetContent()
        {
            if (_content == null)
            {
                // Runs only on the first call for a local file. FileMode.Open throws
                // FileNotFoundException for a missing file. Later calls return the
                // cached array even if the file has changed.
                FileStream fs = new FileStream(_fileinfo.FullName, FileMode.Open);
                _content = new byte[fs.Length];
                fs.Read(_content, 0, _content.Length);
                fs.Close();
            }

            return _content;
        }
    }

}
