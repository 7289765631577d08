/*
 * Keeps end-of-level sale items and bundles so a bundle can be picked by attempt number.
 * SetBundles sorts the bundles by Id and keys each one by its position, and getBundleByAttempt
 * reads that map. SetBundles must run before getBundleByAttempt, because the map stays null until
 * then.
 */
using System;
using System.Collections.Generic;
using com.elroria.cyleNor;

public class MonetizationEndLevelSaleModel
{
	private const int AttemptLimit = 7;

	private List<MonetizationItemVO> _items = new List<MonetizationItemVO>();
	private List<MonetizationBundleVO> _bundles = new List<MonetizationBundleVO>();

	/// <summary>
	/// Keys are zero-based positions in the Id-sorted bundle list, not bundle Ids.
	/// </summary>
	private Dictionary<int, MonetizationBundleVO> _bundleDict;

	public MonetizationBundleVO currentBundle;
	public bool currentBundleShowOffer;
	public List<PowerUpsListItemVO> powerUps = new List<PowerUpsListItemVO>();

	public MonetizationEndLevelSaleModel()
	{
	}
	
	public void SetItems(List<MonetizationItemVO> itemList)
	{
		_items = itemList;
	}
	
	public void SetBundles(List<MonetizationBundleVO> bundleList)
	{
		// The caller's list is kept by reference and sorted in place, so the caller also sees the
		// new order.
		_bundles = bundleList;

		MapBundlesToAttempts();
	}

	private void MapBundlesToAttempts()
	{
		// A new map is built on each call, so keys from an earlier, longer list do not remain.
		_bundleDict = new Dictionary<int, MonetizationBundleVO>();

		// Sort bundle-list by Id
		_bundles.Sort(BundlesComparator);

		// Iterate through list
		for (int i = 0; i < _bundles.Count; i += 1)
		{
			// For example, bundles with Ids 12, 5 and 30 become keys 0→5, 1→12 and 2→30.
			_bundleDict[i] = _bundles[i];
		}
	}
	
	private int BundlesComparator(MonetizationBundleVO bundleA, MonetizationBundleVO bundleB)
	{
		if(bundleA.Id > bundleB.Id)
		{
			return 1;
		}
		
		if(bundleA.Id < bundleB.Id)
		{
			return -1;
		}
		
		return 0;
	}

	public MonetizationBundleVO getBundleByAttempt(int attempt)
	{
		// An attempt of 10 becomes 7 and returns the eighth bundle if one exists. Negative
		// attempts are not clamped and find nothing.
		if (attempt > AttemptLimit)
		{
			attempt = AttemptLimit;
		}

		MonetizationBundleVO bundleVO;
		_bundleDict.TryGetValue(attempt, out bundleVO);

		if (bundleVO == null )
		{
			CyleNor.Log("A non-existing bundle was requested. attempt = " + attempt , LogMessageType.OPERATIONS);
		}
		return bundleVO;
	}

	public MonetizationItemVO GetItem(int itemId)
	{
		foreach (MonetizationItemVO item in _items)
		{
			if (item.Id == itemId)
			{
				return item;
			}
		}
		// Return null if no item was found
		return null;
	}
}
