// Stand-in for FFImageLoading's transformations (not served here): the circle crop the app
// adds to a CachedImage's Transformations.
namespace FFImageLoading.Transformations
{
    /// <summary>A transformation a CachedImage's renderer applies to the decoded image.</summary>
    public interface ITransformation
    {
    }

    /// <summary>Crops the image to the largest centred circle; the crop is the renderer's job.</summary>
    public class CircleTransformation : ITransformation
    {
    }
}
