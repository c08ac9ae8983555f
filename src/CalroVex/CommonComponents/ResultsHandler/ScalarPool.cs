using System;

namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// The named values of a results file. ScalarChanged is raised for every change of a scalar.
    /// </summary>
    public class ScalarPool
    {
        public ScalarPool()
        {
            MainBucket = new ScalarBucket(this);
        }

        public event EventHandler<Guid> ScalarChanged;

        public ScalarBucket MainBucket { get; }

        public Scalar this[Guid id] => MainBucket[id];

        public bool ContainsScalar(Guid id)
        {
            return MainBucket.Contains(id);
        }

        internal void OnScalarChanged(Guid id)
        {
            ScalarChanged?.Invoke(this, id);
        }
    }
}
