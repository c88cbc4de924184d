// Stand-in for Reactive.Bindings.ObjectExtensions.ObserveEveryValueChanged, which the served
// ReactiveProperty 8.2.0 no longer carries: it polls a value and pushes it at subscription and
// whenever it changes. One poller serves all subscriptions, so their polls and callbacks run one
// at a time.
using System;
using System.Reactive.Linq;

namespace Reactive.Bindings.ObjectExtensions
{
    public static class ObserveEveryValueChangedExtensions
    {
        /// <summary>How often the value is read.</summary>
        static readonly TimeSpan PollingInterval = TimeSpan.FromMilliseconds(50);

        /// <summary>The one timer whose ticks every subscription polls on, one subscription after another.</summary>
        static readonly IObservable<long> Poller = Observable.Interval(PollingInterval).Publish().RefCount();

        public static IObservable<TProperty> ObserveEveryValueChanged<TSource, TProperty>(this TSource source, Func<TSource, TProperty> propertySelector)
        {
            return Observable.Defer(() => Observable.Return(propertySelector(source))
                    .Concat(Poller.Select(_ => propertySelector(source))))
                .DistinctUntilChanged();
        }
    }
}
