/*
 * Exposes single-channel 32-bit float pixel access through a subclass whose constructors only
 * forward a matrix or image to its base class.
 */
using System.Reflection;

namespace Zennotia.ManagedCv
{
    //单通道32位浮点型图像像素访问器
    [DefaultMember("Item")]
    public class ManagedArrPixelAccessorGray32F : ManagedArrPixelAccessorBaseGray32F
    {
        public ManagedArrPixelAccessorGray32F(ManagedMat mat) : base(mat)
        {
        }

        public ManagedArrPixelAccessorGray32F(ManagedImage image) : base(image)
        {
        }
    }
}
