#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The mode decides whether the paired union is read as count or portion.
    /// </summary>
    public enum MLTrainTestPartMode {
        Count = 0,  // absolute number of train samples
        Portion = 1 // ratio: <number_of_train_samples>/<number_of_samples>
    }
}
