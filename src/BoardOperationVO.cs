/*
 * One scheduled board operation: its type, step, timing values, a merged-operation count, an
 * optional payload and a switch hint name. Operations order by ActivationTime through IComparable,
 * so a default sort of a list of them puts them in time order, with ties broken by type.
 */
using System;

public class BoardOperationVO : IComparable {
    public BoardOperationVO() {

    }
    
    /// <summary>
    /// At equal times the same type compares 0; otherwise PieceSpawned sorts after every other
    /// type, then PieceAddedGeneric after the rest, and all other pairs compare 0. E.g. this
    /// PieceAddedGeneric against a PieceSpawned at time 2.0 returns -1. A null or non-operation
    /// argument returns 1.
    /// </summary>
    int IComparable.CompareTo(object obj) {
        BoardOperationVO otherOp = obj as BoardOperationVO;
        
        if (otherOp == null) return 1;
        
        if (ActivationTime == otherOp.ActivationTime) {
            if (Type == otherOp.Type) return 0;
            
            if (Type == BoardOperationTypeEnum.PieceSpawned) return 1;
            if (otherOp.Type == BoardOperationTypeEnum.PieceSpawned) return -1;
            if (Type == BoardOperationTypeEnum.PieceAddedGeneric) return 1;
            if (otherOp.Type == BoardOperationTypeEnum.PieceAddedGeneric) return -1;
            
            return 0;
        }       
        
        return ActivationTime.CompareTo(otherOp.ActivationTime);
    }
    
	public BoardOperationTypeEnum Type { get; set; }
	
    public int Step { get; set; }

    public float StepPercentDelay { get; set; }

    public float StepActivationTimeRemain { get; set; }

    public float ActivationTime { get; set; }

    public int MergedOperationsAmount { get; set; }

    public IOperationPayload OperationPayload { get; set; }
    
    public override string ToString() {
        string str = "Step: " + Step + ", Operation: " + Type;
        if (OperationPayload != null) str += System.Environment.NewLine + OperationPayload;
        return str;
    }
	
	public string SwitchHintName { get; set; }	
}
