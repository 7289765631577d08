using System.Collections.Generic;
using Core.Payment;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The shop's list of hard currency packages: a row for each package, whose button hands the package to the buy
/// callback. While loading the status shows the loading text, and with no package the empty text.
/// </summary>
public class HardCurrencyShopList : MonoBehaviour
{
	[SerializeField]
	private TextMeshProUGUI statusText;
	[SerializeField]
	private RectTransform rowsRoot;

	private readonly List<GameObject> _rows = new List<GameObject>();
	private string _loadingText;
	private string _emptyText;
	private bool _loading;

	public void SetTexts(string loadingText, string emptyText)
	{
		_loadingText = loadingText;
		_emptyText = emptyText;
		UpdateStatus();
	}

	public void SetIsLoading(bool loading)
	{
		_loading = loading;
		UpdateStatus();
	}

	public void SetHardCurrencyPackages(List<PaymentPackageVO> collection, UnityAction<IGamePaymentPackage> packageToBuy)
	{
		foreach (GameObject row in _rows)
		{
			Destroy(row);
		}
		_rows.Clear();
		foreach (PaymentPackageVO package in collection)
		{
			GameObject row = new GameObject(package.ProductIdentifier, typeof(RectTransform));
			row.transform.SetParent(rowsRoot, false);
			PaymentPackageVO rowPackage = package;
			row.AddComponent<Button>().onClick.AddListener(() => packageToBuy(rowPackage));
			_rows.Add(row);
		}
		UpdateStatus();
	}

	private void UpdateStatus()
	{
		statusText.text = _loading ? _loadingText : _rows.Count == 0 ? _emptyText : string.Empty;
		rowsRoot.gameObject.SetActive(!_loading);
	}
}
