using System;
using dynamicslib;

namespace ParaDrop
{
    /// <summary>
    /// Drops a 440 lb "Para" from 1,500 m, opening at 1,000 ft, in 0.1 s steps down to the ground.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            Para_Obect para = new Para_Obect();
            double height = 1500, speed = 0;
            for (int step = 1; height > 0; step++)
            {
                height = para.Simulate(speed, height, 1000, 0, 0.1, "Para", 440, 1.225, 'A');
                speed = para.Vz;
                if (step % 10 == 0 || height <= 0)
                    Console.WriteLine("t {0,5:F1} s  height {1,7:F1} m  speed {2,6:F1} m/s", step * 0.1, height, speed);
            }
        }
    }
}
