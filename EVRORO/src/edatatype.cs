/*
 * Field encodings; GetEngUnitValue decodes bcd and bnr, and returns 0 for discrete.
 */
namespace EVRORO
{
    public enum edatatype
    {
        bcd,
        bnr,
        discrete
    }
}
