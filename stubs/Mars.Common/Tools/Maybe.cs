// Stand-in for Mars.Common, the maker's common library, which no registry serves.
#pragma warning disable 1591

#region Using Directives

using System;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.Common.Tools
{
    public struct Maybe<T>
    {
        public static readonly Maybe<T> Nothing = new Maybe<T>();

        private readonly T value;
        private readonly bool hasValue;

		#region Constructors
        public Maybe(T value)
        {
            this.value = value;
            this.hasValue = value != null;
        }
		#endregion Constructors

        public void Do(Action<T> action)
        {
            if (hasValue)
            {
                action(value);
            }
        }

        public Maybe<TResult> Bind<TResult>(Func<T, Maybe<TResult>> binder)
        {
            return hasValue ? binder(value) : Maybe<TResult>.Nothing;
        }

        public Maybe<TResult> Map<TResult>(Func<T, TResult> mapper)
        {
            return hasValue ? new Maybe<TResult>(mapper(value)) : Maybe<TResult>.Nothing;
        }

        public TResult Match<TResult>(Func<T, TResult> some, Func<TResult> none)
        {
            return hasValue ? some(value) : none();
        }
    }
}
