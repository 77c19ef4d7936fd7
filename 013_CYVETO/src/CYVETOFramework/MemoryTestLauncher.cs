using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Test pameti agendy: aplikace spustena s argumenty "memorytest kodAgendy" po prihlaseni misto
    /// startovacich agend otevre a zavre agendu kodAgendy, zapise rozdil pameti a skonci.
    /// </summary>
    public static class MemoryTestLauncher
    {
        public const string ArgumentTestu = "memorytest";

        public static bool IsMemoryTestDefined
        {
            get
            {
                string[] args = Environment.GetCommandLineArgs();
                return args.Length > 2 && string.Equals(args[1], ArgumentTestu, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
