/*
 * Turns text into barcode image bytes with ZXing, using sizes and encoding options supplied by a
 * context object resolved from MvvmCross IoC. GenerateRaw does the encoding synchronously.
 * GenerateRawAsync runs it on the thread pool and adds a Realm-backed cache for formats the
 * context marks as cacheable. Cached entries are nested Barcode objects keyed by content.
 */
using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Repository.Interfaces;
using Realms;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZXing;

namespace Caldavex.Core.Helpers
{
    using System;
    using System.Linq;
    using System.Drawing;

    public class BarCodeGeneratorHelper : IBarCodeGeneratorHelper
    {
        readonly Lazy<IRepository> lazyRepository;

        protected IRepository Repository => lazyRepository.Value;
        public IBarCodeGeneratorContext BarCodeContext { get; private set; }

        // The context and the repository come from IoC (the Android helper derives without a constructor of its own).
        public BarCodeGeneratorHelper()
        {
            BarCodeContext = MvvmCross.Mvx.IoCProvider.Resolve<IBarCodeGeneratorContext>();
            // The repository is resolved only on first use, which happens in the first cacheable
            // async call.
            lazyRepository = new Lazy<IRepository>(() => MvvmCross.Mvx.IoCProvider.Resolve<IRepository>());
        }

        public byte[] GenerateRaw(string content, BarcodeFormat format, Size size = default)
        {
            try
            {
                // An unspecified size is replaced by the context's size for the format. Any
                // failure is reported and yields null instead of throwing.
                if (size == default(Size))
                    size = DefaultSizeForBarCodeFormat(format);
                
                var writer = CreateBarcodeWriter(format, size);
                return writer.Write(content);
            }
            catch (Exception ex)
            {
                App.SendException(ex);
            }

            return null;
        }

        public async Task<byte[]> GenerateRawAsync(string content, BarcodeFormat format, Size size = default)
        {
            var cacheable = BarCodeContext.IsCacheable(format);
            if (cacheable)
            {
                // The cache key is the content alone, so a hit is returned whatever format or size
                // was requested. The stored bytes are copied into a new array.
                var cache = Repository.Find<Barcode>(content)?.Raw;
                if (cache != null)
                    return cache.ToArray();
            }

            var raw = await Task.Run(() => GenerateRaw(content, format, size));
            // A null result from a failed encoding is never stored, so the next call tries again.
            if (cacheable && raw != null)
            {
                var barcode = new Barcode() { Content = content };
                barcode.Raw.AddRange(raw);
                Repository.Add(barcode);
            }

            return raw;
        }

        protected Size DefaultSizeForBarCodeFormat(BarcodeFormat format) => BarCodeContext.SizeForBarCodeFormat(format);

        BarcodeWriter<byte[]> CreateBarcodeWriter(BarcodeFormat format, Size size) => new BarcodeWriter<byte[]>
        {
            Format = format,
            Options = BarCodeContext.EncodingOptions(format, size)
        };

        [Preserve(AllMembers = true)]
        public class Barcode : RealmObject
        {
            [PrimaryKey]
            public string Content { get; set; }

            public IList<byte> Raw { get; }
        }
    }
}
