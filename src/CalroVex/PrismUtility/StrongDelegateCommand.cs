using System;
using Prism.Commands;

namespace CalroVex.PrismUtility
{
    /// <summary>
    /// A delegate command that keeps a strong reference to its delegate.
    /// </summary>
    public class StrongDelegateCommand<T> : DelegateCommand<T>
    {
        public StrongDelegateCommand(Action<T> executeMethod)
            : base(executeMethod)
        {
        }
    }
}
