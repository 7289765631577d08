/*
 * Builds one settings object for each effect element in the definitions' Source, in document
 * order, so the definitions must be parsed first. The effect name picks the class: a name in
 * SettingsTypes is instantiated by reflection, and any other name gets the base class. Every
 * object then gets the same four fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads the effect settings. An effect with its own settings class gets an instance of it, any other the
/// base settings.
/// </summary>
public class BalancingEffectsParser : IBalancingEffectsParser
{
	/// <summary>
	/// Each type here needs a public parameterless constructor and must derive from
	/// EffectSettingsBase, or the creation or the cast in Parse throws.
	/// </summary>
	private static readonly Dictionary<string, Type> SettingsTypes = new Dictionary<string, Type>
	{
		{ EffectNameConstants.BombPieceAndLinePieceComboEffect, typeof(BombAndLineComboEffectSettings) },
		{ EffectNameConstants.LinePieceAndColorChangePieceComboEffect, typeof(LineAndColorChangeComboEffectSettings) },
		{ EffectNameConstants.ColorChangePieceAndColorChangePieceComboEffect, typeof(ColorChangeAndColorChangeComboEffectSettings) }
	};

	public List<EffectSettingsBase> Parse(BoardBalancingModel boardBalancingModel)
	{
		var result = new List<EffectSettingsBase>();
		foreach (XElement source in boardBalancingModel.BalancingBoardDefinitions.Source.Elements("effects").Elements("effect"))
		{
			string effectName = XMLParseUtil.GetAttribute<string>(source, "name", null);
			Type settingsType;
			// A null name makes TryGetValue throw, so each effect needs its name.
			EffectSettingsBase settings = SettingsTypes.TryGetValue(effectName, out settingsType)
				? (EffectSettingsBase) Activator.CreateInstance(settingsType)
				: new EffectSettingsBase();
			settings.Id = XMLParseUtil.GetAttribute<string>(source, "id", null);
			settings.EffectName = effectName;
			settings.AnimationName = XMLParseUtil.GetAttribute<string>(source, "animation", null);
			settings.ActivationSoundEffectId = XMLParseUtil.GetAttribute<string>(source, "sound", null);
			result.Add(settings);
		}
		return result;
	}
}
