/*
 * Steps nine integer counters together from zero toward the signed sizes given to Initialize,
 * spreading the minor moves evenly with Bresenham-style integer error terms on nine axes.
 * Initialize stores the sizes and signs, picks the slot with the largest magnitude as the main one
 * and seeds each other slot's error. Each Step call then moves the main counter one unit, moves
 * each other counter by its sign or not at all, and publishes the moves in Delta1..Delta9.
 * IsFinished turns true once the main counter reaches its size.
 */
using System;


//**********************************************
// Algorytm Bresenhama
//**********************************************

public sealed class NineSlotPacker
{
    public enum Slot
    {
        None,
        Slot1, Slot2, Slot3, Slot4, Slot5, Slot6, Slot7, Slot8, Slot9
    };

    /// <summary>
    /// Maps array index 0..8 to Slot1..Slot9; Step recovers the main index with Array.IndexOf, so
    /// ActiveSlot None yields -1.
    /// </summary>
    private static readonly Slot[] slotOrder =
    {
        Slot.Slot1, Slot.Slot2, Slot.Slot3,
        Slot.Slot4, Slot.Slot5, Slot.Slot6,
        Slot.Slot7, Slot.Slot8, Slot.Slot9
    };

    public Slot ActiveSlot;
    /// <summary>
    /// Sign (-1, 0 or 1) of the main slot's size, i.e. the move its counter makes on each Step.
    /// </summary>
    public int ChosenStep;

    /// <summary>
    /// Per-slot move of the last Step: the slot's sign if it advanced, otherwise 0; all zero right
    /// after Initialize.
    /// </summary>
    public int Delta1;
    public int Delta2;
    public int Delta3;
    public int Delta4;
    public int Delta5;
    public int Delta6;
    public int Delta7;
    public int Delta8;
    public int Delta9;

    public int Sign1;
    public int Sign2;
    public int Sign3;
    public int Sign4;
    public int Sign5;
    public int Sign6;
    public int Sign7;
    public int Sign8;
    public int Sign9;

    // Wektor przesuniecia
    public int Size1;
    public int Size2;
    public int Size3;
    public int Size4;
    public int Size5;
    public int Size6;
    public int Size7;
    public int Size8;
    public int Size9;

    private readonly int[] counters = new int[9];
    /// <summary>
    /// Twice the absolute size per slot, so the half-step offset in the seeded errors stays an
    /// integer.
    /// </summary>
    private readonly int[] doubled = new int[9];
    /// <summary>
    /// Error term per non-main slot; zero or more means that slot moves on the next Step.
    /// </summary>
    private readonly int[] errors = new int[9];

    //**********************************
    public bool IsFinished = true; //Informacja zakonczenia wektora 

    static int Znak(int g) {
        if (g < 0)
            return -1;
        else {
            if (g > 0)
                return 1;
            else
                return 0;
        }
    }

    static int Abs(int g) {
        if (g < 0)
            return -g;
        return g;
    }

    static int max(int g, int i) {
        if (g > i)
            return g;
        return i;
    }

    private int MaxOfOthers(int main)
    {
        int result = int.MinValue;
        for (int k = 0; k < 9; k++)
        {
            if (k != main)
                result = max(result, this.doubled[k]);
        }
        return result;
    }

    private int[] GetSigns()
    {
        return new int[] { Sign1, Sign2, Sign3, Sign4, Sign5, Sign6, Sign7, Sign8, Sign9 };
    }

    private int[] GetSizes()
    {
        return new int[] { Size1, Size2, Size3, Size4, Size5, Size6, Size7, Size8, Size9 };
    }

    private void SetDeltas(int[] deltas)
    {
        this.Delta1 = deltas[0];
        this.Delta2 = deltas[1];
        this.Delta3 = deltas[2];
        this.Delta4 = deltas[3];
        this.Delta5 = deltas[4];
        this.Delta6 = deltas[5];
        this.Delta7 = deltas[6];
        this.Delta8 = deltas[7];
        this.Delta9 = deltas[8];
    }

    public void Initialize(int size1, int size2, int size3, int size4, int size5, int size6, int size7, int size8, int size9)
    {
        this.IsFinished = false;
        this.Size1 = size1;
        this.Size2 = size2;
        this.Size3 = size3;
        this.Size4 = size4;
        this.Size5 = size5;
        this.Size6 = size6;
        this.Size7 = size7;
        this.Size8 = size8;
        this.Size9 = size9;
        this.SetDeltas(new int[9]);
        this.ActiveSlot = Slot.None;
        this.ChosenStep = 0;

        for (int k = 0; k < 9; k++)
            this.counters[k] = 0;

        this.Sign1 = Znak(this.Size1);
        this.Sign2 = Znak(this.Size2);
        this.Sign3 = Znak(this.Size3);
        this.Sign4 = Znak(this.Size4);
        this.Sign5 = Znak(this.Size5);
        this.Sign6 = Znak(this.Size6);
        this.Sign7 = Znak(this.Size7);
        this.Sign8 = Znak(this.Size8);
        this.Sign9 = Znak(this.Size9);

        int[] sizes = this.GetSizes();
        for (int k = 0; k < 9; k++)
            this.doubled[k] = Abs(sizes[k]) << 1;

        int[] signs = this.GetSigns();
        for (int main = 0; main < 9; main++)
        {
            // The >= gives ties to the lowest index, e.g. sizes 3 and -3 in slots 1 and 2 make
            // Slot1 the main slot.
            if (this.doubled[main] >= this.MaxOfOthers(main))
            {
                this.ActiveSlot = slotOrder[main];
                this.ChosenStep = signs[main];
                for (int k = 0; k < 9; k++)
                {
                    if (k != main)
                        this.errors[k] = this.doubled[k] - (this.doubled[main] >> 1);
                }
                return;
            }
        }
    }        
   

    // Default step
    public void Step()
    {
        int[] deltas = new int[9];
        int main = Array.IndexOf(slotOrder, this.ActiveSlot);
        // With ActiveSlot None every delta stays 0 and no counter moves.
        if (main >= 0)
        {
            int[] signs = this.GetSigns();
            deltas[main] = signs[main];
            for (int k = 0; k < 9; k++)
            {
                if (k == main)
                    continue;
                if (this.errors[k] >= 0)
                {
                    this.counters[k] += signs[k];
                    // Trace for sizes 4 and 2: the error runs 0, -4, 0, -4 before each step, so
                    // slot 2 moves on steps 1 and 3 and ends at 2 when slot 1 reaches 4.
                    this.errors[k] -= this.doubled[main];
                    deltas[k] = signs[k];
                }
                this.errors[k] += this.doubled[k];
            }

            this.counters[main] += signs[main];
            // Completion is judged on the main slot only; if all sizes are 0 the first Step ends
            // it, since 0 equals 0.
            if (this.counters[main] == this.GetSizes()[main])
                this.IsFinished = true;
        }
        this.SetDeltas(deltas);
    }


}
