using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The friend picker's list: a cell for each friend, shown while the friend's name holds the name filter, whose button
/// checks or unchecks the friend; a progress bar of the checked friends; and the finding friends note while loading,
/// or the no friends note when the list is empty. OnCellsChecked hears each change as (friend id, checked) pairs.
/// </summary>
public class FacebookFriendsList : MonoBehaviour
{
	[SerializeField]
	private RectTransform cellsRoot;
	[SerializeField]
	private GameObject findingFriendsNote;
	[SerializeField]
	private GameObject noFriendsNote;
	[SerializeField]
	private TextMeshProUGUI progressBarText;

	private readonly List<KeyValuePair<FacebookUser, GameObject>> _cells = new List<KeyValuePair<FacebookUser, GameObject>>();
	private readonly Dictionary<string, bool> _checked = new Dictionary<string, bool>();
	private string _nameFilter = string.Empty;
	private bool _loading;

	public UnityAction<List<KeyValuePair<string, bool>>> OnCellsChecked { get; set; }

	public string ProgressBarLocalizationTextId { private get; set; }

	public int Count
	{
		get { return _cells.Count; }
	}

	public void SetFriendCollection(FacebookUserCollection collection)
	{
		foreach (KeyValuePair<FacebookUser, GameObject> cell in _cells)
		{
			Destroy(cell.Value);
		}
		_cells.Clear();
		_checked.Clear();
		foreach (FacebookUser friend in collection)
		{
			GameObject cell = new GameObject(friend.Id, typeof(RectTransform));
			cell.transform.SetParent(cellsRoot, false);
			string id = friend.Id;
			cell.AddComponent<Button>().onClick.AddListener(() => Check(new[] { id }, !_checked[id]));
			_cells.Add(new KeyValuePair<FacebookUser, GameObject>(friend, cell));
			_checked[id] = false;
		}
		SetNameFilter(_nameFilter);
		UpdateNotes();
	}

	public void CheckAllFriends(bool check, bool resetBar)
	{
		Check(_checked.Keys.ToList(), check);
		UpdateProgressBar(check ? Count : 0, resetBar);
	}

	/// <summary>
	/// The bar is not animated here: it shows the count at once, whether it is reset or not.
	/// </summary>
	public void UpdateProgressBar(int selected, bool resetBar)
	{
		progressBarText.text = Localize.Text(ProgressBarLocalizationTextId ?? string.Empty, selected, Count);
	}

	public void SetNameFilter(string name)
	{
		_nameFilter = name ?? string.Empty;
		foreach (KeyValuePair<FacebookUser, GameObject> cell in _cells)
		{
			string firstName = cell.Key.FirstName ?? string.Empty;
			cell.Value.SetActive(firstName.IndexOf(_nameFilter, StringComparison.OrdinalIgnoreCase) >= 0);
		}
	}

	public void SetIsLoading(bool loading)
	{
		_loading = loading;
		UpdateNotes();
	}

	private void Check(IEnumerable<string> ids, bool check)
	{
		List<KeyValuePair<string, bool>> changes = new List<KeyValuePair<string, bool>>();
		foreach (string id in ids)
		{
			_checked[id] = check;
			changes.Add(new KeyValuePair<string, bool>(id, check));
		}
		if (OnCellsChecked != null) OnCellsChecked(changes);
	}

	private void UpdateNotes()
	{
		findingFriendsNote.SetActive(_loading);
		noFriendsNote.SetActive(!_loading && Count == 0);
		cellsRoot.gameObject.SetActive(!_loading);
	}
}
