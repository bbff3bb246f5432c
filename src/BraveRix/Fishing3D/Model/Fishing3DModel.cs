/*
 * Declares an empty model class with no fields or behaviour.
 */
namespace BraveRix.Fishing3D.Model
{
    public class Fishing3DModel
    {

    }
}
