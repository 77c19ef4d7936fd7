// Stand-in for the CrystalDecisions.Shared types (Crystal Reports) that part 014 uses: paper size, orientation, page margins.
namespace CrystalDecisions.Shared
{
    /// <summary>Numbered as the Windows DMPAPER paper codes.</summary>
    public enum PaperSize
    {
        DefaultPaperSize = 0,
        PaperLetter = 1,
        PaperA3 = 8,
        PaperA4 = 9,
        PaperA5 = 11
    }

    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0,
        Portrait = 1,
        Landscape = 2
    }

    /// <summary>Margins in twips.</summary>
    public struct PageMargins
    {
        public int leftMargin;
        public int topMargin;
        public int rightMargin;
        public int bottomMargin;

        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            this.leftMargin = leftMargin;
            this.topMargin = topMargin;
            this.rightMargin = rightMargin;
            this.bottomMargin = bottomMargin;
        }
    }
}
