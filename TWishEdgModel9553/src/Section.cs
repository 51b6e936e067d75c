/*
 * Holds the two gray values one region of an Area starts with.
 */
namespace TWishEdgModel_9553
{
    public class Section
    {
        public double LGray { get; set; }

        public double HGray { get; set; }

        public Section(double lGray,double hGray)
        {
            LGray = lGray;
            HGray = hGray;
        }
    }
}
