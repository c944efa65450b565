/*
 * Downloads a set of gathered resource references through a Downloader and turns each result into
 * an image entry of a convertschema Resources set. MultiThreadDownloading.download does the
 * download step. extractImages then builds one RSImage per downloaded entry, sized from its
 * decoded pixel dimensions.
 */
namespace elmevio.htmlparser.resourcereader
{
    public class ResourcesDownloader
    {
        
        public static elmevio.convertschema.Resources loadResources(Resources @in, Downloader d)
        {
            DownloadedResources downloaded = MultiThreadDownloading.download(d, @in);
            elmevio.convertschema.Resources images = extractImages(downloaded);
            return images;
        }
        
        private static elmevio.convertschema.Resources extractImages(DownloadedResources d)
        {
            elmevio.convertschema.Resources result = elmevio.convertschema.Resources.EMPTY;
            foreach (DownloadedResource entry in d.getAll()) {
                // Each entry goes through Err.errN before its key and value are read.
                ocean.common.Err.errN(entry);
                result = result.put(elmevio.convertschema.Resource.create(entry.getKey(), createRSImage(entry.getValue())));
            }
            return result;
        }
        
        private static elmevio.reportschema.@base.RSImage createRSImage(schema.runtime.datatypes.SchemaBinary bytes)
        {
            // Width and height stay 0 when RandomPixelAccessor.tryCreate returns null, so bytes it
            // cannot read still give an image entry of 0 by 0.
            int width = 0;
            int height = 0;
            zalvoza.ocean.io.RandomPixelAccessor accessor = zalvoza.ocean.io.RandomPixelAccessor.tryCreate(bytes.get());
            if (accessor != null) {
                width = accessor.getWidth();
                height = accessor.getHeight();
            }
            // Display lengths are pixel lengths equal to the decoded size: a 640 by 480 image gets
            // 640px by 480px.
            elmevio.reportschema.@base.Length widthLength = elmevio.reportschema.@base.LengthHelper.createPx(width);
            elmevio.reportschema.@base.Length heightLength = elmevio.reportschema.@base.LengthHelper.createPx(height);
            elmevio.reportschema.@base.RSImage image = elmevio.reportschema.@base.RSImage.create(width, height, widthLength, heightLength, bytes);
            return image;
        }
    }
}
