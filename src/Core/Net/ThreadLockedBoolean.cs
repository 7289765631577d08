/*
 * Wraps a bool whose reads and writes go through a lock, with implicit conversions both ways so it
 * can stand in for bool in conditions and assignments. Because the setter is private, assigning a
 * bool creates a new instance instead of changing the existing one. The lock is static, so every
 * instance shares it.
 */
using UnityEngine;

namespace Core.Net
{
    /**
     * Class to allow thread safe boolean usage.
     */
    public class ThreadLockedBoolean
    {
        #region constructor

        public ThreadLockedBoolean(ThreadLockedBoolean rho)
        {
            value = rho.value;
        }

        public ThreadLockedBoolean(bool rho)
        {
            value = rho;
        }
        #endregion

        #region fields
        /// <summary>
        /// Static, so reads of any two instances serialize against each other.
        /// </summary>
        private static readonly object _valueLock = new object();
        private bool _value;
        #endregion

        #region property accessors
        public bool value
        {
            get
            {
                lock (_valueLock)
                {
                    return _value;
                }
            }
            private set
            {
                lock (_valueLock)
                {
                    _value = value;
                }
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Compares values only, so two instances holding true are equal; GetHashCode reads _value
        /// without taking the lock.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            //cast as erased
            ThreadLockedBoolean objAsErased = (ThreadLockedBoolean) obj;

            //return whether the other object is equal to this one
            return (value == objAsErased.value);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        #endregion

        #region implicit cast operators + overrides

        public static implicit operator ThreadLockedBoolean(bool lho)
        {
            return new ThreadLockedBoolean(lho);
        }

        /// <summary>
        /// Converting a null instance throws NullReferenceException, since it reads lho.value.
        /// </summary>
        public static implicit operator bool (ThreadLockedBoolean lho)
        {
            return lho.value;
        }

        public static bool operator ==(bool lho, ThreadLockedBoolean rho)
        {
            return lho == rho.value;
        }

        public static bool operator ==(ThreadLockedBoolean lho, bool rho)
        {
            return lho.value == rho;
        }

        public static bool operator !=(bool lho, ThreadLockedBoolean rho)
        {
            return !(lho == rho.value);
        }
        public static bool operator !=(ThreadLockedBoolean lho, bool rho)
        {
            return !(lho.value == rho);
        }

        /// <summary>
        /// Lets an instance be negated directly in conditions such as !_hadConnectionOnLastUpdate.
        /// </summary>
        public static bool operator !(ThreadLockedBoolean lho)
        {
            return !lho.value;
        }
        #endregion

    }
}
