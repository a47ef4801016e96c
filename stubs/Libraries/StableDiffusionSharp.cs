// Stand-in for StableDiffusionSharp (a .NET wrapper of stable-diffusion.cpp), which NuGet does not serve here.
// Only the members the program calls.
namespace StableDiffusionSharp
{
    public static partial class Structs
    {
        public enum SdLogLevel { Debug, Info, Warn, Error }
    }
}
