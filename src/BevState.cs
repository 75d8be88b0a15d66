/// <summary>
/// A customer's steps, in order; Customer.m_iCurrentBev holds one as an int and the save keeps it.
/// </summary>
public enum BevState
{
    GoToChair,   // walking from the born point to its chair
    WaitPlate,   // seated, waiting for an unclaimed plate on the belt
    GoToPlate,   // walking to the finish point it claimed
    TakePlate,   // taking the plate off the finish point
    BackToChair, // carrying the plate back to its chair
    Eat,         // eating for m_fEatTime
    QuickDone,   // finished eating, paying and leaving a tip (drawn at 0.9 scale)
    Leave,       // walking out
    Over         // gone: chair freed, removed from the city
}
