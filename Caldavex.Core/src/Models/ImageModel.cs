using System;

namespace Caldavex.Core.Models
{
    // An image to show: a file of the server's file storage (by id), a remote address or the name of a local resource, with a local placeholder shown while it loads or when it is missing.
    public class ImageModel
    {
        public ImageModel(Guid? fileId)
        {
            FileId = fileId;
            Source = fileId.HasValue ? ImageResourceUrl + fileId.Value : null;
        }

        public ImageModel(string source, string placeholder = null)
        {
            Source = source;
            Placeholder = placeholder;
        }

        // Address of the file storage that file ids are appended to.
        public static string ImageResourceUrl { get; set; }

        public static ImageModel Empty => new ImageModel(string.Empty);

        public Guid? FileId { get; }

        public string Source { get; }

        public string Placeholder { get; set; }

        public bool CacheEnable { get; set; } = true;

        public bool LoaderEnable { get; set; } = true;

        // Width and height to load the image at; null loads it as it is.
        public ImageSize Size { get; set; }

        public bool IsRemoteSource => Uri.TryCreate(Source, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);

        public bool IsEmpty => string.IsNullOrEmpty(Source);

        public override string ToString() => Source;

        public static implicit operator ImageModel(string source) => new ImageModel(source);

        public static implicit operator ImageModel(Guid? fileId) => fileId.HasValue ? new ImageModel(fileId) : null;
    }

    public class ImageSize
    {
        public int Width { get; set; }

        public int Height { get; set; }
    }
}
