/// <summary>
/// Holds the piece, the creature it charges and the charge amount as public fields for a charge
/// operation.
/// </summary>
public class PieceChargeCreatureOperationPayload : IOperationPayload
{
    public BoardPieceVO Piece;
    public CreatureVO Creature;
    public int ChargeAmount;
    
    public PieceChargeCreatureOperationPayload(BoardPieceVO piece, CreatureVO creature, int chargeAmount)
    {
        Piece = piece;
        Creature = creature;
        ChargeAmount = chargeAmount;
    }
}
