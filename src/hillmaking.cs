using System;

class HillMaking
{

    /// <summary>
    /// Cone: full height at the centre, falling linearly to zero at distance size/2. With size 5
    /// and height 10, the centre (2,2) gives 10 and (3,3) gives 2.
    /// </summary>
    private static int[,] createGrid(int size,double height)
    {
        int[,] grid = new int[size, size];

        for (int x = 0; x < size; x++)
        {
            for (int y = 0; y < size; y++)
            {


                double distance = 0.0;
                //If num squres is even use this calc
                if (size % 2 == 0)
                {
                    // Even sizes put the peak at (size/2, (size-1)/2), for example (2,1) for size
                    // 4.
                    distance = Math.Sqrt(Math.Pow((x - (size / 2)), 2) + Math.Pow((y - ((size - 1) / 2)), 2));
                }
                else
                {
                    //if not then use this one.
                    distance = Math.Sqrt(Math.Pow((x - ((size - 1) / 2)), 2) + Math.Pow((y - ((size - 1) / 2)), 2));
                } 

                //now calc the height bonus for distance and stuff based on mid point

                // A size of 1 has only the centre, at distance 0, which keeps the full height.
                double baseHeight = distance == 0 ? height : height - (height / (size / 2)) * distance;

                if (baseHeight < 0) { baseHeight = 0; }


                grid[x, y] = (int)baseHeight;


            }



        }


    return grid;

    }
}
