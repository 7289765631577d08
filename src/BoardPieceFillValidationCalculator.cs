using System;
using System.Collections.Generic;
using strange.extensions.injector.api;

/// <summary>
/// Checks a drawn piece against every registered validator; each is made and injected once, when registered.
/// </summary>
public class BoardPieceFillValidationCalculator : IBoardPieceFillValidationCalculator
{
	private readonly List<IBoardPieceFillValidator> _validators = new List<IBoardPieceFillValidator>();

	[Inject]
	public IInjectionBinder InjectionBinder { get; set; }

	public void RegisterValidator(Type value)
	{
		_validators.Add((IBoardPieceFillValidator) InjectionBinder.injector.Inject(Activator.CreateInstance(value)));
	}

	public bool IsPieceFillValid(int column, int row, int pieceBalancingId, BoardVO boardVo)
	{
		return _validators.TrueForAll(validator => validator.IsPieceFillValid(column, row, pieceBalancingId, boardVo));
	}
}
