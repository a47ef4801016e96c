// Stand-in for McBopomofo's .NET binding (a Bopomofo input-method engine), which NuGet does not serve here.
// Only the members the program calls. No phonetic engine: convert hands the text back unchanged.
namespace McBopomofo
{
    public static partial class Binding
    {
        public static McBopomofoBinding mcBopomofo { get; } = new McBopomofoBinding();
    }

    public partial class McBopomofoBinding
    {
        public ConvertResult convert(string text) => new ConvertResult { text = text };
    }

    public partial class ConvertResult
    {
        public string text { get; set; }
    }
}
