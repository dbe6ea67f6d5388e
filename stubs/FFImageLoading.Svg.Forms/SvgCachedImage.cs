// Stand-in for FFImageLoading's SVG image for Forms (not served here): SvgCachedImage, a
// CachedImage; drawing an SVG source is the renderer's job.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
