#pragma warning disable 1591

namespace Valvario.Client.McbService {
    
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<IRealTimeContract>, IRealTimeContract {
        
        /// <summary>
        /// Completion notice for a call that returns no result. Handlers get only the error,
        /// cancellation flag and user state from AsyncCompletedEventArgs. Adding the same handler
        /// twice makes it run twice, and each remove takes out one copy.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> NewRealDataValueAnyCompleted {
            add {
                // Delegates are immutable, so adding a handler builds a new invocation list rather
                // than editing the one in the field. The read, combine and swap therefore run in a
                // retry loop with no lock, and no subscription is lost when two threads add or
                // remove at once.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.an, previous;
                do {
                    // On each pass, previous becomes the value CompareExchange just reported, so a
                    // retry combines against the newest list. The loop ends on the first pass
                    // where the swap actually took place.
                    previous = current;
                    // CompareExchange stores the combined delegate only if the backing field still
                    // holds the exact instance read as previous. It returns whatever the field
                    // held at that moment, so a mismatch means another thread changed the list
                    // between the read and the write.
                    current = System.Threading.Interlocked.CompareExchange(ref this.an, ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                // Removal uses the same compare-and-retry pattern as add, so a concurrent add
                // cannot be overwritten by a stale list that lacks it.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.an, previous;
                do {
                    previous = current;
                    // Delegate.Remove takes out the last occurrence of the handler's invocation
                    // list. It returns previous unchanged when the handler is not subscribed, and
                    // null once the last handler is gone, so the field goes back to null instead
                    // of holding an empty list.
                    current = System.Threading.Interlocked.CompareExchange(ref this.an, ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Handlers added here are raised when a server-time request completes. Add and remove go
        /// through the same lock-free loop as every other event in this class.
        /// </summary>
        public event System.EventHandler<GetSystemTimeCompletedEventArgs> GetSystemTimeCompleted {
            add {
                System.EventHandler<GetSystemTimeCompletedEventArgs> current = this.ao, previous;
                do {
                    previous = current;
                    // Delegate.Combine with a null value returns previous itself, so subscribing
                    // null leaves the list as it was and the swap still succeeds. Combine with a
                    // null previous returns value, which covers the first subscriber.
                    current = System.Threading.Interlocked.CompareExchange(ref this.ao, ((System.EventHandler<GetSystemTimeCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetSystemTimeCompletedEventArgs> current = this.ao, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ao, ((System.EventHandler<GetSystemTimeCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the UTC server-time request. The add and remove rules match the
        /// other events: duplicates run once per add, and removing an unknown handler does nothing.
        /// </summary>
        public event System.EventHandler<GetSystemUtcTimeCompletedEventArgs> GetSystemUtcTimeCompleted {
            add {
                System.EventHandler<GetSystemUtcTimeCompletedEventArgs> current = this.ap, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ap, ((System.EventHandler<GetSystemUtcTimeCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetSystemUtcTimeCompletedEventArgs> current = this.ap, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ap, ((System.EventHandler<GetSystemUtcTimeCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for a time-conversion request, kept in its own backing field so its
        /// handlers never mix with the other time events.
        /// </summary>
        public event System.EventHandler<GetConvertTimeCompletedEventArgs> GetConvertTimeCompleted {
            add {
                System.EventHandler<GetConvertTimeCompletedEventArgs> current = this.aq, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.aq, ((System.EventHandler<GetConvertTimeCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetConvertTimeCompletedEventArgs> current = this.aq, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.aq, ((System.EventHandler<GetConvertTimeCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the point-identifier request. Each event in this class owns a
        /// separate backing field, and every change to that field must go through CompareExchange
        /// to keep the retry loop valid.
        /// </summary>
        public event System.EventHandler<GetPointsGuidCompletedEventArgs> GetPointsGuidCompleted {
            add {
                System.EventHandler<GetPointsGuidCompletedEventArgs> current = this.ar, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ar, ((System.EventHandler<GetPointsGuidCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetPointsGuidCompletedEventArgs> current = this.ar, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ar, ((System.EventHandler<GetPointsGuidCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the streamed form of the point-identifier request, separate from
        /// the non-streamed event above.
        /// </summary>
        public event System.EventHandler<GetPointsGuidStreamCompletedEventArgs> GetPointsGuidStreamCompleted {
            add {
                System.EventHandler<GetPointsGuidStreamCompletedEventArgs> current = this.at, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.at, ((System.EventHandler<GetPointsGuidStreamCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetPointsGuidStreamCompletedEventArgs> current = this.at, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.at, ((System.EventHandler<GetPointsGuidStreamCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for point removal. It carries no result, so it uses the plain
        /// AsyncCompletedEventArgs type.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemovePointGuidCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.au, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.au, ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.au, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.au, ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the streamed space-point request.
        /// </summary>
        public event System.EventHandler<GetSpacePointStreamCompletedEventArgs> GetSpacePointStreamCompleted {
            add {
                System.EventHandler<GetSpacePointStreamCompletedEventArgs> current = this.av, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.av, ((System.EventHandler<GetSpacePointStreamCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetSpacePointStreamCompletedEventArgs> current = this.av, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.av, ((System.EventHandler<GetSpacePointStreamCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the point-details request.
        /// </summary>
        public event System.EventHandler<GetPointInfosCompletedEventArgs> GetPointInfosCompleted {
            add {
                System.EventHandler<GetPointInfosCompletedEventArgs> current = this.aw, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.aw, ((System.EventHandler<GetPointInfosCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetPointInfosCompletedEventArgs> current = this.aw, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.aw, ((System.EventHandler<GetPointInfosCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the streamed point-details request.
        /// </summary>
        public event System.EventHandler<GetPointInfosStreamCompletedEventArgs> GetPointInfosStreamCompleted {
            add {
                System.EventHandler<GetPointInfosStreamCompletedEventArgs> current = this.ax, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ax, ((System.EventHandler<GetPointInfosStreamCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetPointInfosStreamCompletedEventArgs> current = this.ax, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ax, ((System.EventHandler<GetPointInfosStreamCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the streamed space-point details request.
        /// </summary>
        public event System.EventHandler<GetSpacePointInfoStreamCompletedEventArgs> GetSpacePointInfoStreamCompleted {
            add {
                System.EventHandler<GetSpacePointInfoStreamCompletedEventArgs> current = this.ay, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ay, ((System.EventHandler<GetSpacePointInfoStreamCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetSpacePointInfoStreamCompletedEventArgs> current = this.ay, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ay, ((System.EventHandler<GetSpacePointInfoStreamCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the point-count request.
        /// </summary>
        public event System.EventHandler<GetPointCountCompletedEventArgs> GetPointCountCompleted {
            add {
                System.EventHandler<GetPointCountCompletedEventArgs> current = this.az, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.az, ((System.EventHandler<GetPointCountCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetPointCountCompletedEventArgs> current = this.az, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.az, ((System.EventHandler<GetPointCountCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the sum statistic.
        /// </summary>
        public event System.EventHandler<Math_Point_SumCompletedEventArgs> Math_Point_SumCompleted {
            add {
                System.EventHandler<Math_Point_SumCompletedEventArgs> current = this.ba, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ba, ((System.EventHandler<Math_Point_SumCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<Math_Point_SumCompletedEventArgs> current = this.ba, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.ba, ((System.EventHandler<Math_Point_SumCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the average statistic.
        /// </summary>
        public event System.EventHandler<Math_Point_AvgCompletedEventArgs> Math_Point_AvgCompleted {
            add {
                System.EventHandler<Math_Point_AvgCompletedEventArgs> current = this.bb, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bb, ((System.EventHandler<Math_Point_AvgCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<Math_Point_AvgCompletedEventArgs> current = this.bb, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bb, ((System.EventHandler<Math_Point_AvgCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the weighted statistic.
        /// </summary>
        public event System.EventHandler<Math_Point_WtdCompletedEventArgs> Math_Point_WtdCompleted {
            add {
                System.EventHandler<Math_Point_WtdCompletedEventArgs> current = this.bc, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bc, ((System.EventHandler<Math_Point_WtdCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<Math_Point_WtdCompletedEventArgs> current = this.bc, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bc, ((System.EventHandler<Math_Point_WtdCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the request covering all points.
        /// </summary>
        public event System.EventHandler<GetAllPointCompletedEventArgs> GetAllPointCompleted {
            add {
                System.EventHandler<GetAllPointCompletedEventArgs> current = this.bd, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bd, ((System.EventHandler<GetAllPointCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetAllPointCompletedEventArgs> current = this.bd, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bd, ((System.EventHandler<GetAllPointCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the streamed request covering all points.
        /// </summary>
        public event System.EventHandler<GetAllPointStreamCompletedEventArgs> GetAllPointStreamCompleted {
            add {
                System.EventHandler<GetAllPointStreamCompletedEventArgs> current = this.be, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.be, ((System.EventHandler<GetAllPointStreamCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetAllPointStreamCompletedEventArgs> current = this.be, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.be, ((System.EventHandler<GetAllPointStreamCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for a single-point value request.
        /// </summary>
        public event System.EventHandler<GetPointCompletedEventArgs> GetPointCompleted {
            add {
                System.EventHandler<GetPointCompletedEventArgs> current = this.bf, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bf, ((System.EventHandler<GetPointCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetPointCompletedEventArgs> current = this.bf, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bf, ((System.EventHandler<GetPointCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }

        /// <summary>
        /// Completion notice for a multi-point value request.
        /// </summary>
        public event System.EventHandler<GetPointsCompletedEventArgs> GetPointsCompleted {
            add {
                System.EventHandler<GetPointsCompletedEventArgs> current = this.bg, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bg, ((System.EventHandler<GetPointsCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetPointsCompletedEventArgs> current = this.bg, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bg, ((System.EventHandler<GetPointsCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the streamed multi-point value request.
        /// </summary>
        public event System.EventHandler<GetPointsStreamCompletedEventArgs> GetPointsStreamCompleted {
            add {
                System.EventHandler<GetPointsStreamCompletedEventArgs> current = this.bh, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bh, ((System.EventHandler<GetPointsStreamCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetPointsStreamCompletedEventArgs> current = this.bh, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bh, ((System.EventHandler<GetPointsStreamCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the buffered-data request.
        /// </summary>
        public event System.EventHandler<GetBufferDataCompletedEventArgs> GetBufferDataCompleted {
            add {
                System.EventHandler<GetBufferDataCompletedEventArgs> current = this.bi, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bi, ((System.EventHandler<GetBufferDataCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetBufferDataCompletedEventArgs> current = this.bi, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bi, ((System.EventHandler<GetBufferDataCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the streamed buffered-data request.
        /// </summary>
        public event System.EventHandler<GetBufferDataStreamCompletedEventArgs> GetBufferDataStreamCompleted {
            add {
                System.EventHandler<GetBufferDataStreamCompletedEventArgs> current = this.bj, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bj, ((System.EventHandler<GetBufferDataStreamCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<GetBufferDataStreamCompletedEventArgs> current = this.bj, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bj, ((System.EventHandler<GetBufferDataStreamCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <summary>
        /// Completion notice for the point-name search.
        /// </summary>
        public event System.EventHandler<SelectPointNameCompletedEventArgs> SelectPointNameCompleted {
            add {
                System.EventHandler<SelectPointNameCompletedEventArgs> current = this.bk, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bk, ((System.EventHandler<SelectPointNameCompletedEventArgs>)(System.Delegate.Combine(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
            remove {
                System.EventHandler<SelectPointNameCompletedEventArgs> current = this.bk, previous;
                do {
                    previous = current;
                    current = System.Threading.Interlocked.CompareExchange(ref this.bk, ((System.EventHandler<SelectPointNameCompletedEventArgs>)(System.Delegate.Remove(previous, value))), previous);
                } while ((object)current != (object)previous);
            }
        }
    }
}

#pragma warning restore 1591
