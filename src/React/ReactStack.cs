/*
 * A stack that also keeps the last value pushed or popped as a head, read back cast to the
 * requested type.
 */
using System.Collections;

namespace React
{

    public class ReactStack
    {
        object head = null;
        Stack stack = new Stack(1);

        public T Head<T>()
        {
            return (T)head;
        }

        public virtual void Push(object obj)
        {
            head = obj;
            stack.Push(obj);
        }

        public virtual T Pop<T>()
        {
            // After a pop, the head is the popped item, not the new top.
            head = stack.Pop();
            return (T)head;
        }
    }
}
