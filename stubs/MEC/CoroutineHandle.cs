// Stand-in for MEC.CoroutineHandle (More Effective Coroutines, Trinary Software; not available here): identifies one coroutine started with Timing.RunCoroutine.
using System;

namespace MEC
{
    public struct CoroutineHandle : IEquatable<CoroutineHandle>
    {
        private readonly int _id;

        internal CoroutineHandle(int id)
        {
            _id = id;
        }

        internal int Id => _id;

        /// <summary>False for the default handle (no coroutine).</summary>
        public bool IsValid => _id != 0;

        public bool Equals(CoroutineHandle other) => _id == other._id;

        public override bool Equals(object other) => other is CoroutineHandle h && Equals(h);

        public override int GetHashCode() => _id;

        public static bool operator ==(CoroutineHandle a, CoroutineHandle b) => a._id == b._id;

        public static bool operator !=(CoroutineHandle a, CoroutineHandle b) => a._id != b._id;
    }
}
