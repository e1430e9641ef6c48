/*
 * Looks up one RecommendLevelSet model by recommender level, creating a fresh SQL Server data
 * object on each call.
 */
namespace BLL
{
    /// <summary>
	/// RecommendLevelSet
	/// </summary>
        public class RecommendLevelSetMe
    {
        public Model.RecommendLevelSet GetModel(int RecommendManLevel)
        {
            SQLServerDAL.RecommendLevelSetMe me
                = new SQLServerDAL.RecommendLevelSetMe();
            return me.GetModel(RecommendManLevel);
        }
    }
}
