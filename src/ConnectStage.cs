/// <summary>
/// Ordered stages of a level, ending with EndLevel.
/// </summary>
public enum ConnectStage {
   RemoveCages,
   ConnectWires,
   WearPersonas,
   CutWire,
   EndLevel
}
