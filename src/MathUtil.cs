/*
 * Static numeric helpers: next power of two for four numeric types, factorial and combinations on
 * long, an approximate inverse square root, angle conversion and value swapping. The helpers are
 * independent and keep no state.
 */
using System;

/// <summary>
/// Вспомогательные математические функции
/// </summary>
internal static class MathUtil
{
    /// <summary>
    /// Определяет сделующую по порядку степень двойки
    /// </summary>
    public static long NextPowerOfTwo(long length)
    {
        if (length < 0)
            throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero");
        // The result is 2 raised to the ceiling of log2(length): 5 gives log2 of about 2.32,
        // ceiling 3, result 8, while an exact power such as 8 returns itself; 0 gives a log of
        // negative infinity and so a result of 0.
        return (long)(Math.Pow(2, Math.Ceiling(Math.Log(length, 2))));
    }

    public static int NextPowerOfTwo( int length )
    {
        if( length < 0 )
            throw new ArgumentOutOfRangeException( "length", "Length cannot be less than zero" );
        return ( int )( Math.Pow( 2, Math.Ceiling( Math.Log( length, 2 ) ) ) );
    }

    public static float NextPowerOfTwo(float length)
    {
        if (length < 0)
            throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero");
        return (float)(Math.Pow(2, Math.Ceiling(Math.Log(length, 2))));
    }

    public static double NextPowerOfTwo(double length)
    {
        if (length < 0)
            throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero");
        return Math.Pow(2, Math.Ceiling(Math.Log(length, 2)));
    }

    public static long Factorial(int n)
    {
        // Counts down from n, multiplying as it goes; n of 1, 0 or below returns 1, and n above 20
        // does not fit in long.
        long factorial = 1;

        for (; n > 1; n--)
            factorial *= n;

        return factorial;
    }

    public static long Combinations(int n, int i)
    {
        // Divides n! by i!·(n−i)!, for example n 5 and i 2 gives 120 / (2·6) = 10.
        return Factorial(n) / (Factorial(i) * Factorial(n - i));
    }

    /// <summary>
    /// Вычисляет 1/sqrt(number)
    /// </summary>
    public static float FastInverseSqrt( float x )
    {
        float xhalf = 0.5f * x;
        // The float's bits are reread as an int, halved by the shift and subtracted from the
        // constant, then reread as a float to give a first estimate that the Newton step refines.
        int i = BitConverter.ToInt32( BitConverter.GetBytes( x ), 0 );
        i = 0x5f375a86 - ( i >> 1 );
        x = BitConverter.ToSingle( BitConverter.GetBytes( i ), 0 );

        // Newton step, repeating increases accuracy 
        x *= ( 1.5f - xhalf * x * x );
        return x;
    }

    /// <summary>
    /// Вычисляет 1/sqrt(number)
    /// </summary>
    public static double InverseSqrt( double x )
    {
        double d = x;
        // The input is narrowed to float, so the result has only float precision.
        return FastInverseSqrt( ( float )d );
    }
    
    /// <summary>
    /// Конвертация из радиан в градусы
    /// </summary>
    public static float RadiansToDegrees( float d )
    {
        float f = d;
        // For example π/2, about 1.5708, times this factor gives about 90.
        return f * 57.295776f;
    }

    /// <summary>
    /// Конвертация из градусов в радианы
    /// </summary>
    public static float DegreesToRadians( float d )
    {
        float f = d;
        return f * 0.017453292f;
    }

    /// <summary>
    /// Обмен местами значений a и b
    /// </summary>
    public static void Swap(ref double a, ref double b)
    {
        double tmp = a;
        a = b;
        b = tmp;
    }

    public static void Swap(ref float a, ref float b)
    {
        float tmp = a;
        a = b;
        b = tmp;
    }
}
