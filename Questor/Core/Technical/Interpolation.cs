/*
 * Provides linear lookup in tables whose headers are sorted ascending. OneDimensional interpolates
 * a single row and clamps at the ends. TwoDimensional clamps both inputs, finds the bracketing
 * rows, interpolates each row across the columns with OneDimensional, and blends the two results
 * linearly. Repeated header values would divide by zero.
 */
namespace RalnoTo.Questor.Core.Technical
{
    public static class Interpolation
    {
        //
        // Returns the value linearly interpolated at the point.
        //
        public static double OneDimensional(double valueToMatch, double[] matches, double[] returns)
        {
            // Values outside the table return the end values unchanged, with no extrapolation.
            if (valueToMatch >= matches[matches.GetUpperBound(0)])
                return returns[returns.GetUpperBound(0)];

            if (valueToMatch <= matches[matches.GetLowerBound(0)])
                return returns[returns.GetLowerBound(0)];

            // Get left boundary
            int count = 0;
            // Stops at the first entry not below the value, then steps back one entry. With
            // matches [0,10,20], returns [0,100,200] and a value of 15, the search stops at 2,
            // steps back to 1, and gives 100 + 5 × 100/10 = 150.
            while (valueToMatch > (double)matches[count] && count < (matches.GetUpperBound(0) - matches.GetLowerBound(0)))
                count++;
            count--;

            // Get exact point
            double x1 = matches[count];
            double x2 = matches[count + 1];
            double y1 = returns[count];
            double y2 = returns[count + 1];

            return y1 + (valueToMatch - x1) * (y2 - y1) / (x2 - x1);
        }

        //
        // Return the value interpolated in a 2-d line interpolated table (match the columns, match the rows).
        //
        public static double TwoDimensional(double colValue, double[] colHeaders, double rowValue, double[] rowHeaders, double[][] tableValues)
        {
            if (colValue < colHeaders[colHeaders.GetLowerBound(0)])
                colValue = colHeaders[colHeaders.GetLowerBound(0)];

            if (rowValue < rowHeaders[rowHeaders.GetLowerBound(0)])
                rowValue = rowHeaders[rowHeaders.GetLowerBound(0)];

            // A value at or above the last header is nudged just below it by a billionth of the
            // last spacing. This makes the scans below stop inside the array and leaves a valid
            // upper row.
            if (colValue >= colHeaders[colHeaders.GetUpperBound(0)])
                colValue = colHeaders[colHeaders.GetUpperBound(0)] - ((colHeaders[colHeaders.GetUpperBound(0)] - colHeaders[colHeaders.GetUpperBound(0) - 1]) / 1000000000);

            if (rowValue >= rowHeaders[rowHeaders.GetUpperBound(0)])
                rowValue = rowHeaders[rowHeaders.GetUpperBound(0)] - ((rowHeaders[rowHeaders.GetUpperBound(0)] - rowHeaders[rowHeaders.GetUpperBound(0) - 1]) / 1000000000);

            int i;
            // The resulting i is not read afterward, because the column work is done by
            // OneDimensional.
            for (i = colHeaders.GetLowerBound(0); colHeaders[i] <= colValue; i++)  { }

            int j = rowHeaders.GetLowerBound(0);
            for (; rowHeaders[j] <= rowValue; j++)  { }

            // On an exact row match, the pair is shifted down so the blend fraction is 1 on that
            // row rather than 0.
            if ((rowValue == rowHeaders[j-1]) && (j > 1)) j--;      // Make behaviour interpolatory

            double leftValue = OneDimensional(colValue, colHeaders, tableValues[j-1]);
            double rightValue = OneDimensional(colValue, colHeaders, tableValues[j]);

            // tableValues is indexed by row first. For rows at 0 and 10 and a row value of 5, the
            // result is the midpoint of the two row interpolations.
            return ((rowValue - rowHeaders[j-1])/(rowHeaders[j] - rowHeaders[j-1]))*(rightValue - leftValue) + leftValue;
        }
    }
}
