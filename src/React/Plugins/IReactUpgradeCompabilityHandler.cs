/*
 * Attempts to convert a value during an upgrade and returns the result as object.
 */
using UnityEngine;

namespace React.Plugins
{
    public interface IReactUpgradeCompabilityHandler
    {
        object TryParse(object value);
    }
}
