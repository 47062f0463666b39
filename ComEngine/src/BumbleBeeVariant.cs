/*
 * Describes a variant by name, UID and double multiplier fixed at construction; a separate static
 * class lists decimal multipliers per variant.
 */
namespace ComEngine
{
    public class BumbleBeeVariant
    {
        public string Name { get; }

        public string UID { get; }

        public double Multiplier { get; }

        public BumbleBeeVariant(string name, string uid, double multiplier)
        {
            Name = name;
            UID = uid;
            Multiplier = multiplier;
        }
    }

    /// <summary>
    /// Each value equals the name's number divided by 2000, e.g. 1k gives 0.5.
    /// </summary>
    public static class BumbleBeeVariantMultiplier
    {
        public static readonly decimal bumbleBee_200 = 0.1m;

        public static readonly decimal bumbleBee_400 = 0.2m;

        public static readonly decimal bumbleBee_1k = 0.5m;

        public static readonly decimal bumbleBee_2k = 1.0m;

        public static readonly decimal bumbleBee_4k = 2.0m;
    }
}
