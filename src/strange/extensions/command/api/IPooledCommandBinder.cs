/*
 * Command binder that hands out a pool for each type and lets pooling be switched on or off.
 */
using strange.extensions.pool.impl;

namespace strange.extensions.command.api
{
	public interface IPooledCommandBinder
	{
		Pool<T> GetPool<T> ();

		bool usePooling {
			get;
			set;
		}
	}
}
