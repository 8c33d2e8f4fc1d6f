/*
 * Random distribution choice: Uniform is 0 and Normal is 1.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum RandType
    {
        Uniform = 0,
        Normal = 1
    }
}
