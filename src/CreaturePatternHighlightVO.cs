/*
 * Collects the tiles and pieces picked out for one creature pattern highlight, along with a target
 * color, a border and a deactivation flag. A private map records which tile holds each piece;
 * SetTileHolder fills it and GetTileByHolder reads it.
 */
using System .Collections .Generic ;

public class CreaturePatternHighlightVO
{
    public	CreaturePatternHighlightVO ()
	{
		SelectedTileList = new List<BoardTileVO> ();
		SelectedPieceList = new List<BoardPieceVO> ();		
		HighlightBorder = new HighlightBorderVO ();		
		_tileHolderDict = new Dictionary<BoardPieceVO, BoardTileVO> ();
	}
	
	public PieceColorEnum TargetColor { get; set; }		
	public HighlightBorderVO HighlightBorder { get; private set; }
	public List<BoardTileVO> SelectedTileList { get; private set; }
	public List<BoardPieceVO> SelectedPieceList { get; private set; }
	public bool HighlightDeactivated { get; set; }	
	
	private Dictionary<BoardPieceVO, BoardTileVO> _tileHolderDict;
	
	public void SetTileHolder (BoardTileVO tileVo, BoardPieceVO pieceVo)
	{
		// Dictionary.Add throws if the same piece is registered twice or the piece is null.
		_tileHolderDict.Add (pieceVo, tileVo);
	}
	
	public BoardTileVO GetTileByHolder (BoardPieceVO pieceVo)
	{
		BoardTileVO tileVo = null;
		
		// A piece that was never registered yields null instead of throwing.
		if (_tileHolderDict.ContainsKey (pieceVo))
		{
			tileVo = _tileHolderDict [pieceVo];
		}
		
		return tileVo;
	}
}
