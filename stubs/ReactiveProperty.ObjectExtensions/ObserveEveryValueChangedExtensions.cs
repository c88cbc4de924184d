// Stand-in for Reactive.Bindings.ObjectExtensions.ObserveEveryValueChanged, which the served
// ReactiveProperty 8.2.0 no longer carries: it polls a value and pushes it at subscription and
// whenever it changes.
using System;
using System.Reactive.Linq;

namespace Reactive.Bindings.ObjectExtensions
{
    public static class ObserveEveryValueChangedExtensions
    {
        /// <summary>How often the value is read.</summary>
        static readonly TimeSpan PollingInterval = TimeSpan.FromMilliseconds(50);

        public static IObservable<TProperty> ObserveEveryValueChanged<TSource, TProperty>(this TSource source, Func<TSource, TProperty> propertySelector)
        {
            return Observable.Defer(() => Observable.Return(propertySelector(source))
                    .Concat(Observable.Interval(PollingInterval).Select(_ => propertySelector(source))))
                .DistinctUntilChanged();
        }
    }
}
