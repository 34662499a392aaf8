/*
 * An empty DataSet subclass that adds no tables, columns or members of its own.
 */
namespace ATG429RX
{
    public class LabelDataSet : System.Data.DataSet
    {
    }
}
