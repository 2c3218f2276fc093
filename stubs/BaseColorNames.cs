// Stand-in: iTextSharp 5 is not served, iTextSharp.LGPLv2.Core is, with the same calls but other
// names for four colours. This gives the old names back over the served package's colours.
namespace iTextSharp.text
{
    static class BaseColorNames
    {
        extension(BaseColor)
        {
            public static BaseColor BLACK => BaseColor.Black;
            public static BaseColor WHITE => BaseColor.White;
            public static BaseColor DARK_GRAY => BaseColor.DarkGray;
            public static BaseColor LIGHT_GRAY => BaseColor.LightGray;
        }
    }
}
