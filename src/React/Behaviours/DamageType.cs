/*
 * Two damage kinds, Base and Ext, for behaviours.
 */
using UnityEngine;

namespace React.Behaviours
{
    public enum DamageType
    {
        Base,
        Ext
    }
}
