using System;
using System.Collections.Generic;

namespace EMSClient
{
    /// <summary>
    /// A sequence filled in the background: enumerating it blocks until the next item arrives or
    /// the producer ends, and a producer failure reaches the reader.
    /// </summary>
    public interface IBlockingConsumingEnumerable<T> : IEnumerable<T>, IDisposable
    {
    }
}
