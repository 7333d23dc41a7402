using System;
using System.Collections.Generic;

namespace Assets.Game.Scripts.Helpers
{
    /// <summary>
    /// Two values held together, equal when both values are equal, so a fresh pair finds the same
    /// dictionary entry as the pair it was stored under (BuildingManager keys its grid cells by
    /// row and column).
    /// </summary>
    public struct Pair<T1, T2> : IEquatable<Pair<T1, T2>>
    {
        public T1 First;
        public T2 Second;

        public Pair(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }

        public bool Equals(Pair<T1, T2> other)
        {
            return EqualityComparer<T1>.Default.Equals(First, other.First)
                && EqualityComparer<T2>.Default.Equals(Second, other.Second);
        }

        public override bool Equals(object obj)
        {
            return obj is Pair<T1, T2> && Equals((Pair<T1, T2>)obj);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T1>.Default.GetHashCode(First) * 397 ^ EqualityComparer<T2>.Default.GetHashCode(Second);
        }
    }
}
