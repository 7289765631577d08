using System.Collections.Generic;

/// <summary>
/// One running effect. The effect calculator makes it, sets what it acts on, calls Start, then Advance once a
/// step until it is complete: after its first Advance, or, when IsAsync, once IsAsyncHandlingComplete is set.
/// </summary>
public abstract class EffectHelperBase
{
	[Inject]
	public IEffectCalculator EffectCalculator { get; set; }

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	public string EffectId { get; set; }
	public EffectSettingsBase EffectSettings { get; set; }
	public BoardVO BoardVo { get; set; }
	public EffectHelperBase ParentEffectHelper { get; set; }
	public bool IsAsync { get; protected set; }
	public bool IsAsyncHandlingComplete { get; protected set; }

	public bool IsComplete
	{
		get { return IsAsync ? IsAsyncHandlingComplete : _advanced; }
	}

	private bool _advanced;

	public virtual void Start()
	{
	}

	public List<BoardOperationVO> AdvanceEffect(int step)
	{
		_advanced = true;
		return Advance(step);
	}

	public abstract List<BoardOperationVO> Advance(int step);
}
