// Replacement for the React behaviour-tree library (no registry serves it): the attributes that mark nodes, their
// variables and the interfaces that nodes are made for.
using System;

namespace React
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ReactNodeAttribute : Attribute
    {
        public bool optional;
        public string desc;
        public string path;

        public ReactNodeAttribute(bool optional, string desc = null)
        {
            this.optional = optional;
            this.desc = desc;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ReactVarAttribute : Attribute
    {
        public bool required;
        public object def;

        public ReactVarAttribute(bool required = false, object def = null)
        {
            this.required = required;
            this.def = def;
        }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public class ReactExposeAttribute : Attribute
    {
    }
}
