namespace RalraVio
{
    static class Program
    {
        /// <summary>
        /// mono RalraVio.exe [targets file]
        /// </summary>
        static void Main(string[] args)
        {
            new sci2().Run(args.Length > 0 ? args[0] : null);
        }
    }
}
