/*
 * Defines two fixed tables of metadata locations, v11 and v12, each pairing twelve addresses with
 * twelve lengths by index; MetadataMap only holds the two arrays. The tables are public static
 * fields that hold the arrays themselves, so a change made through one reader is seen by every
 * other.
 */
namespace ComEngine
{
    public static class MetadataMaps
    {
        /// <summary>
        /// Entry i pairs addresses[i] with length[i]. The first entry, 0x0004 with length 3, ends
        /// right at the second address 0x0007, but the table is not contiguous throughout: 0x000b
        /// plus 17 is 0x001c, short of the next address 0x002b.
        /// </summary>
        public static MetadataMap v11 = new MetadataMap(
                                            new ushort[]{
                                                0x0004,
                                                0x0007,
                                                0x000b,
                                                0x002b,
                                                0x003b,
                                                0x0061,
                                                0x0069,
                                                0x0071,
                                                0x0075,
                                                0x008e,
                                                0x00a7,
                                                0x00bb
                                            },
                                            new ushort[]{
                                                 3,
                                                 4,
                                                17,
                                                 7,
                                                37,
                                                 8,
                                                 8,
                                                 3,
                                                22,
                                                13,
                                                11,
                                                 4
                                            }
                                        );

        /// <summary>
        /// Matches v11 except that the second length is 7 instead of 4 and every address from the
        /// third onward is 6 higher, for example 0x000b becomes 0x0011 and 0x00bb becomes 0x00c1.
        /// </summary>
        public static MetadataMap v12 = new MetadataMap(
                                            new ushort[]{
                                                0x0004,
                                                0x0007,
                                                0x0011,
                                                0x0031,
                                                0x0041,
                                                0x0067,
                                                0x006f,
                                                0x0077,
                                                0x007b,
                                                0x0094,
                                                0x00ad,
                                                0x00c1
                                            },
                                            new ushort[]{
                                                 3,
                                                 7,
                                                17,
                                                 7,
                                                37,
                                                 8,
                                                 8,
                                                 3,
                                                22,
                                                13,
                                                11,
                                                 4
                                            }
                                        );
    }
    public class MetadataMap
    {
        public ushort[] addresses;
        public ushort[] length;
        /// <summary>
        /// Keeps the given array references, not copies; callers read addresses[i] together with
        /// length[i], so both arrays need the same length.
        /// </summary>
        public MetadataMap(ushort[] addresses, ushort[] length)
        {
            this.addresses = addresses;
            this.length = length;
        }
    }
}
