/*
 * Stores boosters and booster bundles in two lists and finds entries by booster id with linear
 * scans. Lookups return the first match in insertion order, or null when nothing matches. Bundles
 * can be set or appended but are never exposed, so they are read only through GetBundleByBooster.
 */
using System.Collections.Generic;

public class MonetizationBoosterModel
{
	private List<MonetizationBoosterVO> _boosters = new List<MonetizationBoosterVO>();
	private List<MonetizationBoosterBundleVO> _boosterBundles = new List<MonetizationBoosterBundleVO>();

	public MonetizationBoosterModel()
	{
	}

	public List<MonetizationBoosterVO> Boosters
	{
		get { return _boosters; }
		// Replaces the list reference without copying, so later AddBooster calls append to the
		// assigned list.
		set { _boosters = value; }
	}

	public List<MonetizationBoosterBundleVO> BoosterBundles
	{
		set { _boosterBundles = value; }
	}

	public void AddBooster(MonetizationBoosterVO value)
	{
		_boosters.Add(value);
	}

	public void AddBoosters(List<MonetizationBoosterVO> value)
	{
		_boosters.AddRange(value);
	}

	public void AddBundles(List<MonetizationBoosterBundleVO> bundleList)
	{
		_boosterBundles.AddRange(bundleList);
	}

	public void AddBundle(MonetizationBoosterBundleVO value)
	{
		_boosterBundles.Add(value);
	}
	
	/// <summary>
	/// Returns the first bundle whose BoosterId matches, so a later bundle with the same BoosterId
	/// is never returned.
	/// </summary>
	public MonetizationBoosterBundleVO GetBundleByBooster(int boosterId)
	{
		foreach(MonetizationBoosterBundleVO bundle in _boosterBundles)
		{
			if(bundle.BoosterId == boosterId)
			{
				return bundle;
			}
		}
		// Return null if no bundle was found
		return null;
	}

	public MonetizationBoosterVO GetBooster(int boosterId)
	{
		foreach (MonetizationBoosterVO booster in _boosters)
		{
			if (booster.Id == boosterId)
			{
				return booster;
			}
		}
		// Return null if no booster was found
		return null;
	}
}
