/// <summary>
/// A native structure held in RecordState, HandlePair, PairOfStates or NativeRecord; nothing reads its fields, so its layout is not known.
/// </summary>
internal struct ccf
{
}
