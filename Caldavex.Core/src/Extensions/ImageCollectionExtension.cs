/*
 * Finds the first image whose Description matches exactly and wraps its FileId in an ImageModel; a
 * null collection or no match gives an ImageModel with a null id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caldavex.PublicApi.SDK;

using Caldavex.Core.Models;

namespace Caldavex.Core.Extensions
{
    public static class ImageCollectionExtension
    {
        public static ImageModel GetImageByDescription(this IEnumerable<ImageViewModel> images, string description)
        {
            Guid? imageId = images
                ?.FirstOrDefault(x => x.Description == description)
                ?.FileId;
            return new ImageModel(imageId);
        }
    }
}
