namespace Populous_Map_Editor_2._0
{
    class rnd
    {
        System.Random random = new System.Random();

        // A random whole number from 0 to n-1
        public int Rnd(int n)
        {
            return random.Next(n);
        }
    }
}
