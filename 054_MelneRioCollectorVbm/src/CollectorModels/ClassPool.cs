/*
 * Keeps a fixed set of ClassInfo objects keyed by their Id and exposes them through IClassPool for
 * enumeration and lookup by id. On the IDeploymentTarget side it only reports the ClassPool target
 * type; its other members throw NotSupportedException.
 */
namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class ClassPool : IClassPool, IDeploymentTarget
    {
        private readonly System.Collections.Generic.Dictionary<Guid, ClassInfo> _classes;
        public ClassPool(params ClassInfo[] classes)
        {
            // ToDictionary throws on a repeated Id, so every ClassInfo passed in must have its own
            // Id.
            _classes = classes.ToDictionary(c => c.Id);
        }
        System.Collections.IEnumerator IClassPool.GetEnumerator()
        {
            return _classes.Values.Cast<IClass>().GetEnumerator();
        }

        /// <summary>
        /// An unknown id throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        IClass IClassPool.this[Guid id] => _classes[id];

        #region IDeploymentTarget
        public Guid Uid => throw new NotSupportedException();

        string IDeploymentTarget.Name => throw new NotSupportedException();

        public EDeploymentTarget TargetType => EDeploymentTarget.ClassPool;

        public object Deploy(object resource, IDeploymentData data)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
