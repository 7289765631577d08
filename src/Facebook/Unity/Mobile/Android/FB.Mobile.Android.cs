/*
 * Internal contract for static calls on an Android Java class, either with arguments and no
 * return, or with no arguments and a typed return.
 */
using UnityEngine;

namespace Facebook.Unity.Mobile.Android
{
    // internal for now
    internal interface IAndroidJavaClass
    {
        void CallStatic(string methodName, params object[] args);

        T CallStatic<T>(string methodName);
    }
}
