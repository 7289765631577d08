/*
 * Tracking service contract: set debug mode and a user id, switch tracking on or off and query it,
 * and tear the service down with Destroy. It records app launches with an optional deep link, user
 * logins and registrations, and cart additions and purchases by value, sku and quantity.
 */
using System;
using UnityEngine;

namespace Core.Nanigans
{
	/// <summary>
	/// Interface for the Nanigans service
	/// </summary>
	public interface INanigansService
	{
		void SetDebug(Boolean debug);
		
		void Init();
		
		void SetUserId(String userId);
		
		void SetTrackingEnabled(Boolean enabled);

		Boolean IsTrackingEnabled();

		void Destroy();

		void TrackAppLaunch(String deepLink = "");

		void TrackUserLogin(String userId);
		
		void TrackUserRegistration(String userId);

		void TrackAddToCart(float value, string sku, double quantity);
		
		void TrackPurchase(float value, string sku, double quantity);
	}
}
