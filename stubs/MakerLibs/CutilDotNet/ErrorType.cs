// Stand-in for the maker's CutilDotNet library (CutilDotNet.Types.ErrorType): the category of a logged problem.
namespace CutilDotNet.Types
{
    public enum ErrorType
    {
        CaptionCollision
    }
}
