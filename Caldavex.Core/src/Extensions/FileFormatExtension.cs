/*
 * Maps a file path's extension to a FileFormat value by exact string comparison, with Unknown as
 * the fallback for anything unmatched.
 */
using System.IO;
using Caldavex.Core.Enums;

namespace Caldavex.Core.Extensions
{
    public static class FileFormatExtension
    {
        public static FileFormat GetFileFormat(this string path)
        {
            // Path.GetExtension keeps the leading dot and reads only the last extension, so
            // "notes.tar.yml" gives ".yml" and becomes Yaml.
            var extension = Path.GetExtension(path);

            // Matching is case-sensitive, so ".PDF" gives Unknown. A null path, a path without an
            // extension, or ".htm" also gives Unknown.
            switch (extension)
            {
                case ".pdf":
                    return FileFormat.Pdf;
                case ".txt":
                    return FileFormat.Txt;
                case ".html":
                    return FileFormat.Html;
                case ".rtf":
                    return FileFormat.Rtf;
                // Both extensions fall through to Word, so callers cannot tell the older and newer
                // formats apart.
                case ".doc":
                case ".docx":
                    return FileFormat.Word;
                case ".yaml":
                case ".yml":
                    return FileFormat.Yaml;
                case ".xml":
                    return FileFormat.Xml;
                default:
                    return FileFormat.Unknown;
            }
        }
    }
}
