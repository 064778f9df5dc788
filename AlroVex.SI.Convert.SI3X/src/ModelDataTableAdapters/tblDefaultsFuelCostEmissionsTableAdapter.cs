/*
 * Declares an adapter class with no members, state or behavior.
 */
namespace AlroVex.SI.Convert.SI3X.ModelDataTableAdapters {

    public class tblDefaultsFuelCostEmissionsTableAdapter {
    }
}
