/// <summary>
/// Small dense matrix for the DXF object-coordinate transform; At is 1-based.
/// </summary>
public sealed class Matrix
{
    /// <summary>
    /// One element as At returns it.
    /// </summary>
    public struct Cell
    {
        private readonly double value;

        public Cell(double value)
        {
            this.value = value;
        }

        public double ToDouble()
        {
            return value;
        }
    }

    private readonly double[,] values;

    /// <summary>
    /// A column vector.
    /// </summary>
    public Matrix(double[] column)
    {
        values = new double[column.Length, 1];
        for (int i = 0; i < column.Length; i++)
        {
            values[i, 0] = column[i];
        }
    }

    public Matrix(double[,] values)
    {
        this.values = (double[,])values.Clone();
    }

    public static Matrix Identity(int size)
    {
        double[,] values = new double[size, size];
        for (int i = 0; i < size; i++)
        {
            values[i, i] = 1d;
        }
        return new Matrix(values);
    }

    public Cell At(int row, int column)
    {
        return new Cell(values[row - 1, column - 1]);
    }

    public static Matrix operator *(Matrix a, Matrix b)
    {
        int rows = a.values.GetLength(0);
        int columns = b.values.GetLength(1);
        int inner = a.values.GetLength(1);
        double[,] product = new double[rows, columns];
        for (int i = 0; i < rows; i++)
        {
            for (int j = 0; j < columns; j++)
            {
                double sum = 0d;
                for (int k = 0; k < inner; k++)
                {
                    sum += a.values[i, k] * b.values[k, j];
                }
                product[i, j] = sum;
            }
        }
        return new Matrix(product);
    }
}
