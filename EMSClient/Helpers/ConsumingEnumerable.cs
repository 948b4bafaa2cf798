/*
 * Exposes items that a producer task puts into a blocking collection as a sequence that removes
 * each item as it is read, and passes a producer failure on to the reader. Each enumerator wraps
 * the collection's consuming enumerator and checks the producer task before every read. Disposing
 * the outer object releases both the task and the collection.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EMSClient.Helpers
{
    public sealed class ConsumingEnumerable <T> : IBlockingConsumingEnumerable<T>
    {
        private readonly Task _producer;
        private readonly BlockingCollection<T> _collection;

        public ConsumingEnumerable(Task producer, BlockingCollection<T> collection)
        {
            _producer = producer;
            _collection = collection;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Each call starts a new consuming enumerator, so enumerators share one collection and
            // each item reaches only one of them.
            return new AsyncEnumeratorWrapper(_producer, _collection.GetConsumingEnumerable().GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            _producer?.Dispose();
            _collection?.Dispose();
        }

        private sealed class AsyncEnumeratorWrapper : IEnumerator<T>
        {
            private readonly Task _producer;
            private readonly IEnumerator<T> _inner;

            public AsyncEnumeratorWrapper(Task producer, IEnumerator<T> inner)
            {
                _producer = producer;
                _inner = inner;
            }

            public T Current
            {
                get
                {
                    CheckForProducerExceptionAndThrow();
                    return _inner.Current;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    CheckForProducerExceptionAndThrow();
                    return _inner.Current;
                }
            }

            /// <summary>
            /// Disposes only the inner enumerator, because the task and the collection belong to
            /// the outer enumerable.
            /// </summary>
            public void Dispose()
            {
                _inner.Dispose();
            }

            public bool MoveNext()
            {
                CheckForProducerExceptionAndThrow();
                if (!_inner.MoveNext())
                {
                    // Also blocks until the producer has finished, so the reader's loop ends only
                    // after all production is done.
                    _producer.Wait(); // Need to bubble any exception.
                    return false;
                }

                return true;
            }

            public void Reset()
            {
                CheckForProducerExceptionAndThrow();
                _inner.Reset();
            }

            /// <summary>
            /// Wait on a faulted task throws its stored exception wrapped in an AggregateException,
            /// so a failure that has already happened stops reading before the next item is taken.
            /// </summary>
            private void CheckForProducerExceptionAndThrow()
            {
                if (_producer.IsFaulted)
                {
                    _producer.Wait();
                }
            }
        }
    }
}
