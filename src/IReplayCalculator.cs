/// <summary>
/// Contract for recording and replaying board play. StartWriteReplay and StartReadReplay begin each
/// mode, the On methods report switches and creature or booster activations, Update takes a time
/// value, and GetReplay returns a string.
/// </summary>
public interface IReplayCalculator
{
    void StartWriteReplay(string replayFileName, string boardFileName);
    void StartReadReplay(string source);
    void Reset();
    void Update(float time);
    void OnSwitchPerformed(int switchedPieceColumn, int switchedPieceRow, int relatedPieceColumn, int relatedPieceRow);
    void OnCreatureActivated(string creatureId);
    void OnBoosterActivated(int column, int row, int boosterId);

    string GetReplay();

    bool Replaying { get; }
    bool Recording { get; }
    string BoardFileName { get; }
    string Source { set; get; }
}
