/*
 * Template matching methods 0 to 5; each odd value is the normed form of the even value before it.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum TemplateMatchMethod
    {
        Sqdiff = 0,
        SqdiffNormed = 1,
        Ccorr = 2,
        CcorrNormed = 3,
        Ccoeff = 4,
        CcoeffNormed = 5
    }
}
