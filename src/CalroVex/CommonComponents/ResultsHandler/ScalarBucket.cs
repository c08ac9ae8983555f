/*
 * Maps ids to the Scalar objects of one pool. Each scalar it creates is given the owning pool, so
 * setting that scalar raises the pool's ScalarChanged.
 */
using System;
using System.Collections.Generic;

namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// Scalars by id; reading an id that is not there yet creates its scalar.
    /// </summary>
    public class ScalarBucket
    {
        readonly Dictionary<Guid, Scalar> _scalars = new Dictionary<Guid, Scalar>();
        readonly ScalarPool _pool;

        internal ScalarBucket(ScalarPool pool)
        {
            _pool = pool;
        }

        public Scalar this[Guid id]
        {
            get
            {
                // Because reading creates the scalar, a later Contains returns true for this id
                // even if no value was ever set.
                if (!_scalars.TryGetValue(id, out Scalar scalar))
                {
                    scalar = new Scalar(id, _pool);
                    _scalars.Add(id, scalar);
                }
                return scalar;
            }
        }

        public bool Contains(Guid id)
        {
            return _scalars.ContainsKey(id);
        }
    }
}
